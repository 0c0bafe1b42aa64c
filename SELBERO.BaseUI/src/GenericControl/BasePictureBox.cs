using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CWBaseSDKControl;
using System.Collections;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.BaseUI.Classes;
using System.Runtime.InteropServices;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// BitmapBox control.
	/// </summary>
	[ComVisible(false)]
	public class BasePictureBox : PictureBox, IBaseVariableManager, IBaseVariable
	{
		//---------------------------------------------------------------------------
		#region Member Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private enumSDKLabelUsage				m_SDKLabelUsage;

		// CodeWrights Interfaces
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager				m_DisplayManager;
		private IBaseVariableWriter				m_VariableWriter;


		// SDK Interfaces
		private string							m_SDKVariable = "";
		private enumSDKAccessType				m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType				m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;

		// Observers
		private bool							m_bReadonly = false;
		private bool							m_bLocked = false;
		private System.Collections.ArrayList	m_SdkIdList;
		private ObserverCallbackHelper			m_ObserverCallbackHelper = null;

		private bool							m_UseValidity = true;			


		private string							m_BitmapFilename = "";


		#endregion


		#region Constructor

		public BasePictureBox()
		{
			InitializeComponent();
			m_SdkIdList = new ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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
				if(components != null) 
				{
						components.Dispose();
				}

			}
			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;
			m_VariableWriter = null;
			m_ComponentManager = null;
			m_DisplayManager = null;

			base.Dispose( disposing );
		}
		#endregion
						
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion
	
		//-----------------------------------------------------------------------------
		//IBaseVariableManager implementation
		//-----------------------------------------------------------------------------
		#region IBaseVariableManager implementation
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

				AddObserver(
					id,
					new CWSingleObserver(
						m_UsedSDKAccessType,
						m_SDKVariable,
						m_ObserverCallbackHelper,
						id,
						new enumSDKStdAttributeObserver[] { 
															  enumSDKStdAttributeObserver.SDKOBSERVER_VALUE,
															  enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE}
						)
					);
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

		// our private delegate definition
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		// this is executed in the context of the UI thread
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			string fileName = "";
			switch(enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
				{
					fileName = newValue.ToString();
					SetBitmap(fileName);
				}
					break;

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
			get
			{
				return (m_SDKVariable);
			}
			set
			{
				m_SDKVariable = value;
			}
		}

		/// <summary>
		/// Access Type der Variable
		/// </summary>
		public enumSDKAccessType AccessType
		{
			get
			{
				return (m_SDKAccessType);
			}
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
		public enumSDKLabelUsage LabelUsage
		{
			get {return m_SDKLabelUsage;}
			set 
			{
				m_SDKLabelUsage = value;
			}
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
			get
			{
				return m_UseValidity;
			}
			set
			{
				m_UseValidity = value;
			}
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
			value = m_BitmapFilename;
			return true;
		}
		/// <summary>
		/// Set the value as object
		/// </summary>
		public bool SetValue(object value)
		{   
			bool bResult = false;
			if ( value is string )
			{
				bResult = SetBitmap((string)value);
			}
			return bResult;
		}
		#endregion // IBaseVariable implementation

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

		/// <summary>
		/// Set filename of actual bitmap. Load file if necessary.
		/// </summary>
		private bool SetBitmap(string filename)
		{
			bool bResult = false;

			if ( filename != m_BitmapFilename )
			{
				m_BitmapFilename = filename;
				System.Drawing.Image previous = this.Image;
				this.Image = null;

				// does file exist ?
				if ( System.IO.File.Exists(filename) )
				{
					// theres no bitmap.load(string...) so we make one
					try
					{
                    	this.Image = new Bitmap(filename);
						bResult = true;
					}
					catch ( Exception )
					{
					}
				}
				if ( previous != null )
				{
					previous.Dispose();
				}
				if ( !bResult )
				{
					// not shown: the same name is loaded again next time
					m_BitmapFilename = "";
				}
			}
			else
			{
				bResult = true;
			}

			return bResult;
		}
		#endregion
		
	}
}
