using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using CWBaseSDKControl;
using SDKTYPELIBLib;
using CWGenericSDKModule;

using SELBERO.BaseUI.Classes;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Summary description for BasePanel.
	/// </summary>
	public class BasePanel : System.Windows.Forms.Panel, IBaseVariableManager, IBaseVariable
	{
		//BaseUI properties
		private BorderStyle								m_BorderStyle = BorderStyle.None; 
		private System.Drawing.Color					m_BorderColor = Color.Black;

		#region Base Interfaces
		//CodeWrights SDK Interfaces
		private IXPComponentManager						m_ComponentManager;
		private IBaseDisplayManager						m_DisplayManager;
		private IBaseVariableWriter						m_VariableWriter;
		
		//SDK Interface
		private string									m_SDKVariable = "";//variable to accessed  
		private enumSDKAccessType						m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType						m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;

		// observer callbacks and other stuff
		private  System.Collections.ArrayList			m_SdkIdList;		
		private bool									m_bLocked = false;
		private bool									m_bReadonly = false;
		private ObserverCallbackHelper					m_ObserverCallbackHelper = null;

		// event handling
		private		bool								m_UseValidity = true;			
		#endregion // Basen Interfaces

	
		//-----------------------------------------------------------------------------
		// constructor
		//-----------------------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		public BasePanel()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true); //if control size changed -> redraw
	
			m_SdkIdList = new ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
		}

		#region Clean up any resources being used.	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// cleanup component manager
				if(m_ComponentManager != null && m_SdkIdList != null)
				{
					for(int i=0; i<m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}

				// cleanup refernec to this helper (belongs to observer components which will handle disposing)
				if ( m_ObserverCallbackHelper != null )
				{
					m_ObserverCallbackHelper.Dispose();
				}
			}
			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;
			m_VariableWriter = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			base.Dispose(disposing);
		}
		#endregion

		//-----------------------------------------------------------------------------
		// OnPaintBackground
		//-----------------------------------------------------------------------------
		/// <summary>
		/// Draw Border
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (m_BorderStyle == BorderStyle.FixedSingle)
			{
				using (Pen p = new Pen(m_BorderColor))
				{
					e.Graphics.DrawRectangle(p, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
				}
			}
		}

		#region Private Functions
		private void AddObserver(int id, CWGenericSDKModule.IXPComponent comp)
		{
			string idString = id.ToString();
			m_SdkIdList.Add(idString);

			m_ComponentManager.AddComponent(idString,comp);
		}

		private void updateLockStatus()
		{
			if ( m_bReadonly || m_bLocked)
			{
				Enabled = false;
				return;
			}

			Enabled = true;
		}
		#endregion

		//-----------------------------------------------------------------------------
		// BaseUI Functions
		//-----------------------------------------------------------------------------
		#region BaseUI Prop
		/// <summary>
		/// Die Variable Border Style
		/// </summary>
		[
		DefaultValue(BorderStyle.None)
		]
		public BorderStyle BorderStyle 
		{
			get { return m_BorderStyle; }
			set
			{
				if (m_BorderStyle != value)
				{
					m_BorderStyle = value;
					if (m_BorderStyle == BorderStyle.FixedSingle)
					{
						base.BorderStyle = BorderStyle.None;
					}
					else
					{
						base.BorderStyle = m_BorderStyle;
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Die Variable Border Color.
		/// </summary>
		[
		DefaultValue(typeof(Color), "Black")
		]
		public Color BorderColor 
		{
			get { return m_BorderColor; }
			set 
			{  
				if (m_BorderColor != value)
				{ 
					m_BorderColor = value; 
					Invalidate();
				} 
			}
		}
		#endregion

		//-----------------------------------------------------------------------------
		//IBaseVariableManager implementation
		//-----------------------------------------------------------------------------
		#region IBaseVariableManager implementation
		//overide class function
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus )
		{}

		void IBaseVariableManager.InitializeControl( IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = BaseControl.GetVariableWriter(Parent); //Io-Manager

			// use parent in order to prevent that our control has to register itself to its owening displaymanager
			if (m_UsedSDKAccessType == enumSDKAccessType.enumSDKAccessNone)
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(Parent); //=Der Parent vom Label (Display Manager...)AT_READ

			if (m_SDKVariable != "")
			{
				int id;
				id = SDKComponentObserverDesc.GetNextId();

				AddObserver(id, new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, id, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE }));
			}
		}


		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			updateLockStatus();

		}

		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			updateLockStatus();
		}

		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		// this is executed in the context of the UI thread
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch(enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
				{
					if ( m_UseValidity )
					{
						Visible = Convert.ToBoolean(newValue);
					}
				}
					break;
			}
		}		
 

		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// As the observer objects are living in the context of the foundation (bg) thread we cannot access the gui
			// directly. The below code assures that the call is ment for the gui thread otherwise the call is forwarded
			// to the gui thread to execute it in the right context
			if ( !this.IsDisposed)
			{
				if ( this.InvokeRequired )
				{
					BeginInvoke( new DoOnUpdateDelegate(this.DoOnUpdate), new object[] {iVariable, enObserver, newValue});
		 
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		#endregion// IBaseVariableManager implementation

		//-----------------------------------------------------------------------------
		//IBaseVariable implementation
		//-----------------------------------------------------------------------------
		#region IBaseVariable implementation
				
		[DefaultValue(true)]
		bool IBaseVariable.UseHandling
		{  
			get { return true; }
			set {}
		}

		[DefaultValue(enumHandling.ReadWrite)]
		enumHandling IBaseVariable.Handling
		{   
			get { return enumHandling.ReadWrite; }
			set {}
		}

		event DelegateOnChanged IBaseVariable.OnChanged
		{  
			add {}   
			remove {}
		} 

		/// <summary>
		/// Underlying sdk variable is valid
		/// </summary>
		public bool ValidateVariable()
		{
			return (false);
		}

		/// <summary>
		/// Variablenamen
		/// </summary>
		public string VariableName
		{
			get {return (m_SDKVariable);}
            set {m_SDKVariable = value;}
		}
		/// <summary>
		/// Access Type der Variable
		/// </summary>
		public enumSDKAccessType AccessType
		{
			get {return (m_SDKAccessType);}
            set 
			{
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}

		/// <summary>
		/// How the control writes its value
		/// </summary>
		[DefaultValue(enumWriteValueMode.UseContainerSetting)] 
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.UseContainerSetting; }
			set {}
		}

		/// <summary>
		/// Indicates if the "to be written" state should be displayed
		/// </summary>
		[DefaultValue(false)]
		public bool ShowToBeWrittenState
		{
			get { return false;	}
			set	{}
		}

		/// <summary>
		/// BezeichnungsTyp
		/// </summary>
		[DefaultValue(enumSDKLabelUsage.None)]
		public enumSDKLabelUsage LabelUsage
		{
			get {return enumSDKLabelUsage.None;}
			set 
			{}
		}
		/// <summary>
		/// Writes the variable to the device
		/// </summary>
		public bool WriteValue()
		{
				return true;
		}

		/// <summary>
		/// Setzt Variable - EventHandling mit und ohne Gültigkeit(Valid)
		/// </summary>
		public bool UseValidity
		{
			get   { return m_UseValidity;   }
			set   { m_UseValidity = value;  }
		}


		// Liegt hier eine ungeschriebene Änderung vor.
		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		/// <summary>
		/// Return the underlying value as object
		/// </summary>
		public bool GetValue(ref object value)
		{
			value = null;
			return false;
		}
		/// <summary>
		/// Set the value as object
		/// </summary>
		public bool SetValue(object value)
		{   
			return false;
		}
		
		#endregion // IBaseVariable implementation
	}
}
