/*
 * Hosts a DTM GUI as a WinForms user control with a fixed status bar and links it to the frame
 * through a GUI connector. Init gets the connector from the DTM, calls its OnInit, registers this
 * control as informer and then runs the overridable OnActiveXControlInit. PrepareToRelease asks
 * the subclass and then the connector before dropping both references. Status-part and
 * connection-state informer calls are queued with BeginInvoke, so the caller does not wait and the
 * panels change on the control's UI thread through SetPanel, which loads icons from this
 * assembly's embedded resources. Static helpers write and delete the COM registration keys of a
 * control type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Jigfdt.Fdt100;
using CWGenericSDKModule;
 
namespace SELBERO.BaseUI.Container
{
	public class FDTGuiContainerControl : System.Windows.Forms.UserControl, IDtmActiveXControl, CWBASEINTERFACESLib.ICWGUIInformer,
 	CWBASEINTERFACESLib.ICWGUILicense
    {
        #region private members
        private System.ComponentModel.Container components;
        private System.Windows.Forms.StatusBar m_StatusBar;
        private	System.Windows.Forms.StatusBarPanel m_ConnectPanel;
        private	System.Windows.Forms.StatusBarPanel m_Panel1;
        private System.Windows.Forms.StatusBarPanel m_Panel2;
        private	System.Windows.Forms.StatusBarPanel m_Panel3;
        private	System.Windows.Forms.StatusBarPanel m_Panel4;
        private	System.Windows.Forms.StatusBarPanel m_Panel5;
        private	System.Windows.Forms.StatusBarPanel m_Panel6;
        private	System.Windows.Forms.StatusBarPanel m_Panel7;
        #endregion
        
        #region ActiveX
        private IDtm m_Dtm;
        /// <summary>
        /// Non-null only after a successful Init and until release. Informer calls are ignored
        /// while it is null.
        /// </summary>
        private CWBASEINTERFACESLib.ICWGUIConnector m_GuiConnector;


        /// <summary>
        /// Sum of the widths of panels 0 to 5 plus 2 per panel, computed in the constructor:
        /// 122+24+122+24+24+24 = 340. OnResize uses it to stretch panel 6.
        /// </summary>
        private int m_Panel6Left;

        private string m_InvokeId = "";
	    private string m_FunctionCall = "";

        private System.Reflection.Assembly m_ResourceAssembly;
        /// <summary>
        /// Required method for DtmAxControl support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected static void ComRegisterGui(Type t)
	    {
		    // Writes under HKEY_CLASSES_ROOT\CLSID\{guid} an empty Control key, MiscStatus, the
		    // assembly's type library GUID and a Major.Minor version. The CLSID key itself is
		    // opened here, not created.
		    string subkeyname = @"CLSID\" + t.GUID.ToString("B");
		    using (RegistryKey subkey = Registry.ClassesRoot.OpenSubKey(subkeyname, true))
		    {
			    subkey.CreateSubKey("Control").Close();

			    using (RegistryKey ctlsub = subkey.CreateSubKey("MiscStatus"))
				    ctlsub.SetValue("", "131457");

			    using (RegistryKey ctlsub = subkey.CreateSubKey("TypeLib"))
			    {
				    Guid id = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
				    ctlsub.SetValue("", id.ToString("B"));
			    }

			    using (RegistryKey ctlsub = subkey.CreateSubKey("Version"))
			    {
				    Version version = t.Assembly.GetName().Version;
				    // For example, version 2.5.x.y gives "2.5". A version of 0.0 is written as
				    // "1.0".
				    String strVersion = String.Format("{0}.{1}", version.Major, version.Minor);
				    if( strVersion == "0.0")
					    strVersion = "1.0";
				    ctlsub.SetValue("", strVersion);
			    }
		    }
	    }

	    
	    /// <summary>
	    /// Required method for ActiveX support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    protected static void ComUnregisterGui(Type t)
	    {
		    string subkeyname = @"CLSID\" + t.GUID.ToString("B");
		    // Removes the whole CLSID subtree in one call, including any keys beneath it that
		    // ComRegisterGui did not write.
		    Registry.ClassesRoot.DeleteSubKeyTree(subkeyname);
	    }

        public FDTGuiContainerControl()
        {
            // Panels are added in the order 0 to 7 that DoSetStatusPart uses. Each panel's width
            // plus a 2-pixel gap is added to m_Panel6Left up to, but not including, panel 6, which
            // OnResize sizes.
            m_StatusBar = new System.Windows.Forms.StatusBar();
            this.SuspendLayout();
            // 
            // m_StatusBar
            // 
            
            m_StatusBar.Location = new System.Drawing.Point(0, 130);
            m_StatusBar.Name = "StatusBar";
            m_StatusBar.ShowPanels = true;
            m_StatusBar.Size = new System.Drawing.Size(456, 20);
            m_StatusBar.TabIndex = 0;
            m_ConnectPanel = new System.Windows.Forms.StatusBarPanel();
            m_ConnectPanel.Width = 120;
            m_StatusBar.Panels.Add(m_ConnectPanel);
            m_Panel6Left += m_ConnectPanel.Width + 2;
            m_Panel1 = new System.Windows.Forms.StatusBarPanel();
            m_Panel1.Width = 22;
            m_StatusBar.Panels.Add(m_Panel1);
            m_Panel6Left += m_Panel1.Width + 2;
            m_Panel2 = new System.Windows.Forms.StatusBarPanel();
            m_Panel2.Width = 120;
            m_StatusBar.Panels.Add(m_Panel2);
            m_Panel6Left += m_Panel2.Width + 2;
            m_Panel3 = new System.Windows.Forms.StatusBarPanel();
            m_Panel3.Width = 22;
            m_StatusBar.Panels.Add(m_Panel3);
            m_Panel6Left += m_Panel3.Width + 2;
            m_Panel4 = new System.Windows.Forms.StatusBarPanel();
            m_Panel4.Width = 22;
            m_StatusBar.Panels.Add(m_Panel4);
            m_Panel6Left += m_Panel4.Width + 2;
            m_Panel5 = new System.Windows.Forms.StatusBarPanel();
            m_Panel5.Width = 22;
            m_StatusBar.Panels.Add(m_Panel5);
            m_Panel6Left += m_Panel5.Width + 2;
            m_Panel6 = new System.Windows.Forms.StatusBarPanel();
            m_Panel6.Width = 22;
            m_StatusBar.Panels.Add(m_Panel6);
            m_Panel7 = new System.Windows.Forms.StatusBarPanel();
            m_Panel7.Width = 28;
            m_StatusBar.Panels.Add(m_Panel7);
            this.Controls.Add(m_StatusBar);
            this.ResumeLayout(false);



            // Runs after the status bar is built. The 456x150 size puts the 20-high bar, placed at
            // y 130, along the bottom edge.
            InitializeComponent();

            // GetExecutingAssembly returns the assembly containing this class, so icons are looked
            // up here even for derived controls in other assemblies.
            m_ResourceAssembly = System.Reflection.Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
		
            base.Dispose( disposing );
        }
		
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CWFDTGuiContainer
            // 
            this.Name = "CWFDTGuiContainer";
            this.Size = new System.Drawing.Size(456, 150);
            this.ResumeLayout(false);

        }
        #endregion



        #region IDtmActiveXControl implementation

        public string InvokeId
		{
			get
			{
				return m_InvokeId;
			}
		}

        public CWBASEINTERFACESLib.ICWGUIConnector GuiConnector
		{
			get
			{
				return m_GuiConnector;
			}
		}
		
        /// <summary>
        /// DefaultValue only informs the designer. The property reads and writes the status bar's
        /// own Visible flag.
        /// </summary>
        [DefaultValue(true)]
        public bool StatusPanelVisible
        {
            get 
            {
                return m_StatusBar.Visible;
            }
            set
            {
                m_StatusBar.Visible = value;
            }
        }

        #region IDtmActivexControl
        /// <summary>
        /// Initialize the AxControl. This function will be called from the DTMLoader
        /// <param name="invokeId">is a unique id which must be used for ICWGUIConnector->OnInit</param>
		/// <param name="functionCall">the name of the called windows function for ICWGUIConnector->OnInit</param>
        /// <param name="dtm">the DTM.</param>
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
		{
			bool bRet = false;
			
			// A DTM that is not a GUI connection provider makes Init return false without storing
			// anything.
			CWBASEINTERFACESLib.ICWGUIConnProvider dtmProvider = dtm as CWBASEINTERFACESLib.ICWGUIConnProvider;
			if (dtmProvider != null)
			{
				try
				{
					m_GuiConnector = dtmProvider.GetGuiConnector();
					if (m_GuiConnector != null)
					{
						// The ids and the DTM are stored before OnInit. Both references are
						// cleared again if OnInit returns false.
						m_InvokeId = invokeId;
						m_FunctionCall = functionCall;
						m_Dtm = dtm;
						bRet = m_GuiConnector.OnInit(invokeId, functionCall);
						if(bRet)
						{
							// Only a connector that also implements ICWGUIConnector2 gets this
							// control registered as informer.
							CWBASEINTERFACESLib.ICWGUIConnector2 gc = m_GuiConnector as CWBASEINTERFACESLib.ICWGUIConnector2;
							if (gc != null)
							{
								gc.SetGuiInformer(invokeId, this);
							}
						}
						else 
						{
							MessageBox.Show("IDtmActiveXControl.Init failed: GuiConnector.OnInit failed");
							m_Dtm = null;
							m_GuiConnector = null;
						}
					}
					
					if (bRet)
					{
						// The subclass hook runs last. A false result also drops both references,
						// so later informer calls are ignored.
						bRet = this.OnActiveXControlInit();
						if (!bRet)
						{
							m_Dtm = null;
							m_GuiConnector = null;
						}

					}
					
				}
				catch (Exception ex)
				{
					// Any exception leaves the control unconnected and is shown to the user.
					m_Dtm = null;
					m_GuiConnector = null;
					bRet = false;
					MessageBox.Show("IDtmActiveXControl.Init failed: " + ex.Message);
				}
			}
			
			return bRet;
		}
		
		/// <summary>
		/// This function will be called from the DTMLoader before unloading the whole OCX
		/// </summary>
		/// <returns>false: the ocx must not be unloaded, no calls of this function to other IDTMActiveXControls</returns>
		bool IDtmActiveXControl.PrepareToRelease()
		{
			bool bRet = false;
			
			// The subclass can refuse release, and then the connector is not asked. With no
			// connector, false is returned too. References are dropped only when the connector
			// agrees.
			if (this.OnActiveXControlPrepareToRelease())
			{
				try
				{
					if (m_GuiConnector != null)
					{
						bRet = m_GuiConnector.OnPrepareToRelease(m_InvokeId);
						if (bRet)
						{					
							m_GuiConnector = null;
							m_Dtm = null;
						}
					}
				}
				catch (Exception ex)
				{
					m_Dtm = null;
					m_GuiConnector = null;
					bRet = false;
					MessageBox.Show("IDtmActiveXControl.PrepareToRelease failed: " + ex.Message);
				}
			}

			return bRet;
		}
		#endregion

		#region ICWGUIInformer
		void CWBASEINTERFACESLib.ICWGUIInformer.SetCustomLock(byte colBGRed, byte colBGGreen, byte colBGBlue, string bstrImagePath, bool bTransparent)
		{
		}

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. The checks are repeated because the control
        /// may have been disposed or released between queuing and running. iPart 0 to 7 selects a
        /// panel and any other number is ignored. idIcon 5 looks up ICON_5.ico. Exceptions are
        /// swallowed.
        /// </summary>
        private void DoSetStatusPart(int iPart, int idIcon, string bstrText)
        {
            if (!this.IsDisposed && m_GuiConnector != null)
			{			
				try
				{					
                    StatusBarPanel panel = null;
					switch(iPart)
					{
						case 0: panel = m_ConnectPanel; break;
						case 1: panel = m_Panel1; break;
						case 2: panel = m_Panel2; break;
						case 3: panel = m_Panel3; break;
						case 4: panel = m_Panel4; break;
						case 5: panel = m_Panel5; break;
						case 6: panel = m_Panel6; break;
						case 7: panel = m_Panel7; break;
					}
					
					if (panel != null)
					{
						SetPanel( panel, bstrText, "ICON_" + idIcon.ToString() + ".ico");
					}
				}
				catch (Exception)
				{
				}
			}			
		}
	
        void CWBASEINTERFACESLib.ICWGUIInformer.SetStatusPart(int iPart, int idIcon, string bstrText)
		{
			if (!this.IsDisposed && m_GuiConnector != null)
			{
                
				// BeginInvoke queues the call and returns immediately. The arguments are boxed
				// into an array in the delegate's parameter order.
				DelegateSetStatusPart d = new DelegateSetStatusPart(DoSetStatusPart);
                object[] args = new object[3];
                args[0] = iPart;
                args[1] = idIcon;
                args[2] = bstrText;
				this.BeginInvoke(d, args);
			}
        }	

        void CWBASEINTERFACESLib.ICWGUIInformer.SetCustomStatusPart(int iPart, string bstrIconPath, string bstrText, int nWidth)
		{			
				
        }	
        private void DoOnStateChanged(int iState)
		{
            if (!this.IsDisposed && m_GuiConnector != null)
			{			
				try
				{					
					// Only the listed state values get their own text and icon. Any other value
					// shows "No connection" and also clears panel 1's text and icon.
					switch(iState)
					{
						case 7: 
							SetPanel(m_ConnectPanel, "Connecting...", "connect.ico");
							break;
						case 8:
							SetPanel(m_ConnectPanel, "Connected", "connected.ico");
							break;
						case 9:
							SetPanel(m_ConnectPanel, "Disconnecting...", "end_connection.ico");
							break;
						case 12:
							SetPanel(m_ConnectPanel, "Checking device...", "connect.ico");
							break;
						default: 
							SetPanel(m_ConnectPanel, "No connection", "no_connection.ico"); 
							SetPanel(m_Panel1, "", "" );
							break;
					}
				}
				catch (Exception)
				{
				}
			}			
		}
        void CWBASEINTERFACESLib.ICWGUIInformer.OnStateChanged(int iState)
		{
			if (!this.IsDisposed && m_GuiConnector != null)
			{	
				DelegateOnStateChanged d = new DelegateOnStateChanged(DoOnStateChanged);
				object[] args = new object[1];
				args[0] = iState;
				this.BeginInvoke(d, args);
			}
		}

        void CWBASEINTERFACESLib.ICWGUIInformer.SetLock(bool bLock)
        { // Providing our own lock icon makes all problems, we can`t unlock the PANEL and put it in front
          // because there is normaly another control in front.
        }
		
		#endregion

		#region ICWGUILicense
		void CWBASEINTERFACESLib.ICWGUILicense.SetLicenseStatus(bool bShowStatus, int iStatusHeight, bool bUseExternBitmap, string bstrImagePath, int iTextXPos, string bstrText, int colFGRed, int colFGGreen, int colFGBlue, int colBGRed, int colBGGreen, int colBGBlue, string strFontName, int iFontHeight, bool bBold, bool bItalic)
		{			
		}
		#endregion

		#endregion

		#region Window Overrides
        
		protected override void OnResize(EventArgs e) 
		{
			base.OnResize(e);
			if (m_Panel6 != null)
			{
				try 
				{	
					// With the initial width 456, panel 6 becomes 456 - 340 - 30 = 86. At a width
					// of 370 or less the difference is not above 30, and panel 6 keeps its width.
					// The 30 equals panel 7's 28 plus the 2-pixel gap.
					if (this.Width - m_Panel6Left > 30)
					{
						m_Panel6.Width = this.Width - m_Panel6Left - 30;
					}
				}
				catch (Exception)
				{ // this is called to long before we realy are ready
				}
			}
        }
		#endregion

		// Private methods
		// ---------------
		//
        private void SetPanel(StatusBarPanel panel, string text, string iconname)
        {

			System.Drawing.Icon icon = null;

			// Text is always set. The icon comes from resource SELBERO.BaseUI.Resources.<name>; an
			// empty name or a missing resource leaves it null, which clears the panel's icon.
			panel.Text = text;
		    if ( m_ResourceAssembly != null && iconname != "")
		    {
			    using (System.IO.Stream iconStream = m_ResourceAssembly.GetManifestResourceStream("SELBERO.BaseUI.Resources." + iconname))
			    {
				    if (iconStream != null)
				    {
					    icon = new System.Drawing.Icon(iconStream);
				    }
			    }
		    }
		    // The old icon is disposed only after the panel holds the new one, so the panel no
		    // longer refers to it when it is disposed.
		    System.Drawing.Icon previous = panel.Icon;
		    panel.Icon = icon;
		    if (previous != null)
		    {
			    previous.Dispose();
		    }
        }

        /// <summary>
        /// Called when the ActiveX Controls will be initialized.
        /// Put your ActiveX control initialization in here.
        /// <returns>true if initialization is successful, otherwise false.</returns>
        /// </summary>
        protected virtual bool OnActiveXControlInit()
		    {
			    // The default accepts. FDTCWSDKGuiContainer overrides it to report the inner
			    // control to the GUI connector.
			    return true;
		    }
        
        /// <summary>
        /// Called when the DTMLoader calls PrepareToRelease
        /// Put your prepare to release code here.
        /// <returns>true if prepare to release is successful, otherwise false.</returns>
        /// </summary>
        protected virtual bool OnActiveXControlPrepareToRelease()
		    {
			    return true;
		    }
       
        /// <summary>
        /// Delegate types used for the BeginInvoke calls. Their parameters match DoOnStateChanged
        /// and DoSetStatusPart.
        /// </summary>
        private delegate void DelegateOnStateChanged(int iState);        
		private delegate void DelegateSetStatusPart(int iPart, int idIcon, string bstrText);		
	}
}
