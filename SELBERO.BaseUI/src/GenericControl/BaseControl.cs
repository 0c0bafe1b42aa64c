using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CWGenericSDKModule;
using SELBERO.BaseUI.Classes;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Summary description for BaseControl.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BaseControl : System.Windows.Forms.UserControl, IBaseVariableManager2, IBaseVariableManager
	{
		#region WinApi helper structures and declares
		private struct WinAPI_NCCALCSIZE_PARAMS
		{
			public	WinAPI_RECT	rgrc0;	// Client rectangle
			public	WinAPI_RECT	rgrc1;	// Old client rectangle
			public	WinAPI_RECT	rgrc2;	// Old client properties
			public	IntPtr	lppos;
		}
		private struct  WinAPI_RECT
		{
			public	int Left;
			public	int Top;
			public	int Right;
			public	int Bottom;
		}
		private struct	WinAPI_SWP
		{
			// SetWindowPos
			public	const	int	SWP_NOSIZE          = 0x0001;
			public	const	int	SWP_NOMOVE          = 0x0002;
			public	const	int	SWP_NOZORDER        = 0x0004;
			public	const	int	SWP_NOREDRAW        = 0x0008;
			public	const	int	SWP_NOACTIVATE      = 0x0010;
			public	const	int	SWP_FRAMECHANGED    = 0x0020;
			public	const	int	SWP_DRAWFRAME       = SWP_FRAMECHANGED;
			public	const	int	SWP_SHOWWINDOW      = 0x0040;
			public	const	int	SWP_HIDEWINDOW      = 0x0080;
			public	const	int	SWP_NOCOPYBITS      = 0x0100;
			public	const	int	SWP_NOOWNERZORDER   = 0x0200;
			public	const	int	SWP_NOREPOSITION    = SWP_NOOWNERZORDER;
			public	const	int	SWP_NOSENDCHANGING  = 0x0400;
		}
		[System.Runtime.InteropServices.DllImport("User32.dll",EntryPoint="GetWindowDC")]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);
		[System.Runtime.InteropServices.DllImport("User32.dll",EntryPoint="ReleaseDC")]
		private static extern int ReleaseDC(IntPtr hWnd,IntPtr hDC);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool	SetWindowPos(IntPtr hWnd,IntPtr hWndInsertAfter,int X,int Y,int cx,int cy,uint uFlags);
		#endregion

		#region Internal helper structure for SDK objects
		/// <summary>
		/// Class holding all relevant information to manage a value/label SDK tagged object
		/// </summary>
		private class SDKComponentDesc
		{
			public string VariableName;
			public Control ValueControl;
			public Control LabelControl;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="varname">SDK variable name</param>
			/// <param name="valuectrl">SDK value control</param>
			/// <param name="labelctrl">SDK label control</param>
			public SDKComponentDesc(string varname, Control valuectrl, Control labelctrl)
			{
				VariableName = varname;
				ValueControl = valuectrl;
				LabelControl = labelctrl;
			}
		}

		/// <summary>
		/// Delegate to write new label before update function call is started
		/// </summary>
		/// <param name="variablename">SDK variablename</param>
		/// <param name="label">New label caption</param>
		public delegate void OnLabelUpdateDelegate(string variablename, string label);

		/// <summary>
		/// Delegate for standard attribute observer updates
		/// </summary>
		public delegate void OnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
		
		/// <summary>
		/// Class describing an SDK observer for simple labels/text controls.
		/// </summary>
		private class SDKComponentObserverDesc
		{
			public string VariableName;
			public int Id;
			public OnLabelUpdateDelegate LabelObserverDlgt;

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="varname">Variable name</param>
			/// <param name="dlgtfunc">Delegate function, executed in FE thread</param>
			public SDKComponentObserverDesc(string varname, OnLabelUpdateDelegate dlgtfunc)
			{
				VariableName = varname;
				LabelObserverDlgt = dlgtfunc;
				Id = varname.GetHashCode();
			}
		}
		private ArrayList m_SDKComponentList = new ArrayList();
		private ArrayList m_SDKComponentObserverList = new ArrayList();
		#endregion

		#region Constants
		private	const	int	CBORDERWIDTH = 1;
		#endregion
		
		#region Private members
		private System.ComponentModel.IContainer components;
		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private	bool	m_ShowBorder = false;
		private Color	m_BorderColor = Color.Black;
		private SDKTYPELIBLib.enumSDKConnectionState m_ConnectionState = SDKTYPELIBLib.enumSDKConnectionState.enumSDKConnectionStateOnline;
		private ObserverCallbackHelper m_ObserverCallbackHelper = null;

		#endregion

		#region Static functions
		/// <summary>
		/// Retrieve the first variable writer interface of parent chain and below the maximum display control
		/// </summary>
		/// <param name="parent">Control to start search</param>
		/// <returns>Variable writer interface</returns>
		public static IBaseVariableWriter GetVariableWriter(Control parent)
		{
			IBaseVariableWriter _varwriter = null;

			while (parent != null)
			{
				if (parent is IBaseVariableWriter)
				{
					_varwriter = parent as IBaseVariableWriter;
					break;
				}
				else
				{
					parent = parent.Parent;
				}
			}
			return _varwriter;
		}

		/// <summary>
		/// Retrieve the first display manager interface of parent chain and below the maximum display control
		/// </summary>
		/// <param name="parent">Control to start search</param>
		/// <returns>Display manager interface</returns>
		public static IBaseDisplayManager GetDisplayManager(Control parent)
		{
			IBaseDisplayManager _displaymanager = null;

			while (parent != null)
			{
				if (parent is IBaseDisplayManager)
				{
					_displaymanager = parent as IBaseDisplayManager;
					break;
				}
				else
				{
					parent = parent.Parent;
				}
			}
			return _displaymanager;
		}

		/// <summary>
		/// Retrieve the container SDK access type
		/// </summary>
		/// <param name="parent">Control to start search</param>
		/// <returns>Maximum display menu access mode</returns>
		public static SDKTYPELIBLib.enumSDKAccessType GetContainerAccessType(Control parent)
		{
			SDKTYPELIBLib.enumSDKAccessType _containeraccesstype = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessCache;

			while (parent != null)
			{
				if (parent is IBaseDisplayManager)
				{
					_containeraccesstype = ((IBaseDisplayManager)parent).AccessType;
					break;
				}
				else
				{
					parent = parent.Parent;
				}
			}
			return _containeraccesstype;
		}
		#endregion

		#region Virtual functions
		/// <summary>
		/// Returns true as base class implementation, if size is grippable
		/// </summary>
		/// <returns></returns>
		public virtual bool IsSizeable()
		{
			return true;
		}

		/// <summary>
		/// Called as soon all controls are initialized and managed by a SDK component manager
		/// </summary>
		protected virtual void OnInitialised()
		{
		}

		/// <summary>
		/// Delegate for connection state changes in FE thread
		/// </summary>
		/// <param name="iStatus">New connection state</param>
		public delegate void OnConnectionStatusChangeDelegate(SDKTYPELIBLib.enumSDKConnectionState iStatus);

		/// <summary>
		/// Called as soon as the connection state changes
		/// </summary>
		protected virtual void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
		}
		#endregion

		#region Write variable functions of maximum display container
		/// <summary>
		/// Write SDK variable via parents maximum display container
		/// </summary>
		/// <param name="accesstype">Access type</param>
		/// <param name="displayname">SDK variable cache</param>
		/// <param name="variablename">SDK variable name</param>
		/// <param name="newvalue">Value to be written</param>
		/// <returns>Success</returns>
		public bool WriteVariable(SDKTYPELIBLib.enumSDKAccessType accesstype, string displayname, string variablename, object newvalue)
		{
			bool _result = false;
			IBaseVariableWriter _parent = GetVariableWriter(this.Parent);
			if (_parent != null) 
				_result = _parent.WriteVariable(accesstype, displayname, variablename, newvalue);
			return _result;
		}
		#endregion

		#region Properties
		public SDKTYPELIBLib.enumSDKConnectionState ConnectionStatus
		{
			get	{return m_ConnectionState;}
		}

		public IBaseDisplayManager DisplayManager
		{
			get	{return m_DisplayManager;}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Set borders flag directly
		/// </summary>
		/// <param name="flag"></param>
		public void SetBorderVisible(bool flag)
		{
			m_ShowBorder = flag;
		}

		/// <summary>
		/// Show or hides borders of the BaseControl
		/// </summary>
		[DefaultValue(false)]
		public bool ShowBorder
		{
			get {return m_ShowBorder;}
			set 
			{
				m_ShowBorder = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the color of the borders
		/// </summary>
		[DefaultValue(typeof(Color), "0x000000")]
		public Color BorderColor
		{
			get  {return m_BorderColor;}
			set 
			{
				m_BorderColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Retrieve the internal component manager interface to register dynamic SDK components
		/// </summary>
		public IXPComponentManager ComponentManager
		{
			get {return m_ComponentManager;}
		}

		/// <summary>
		/// Register simple label, text, value or any other component type to be updated from SDK
		/// </summary>
		/// <param name="varname">Relevant SDK variable name</param>
		/// <param name="valuectrl">SDK value control</param>
		/// <param name="labelctrl">SDK label control</param>
		public void AddSDKComponent(string varname, Control valuectrl, Control labelctrl)
		{
			bool bRegistered = false;

			if (valuectrl == null || labelctrl == null)
			{
				foreach (SDKComponentDesc _comp in m_SDKComponentList)
				{
					if (_comp.VariableName == varname)
					{
						if ((valuectrl != null) && (_comp.ValueControl == null))
						{
							_comp.ValueControl = valuectrl;
							bRegistered = true;
						}
						if (!bRegistered)
						{
							if ((labelctrl != null) && (_comp.LabelControl == null))
							{
								_comp.LabelControl = labelctrl;
								bRegistered = true;
							}
						}
						if (bRegistered) // Regardless of which control part is registered, we can stop search loop and continue
							break;
					}
				}
			}
			if (!bRegistered)
				m_SDKComponentList.Add(new SDKComponentDesc(varname, valuectrl, labelctrl));
		}

		/// <summary>
		/// Register value control to be updated from SDK
		/// </summary>
		/// <param name="varname">Relevant SDK variable name</param>
		/// <param name="ctrl">SDK value or text control</param>
		public void AddSDKValueComponent(string varname, Control ctrl)
		{
			AddSDKComponent(varname, ctrl, null);
		}

		/// <summary>
		/// Register label control to be updated from SDK
		/// </summary>
		/// <param name="varname">Relevant SDK variable name</param>
		/// <param name="ctrl">SDK value or text control</param>
		public void AddSDKLabelComponent(string varname, Control ctrl)
		{
			AddSDKComponent(varname, null, ctrl);
		}

		private void AddToComponentManager(SDKComponentDesc sdkcompdesc)
		{
			m_ComponentManager.AddComponent(sdkcompdesc.VariableName, 
				new CWControlObserver(SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessCache,
				sdkcompdesc.VariableName,
				sdkcompdesc.LabelControl,
				true, true,
				sdkcompdesc.ValueControl,
				true, true));
		}

		/// <summary>
		/// Do recursive set for all sub controls
		/// </summary>
		/// <param name="ctrlcontainer">Control to start with</param>
		private void InitControls(Control ctrlcontainer)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				// Call InitializeControl for all variable manager controls
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).InitializeControl(m_ComponentManager, m_DisplayManager);
				}
														   
				// Continue recursive walk downward the Wincontrol tree
				if (!(ctrl is BaseControl)) InitControls(ctrl);
			}
		}

		/// <summary>
		/// Register simple label, text, value or any other component type to be updated from SDK
		/// </summary>
		/// <param name="varname">Relevant SDK variable name</param>
		/// <param name="dlgtfunc">Delegate function, executed in FE thread</param>
		public void AddSDKLabelObserver(string varname, OnLabelUpdateDelegate dlgtfunc)
		{
			SDKComponentObserverDesc _observerdesc = new SDKComponentObserverDesc(varname, dlgtfunc);
			m_SDKComponentObserverList.Add(_observerdesc);
			if (m_ComponentManager != null)
			{
				m_ComponentManager.AddComponent(
					_observerdesc.Id.ToString(),
					new CWLabelModuleObserver
					(
						SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessCache,
						"GLOBAL",
						_observerdesc.VariableName,
						m_ObserverCallbackHelper,
						_observerdesc.Id,
						new enumLabelModuleObserverType[1]
					)
				);
			}
		}
		#endregion

		#region Constructors/destructors
		public BaseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(null, new OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
		}

		public BaseControl(bool showborder) : this()
		{
			m_ShowBorder = showborder;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			m_ObserverCallbackHelper = null;
			m_SDKComponentList = null;
			m_SDKComponentObserverList = null;
			m_ComponentManager = null;
			m_DisplayManager = null;

			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// BaseControl
			// 
			this.Name = "BaseControl";
		}

		#region GUI
		protected override void WndProc(ref Message m)
		{
			switch(m.Msg)
			{
				case 0x0114: //WM_HSCROLL
				case 0x0115: //WM_VSCROLL
					Invalidate(false);
					break;
				case 0x0083: //WM_NCCALCSIZE
					WinAPI_NCCALCSIZE_PARAMS _params;
					if (m.WParam==IntPtr.Zero)
					{
						_params = (WinAPI_NCCALCSIZE_PARAMS)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam,typeof(WinAPI_NCCALCSIZE_PARAMS));
						if (m_ShowBorder)
						{
							_params.rgrc0.Top += CBORDERWIDTH;
							_params.rgrc0.Bottom -= CBORDERWIDTH;
							_params.rgrc0.Left += CBORDERWIDTH;
							_params.rgrc0.Right -= CBORDERWIDTH;
						}
						System.Runtime.InteropServices.Marshal.StructureToPtr(_params,m.LParam,false);
					}
					else
					{
						if (m.WParam==new IntPtr(1))
						{
							_params = (WinAPI_NCCALCSIZE_PARAMS)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam,
								typeof(WinAPI_NCCALCSIZE_PARAMS));
							if (m_ShowBorder)
							{
								_params.rgrc0.Top += CBORDERWIDTH;
								_params.rgrc0.Bottom -= CBORDERWIDTH;
								_params.rgrc0.Left += CBORDERWIDTH;
								_params.rgrc0.Right -= CBORDERWIDTH;
							}
							System.Runtime.InteropServices.Marshal.StructureToPtr(_params,m.LParam,false);
						}
					}
					break;
				case 0x0085: //WM_NCPAINT
					try
					{
						System.IntPtr _hdc = GetWindowDC(m.HWnd);
						try
						{
							using (System.Drawing.Graphics _graph = System.Drawing.Graphics.FromHdc(_hdc))
							{
								PaintNonClientArea(_graph);
							}
						}
						finally
						{
							ReleaseDC(m.HWnd,_hdc);
						}
					}
					catch
					{
					}
					break;
			}
			base.WndProc (ref m);
		}

		/// <summary>
		/// Forces the non client area to be recalculated on every resize
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT) SetWindowPos(this.Handle,new IntPtr(0),0,0,0,0,(uint)(WinAPI_SWP.SWP_FRAMECHANGED|WinAPI_SWP.SWP_NOMOVE| WinAPI_SWP.SWP_NOSIZE|WinAPI_SWP.SWP_NOZORDER|WinAPI_SWP.SWP_NOACTIVATE));
			base.OnResize (e);
		}

		private void PaintNonClientArea(Graphics graphic)
		{
			if (m_ShowBorder)
			{
				if ((this.Width > 1) && (this.Height > 1))
				{
					Pen _pen = new Pen(m_BorderColor,CBORDERWIDTH);
					graphic.DrawRectangle(_pen,0,0,this.Width-1,this.Height-1);
					_pen.Dispose();
				}
			}
		}
			
		#endregion

		#region Events
		/// <summary>
		/// Callback function to update the dialog GUI (FE)
		/// </summary>
		void IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
			m_ConnectionState = iStatus;
			OnConnectionStatusChange(iStatus);
		}
		#endregion

		#region Implement IBaseVariableManager interface
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			// Register all SDK component now
			foreach (SDKComponentDesc _sdkcompdesc in m_SDKComponentList)
			{
				AddToComponentManager(_sdkcompdesc);
			}
			// Register all label update observer components
			foreach (SDKComponentObserverDesc _obsdesc in m_SDKComponentObserverList)
			{
				m_ComponentManager.AddComponent(
					_obsdesc.VariableName,
					new CWLabelModuleObserver
					(
						SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessCache,
						"GLOBAL",
						_obsdesc.VariableName,
						m_ObserverCallbackHelper,
						_obsdesc.Id,
						new enumLabelModuleObserverType[1]
					)
				);
			}
			InitControls(this);
            OnInitialised();
		}

		void IBaseVariableManager.Lock()
		{
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Lock();
				}
			}
		}

		void IBaseVariableManager.Unlock()
		{
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Unlock();
				}
			}
		}
		#endregion
		#region Resource support
		/// <summary>
		/// Change languageid for display control and any child controls included
		/// </summary>
		/// <param name="languageid"></param>
		public virtual void OnLanguageIdChange(string languageid)
		{
		}
		#endregion
		#region Implementation of SDK LabelModuleObserver interface
		/// <summary>
		/// Delegate to forward label module updates to the GUI thread
		/// </summary>
		public delegate void OnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			foreach (SDKComponentObserverDesc _compdesc in m_SDKComponentObserverList)
			{
				if (iVariable == _compdesc.Id)
				{
					if (_compdesc.LabelObserverDlgt != null)
						_compdesc.LabelObserverDlgt(_compdesc.VariableName, (string)newValue);
				}
			}
		}

		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (this.IsDisposed == false)
			{
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke(new OnUpdateLabelModuleDelegate(DoOnUpdateLabelModule), new object[3]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
	}
}
