/*
 * Makes the GUI container an SDK module whose readiness and lock state are driven by the SDK.
 * Initialize stores the manager and its processing interface and creates a component manager. It
 * then either becomes ready at once or first requests the LabelModule asynchronously and becomes
 * ready in OnLabelModuleConnected. Reaching MODULE_TOTALY_READY initializes the component manager,
 * runs OnInitialized and registers two notify observers whose updates come back through
 * CWXPObserverCallback. User level, dataset lock and GUI lock together decide whether OnLock or
 * OnUnlock runs, and QueryDisconnect or Disconnect releases what SetState built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELBERO.BaseUI.Jobs;
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace SELBERO.BaseUI.Container
{	
    /// <summary>
    /// Summary description for GuiContainerControl.
    /// </summary>
	public class FDTCWSDKGuiContainer :
		FDTGuiContainerControl, ISDKModule, CWBASEINTERFACESLib.ISDKModuleProvider
	{		
		private System.ComponentModel.IContainer components;		
        
		/// <summary>
		/// The wrapper receives this instance in both arguments. It is handed out by
		/// GetSDKModuleInterface and disposed in Dispose.
		/// </summary>
		public FDTCWSDKGuiContainer()
		{
			InitializeComponent();

			// Create and register sdkModuleWrapper
			m_SDKModuleWrapper = new CWGenericSDKModule.Wrappers.CSDKModuleWrapper(this, this);
		}

		/// <summary>
		/// this() runs first, so the wrapper already exists when the flag is set. The flag must be
		/// set before Initialize, which reads it to decide whether to request the LabelModule.
		/// </summary>
		public FDTCWSDKGuiContainer(bool bConnectToLabelModule) : this()
		{
			m_bConnectToLabelModule = bConnectToLabelModule;
		}

		#region Dispose etc.
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if (m_SDKModuleWrapper != null)
				{
					m_SDKModuleWrapper.Dispose();
					// Clearing the field makes GetSDKModuleInterface return null after disposal.
					m_SDKModuleWrapper = null;
				}		
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Each step checks or nulls its field, so running this from both QueryDisconnect and
		/// Disconnect releases nothing twice.
		/// </summary>
		private void ReleaseComponents()
		{
			if (m_ComponentManager != null)
			{
				m_ComponentManager.Release();
				m_ComponentManager = null;
			}
			if (m_SingleObserverCB != null)
			{
				m_SingleObserverCB.Release();
				m_SingleObserverCB = null;
			}

            m_SDKLabelModule = null;

            m_SDKManager = null;
            m_SDKProcessing = null;

			if (m_AsyncConnectLabelModule != null)
			{
				// Removing a newly created delegate works because delegates compare by target and
				// method. Afterwards a late connect result no longer reaches
				// OnLabelModuleConnected.
				m_AsyncConnectLabelModule._EventOnAsyncResult -= new CWAsyncConnectLabelModule.delOnAsyncResult(OnLabelModuleConnected);
				m_AsyncConnectLabelModule = null;
			}
			
		}
		#endregion
		
		#region Class Methods

		/// <summary>
		/// Only MODULE_TOTALY_READY with an existing component manager does any work.
		/// MODULE_READY_PRE_INIT, set while the LabelModule request is pending, is only recorded.
		/// </summary>
		private void SetState(CWBaseSDKControl.MODULE_STATE nextState)
		{
			m_CurrentState = nextState;

			if (m_CurrentState == CWBaseSDKControl.MODULE_STATE.MODULE_TOTALY_READY &&
				 m_ComponentManager != null)
			{
				// Now our OCX and the external Modules are loaded or a timeout accrued
                m_ComponentManager.Initialize(m_SDKManager, m_SDKLabelModule, m_CurrentLanguageID);
				// The flag gates OnRelease, OnLangIDChange and OnConnectionStateChange. The label
				// module passed above is null when OnLabelModuleConnected reported failure or when
				// no connection was requested.
				m_bOnInitializedCalled = true;

				// Initialize
				OnInitialized();

				// Create XP Observer Callback and register at ComponentManager
				m_SingleObserverCB = new CWXPObserverCallback(this);
				m_ComponentManager.AddComponent(CWXPObserverCallback._cstrDataSetLock, 
                    new CWSingleObserver(enumSDKAccessType.enSDKAccessTypeLocal, 
								CWXPObserverCallback._cstrDataSetLock, 
								m_SingleObserverCB, 
								(int)CWXPObserverCallback.enHandles.DATA_SET_LOCK, 
                                enumSDKStdAttributeObserver.enSDKNotifyObserver));

				m_ComponentManager.AddComponent(CWXPObserverCallback._cstrUserLevel, 
                    new CWSingleObserver(enumSDKAccessType.enSDKAccessTypeLocal, 
								CWXPObserverCallback._cstrUserLevel, 
								m_SingleObserverCB, 
								(int)CWXPObserverCallback.enHandles.USER_LEVEL, 
                                enumSDKStdAttributeObserver.enSDKNotifyObserver));
			}
		}

		/// <summary>
		/// Runs whether or not the connection succeeded. On failure m_SDKLabelModule stays null and
		/// the module still becomes fully ready.
		/// </summary>
		private void OnLabelModuleConnected(object Value, bool bSuccess)
		{
			if (bSuccess)
			{
                m_SDKLabelModule = (ISDKLabelModule)Value;
			}
			
			// Done with pre-initialisation - we can fully work now.
            SetState(CWBaseSDKControl.MODULE_STATE.MODULE_TOTALY_READY);
		}
		#endregion
		
		#region XP Observer Callbacks

		/// <summary>
		/// The level is stored before the hooks run, so UnlockGUI and Handle_DataSetLock can see
		/// it. Disabled always locks. Any other level unlocks only when there is no dataset lock
		/// and no GUI lock; for example, a level change while the dataset lock is 1 leaves the GUI
		/// locked.
		/// </summary>
		internal void Handle_UserLevelUpdate(CWBaseSDKControl.enUserLevel varNewValue)
		{
			m_UserLevel = varNewValue;
			// Call the virtual member so derived classes can do whatever they need to do.
			OnUserLevel(varNewValue);
			switch (varNewValue)
			{
				case CWBaseSDKControl.enUserLevel.enULDisabled:
					OnLock();
					break;
				default:
					if (m_iDataSetLock == 0 && !m_bLockGUI)
					{
						OnUnlock();
					}
					break;
			}
		}

		/// <summary>
		/// Any non-zero value locks. Zero unlocks only if the user level is not disabled and
		/// LockGUI is not in effect. OnLock can be called again while the GUI is already locked.
		/// </summary>
		internal void Handle_DataSetLock(int iDataSetLock)
		{
			m_iDataSetLock = iDataSetLock;
			OnDataSet(iDataSetLock);

			if (iDataSetLock != 0)
			{
				OnLock();
			}
			else
			{
				if (m_UserLevel != CWBaseSDKControl.enUserLevel.enULDisabled && !m_bLockGUI)
				{
					OnUnlock();
				}
			}
		}

		#endregion

		#region ISDKModule Members
		// ISDKModule - Members
		// --------------------

		public void Initialize(string moduleID, int lFunctionId, 
            string bstrInitialization, 
            SDKTYPELIBLib.ISDKManager
			pSDKManager)
		{
			// An exception here is only logged. Fields assigned before it keep their values, and
			// if it occurs before SetState the module never reaches a ready state.
			try
			{
				m_SDKManager = pSDKManager;
                 m_SDKProcessing = pSDKManager.DDProcessing;
                 m_ComponentManager = new CWGenericSDKModule.CWComponentManager();


				m_ModuleID = moduleID;
				m_FunctionID = lFunctionId;
			    
				// Connect to the LabelModule
				if (m_bConnectToLabelModule)
				{
					// Create async status and connect to module
					m_AsyncConnectLabelModule = new CWAsyncConnectLabelModule(this);
					m_AsyncConnectLabelModule._EventOnAsyncResult += new CWAsyncConnectLabelModule.delOnAsyncResult(OnLabelModuleConnected);
				
                    // The state is set to pre-init before the request, so a result delivered
                    // during RequestModule itself still ends in the fully ready state.
                    SetState(CWBaseSDKControl.MODULE_STATE.MODULE_READY_PRE_INIT);
					// Note that this is an async request to the module - once connected (or timed-out) the OnLabelModuleConnected handler in this class will be called
					m_SDKManager.RequestModule("LabelModule", m_AsyncConnectLabelModule);
				}
				else
				{
					// Because we are not getting a LabelModule connection, we are being notified now that we can fully work (as far as CWBase is concerned)
					SetState(CWBaseSDKControl.MODULE_STATE.MODULE_TOTALY_READY);			
				}
			}
			catch (System.Exception x)
			{
				CWLog.Log(String.Format("exception: {0}", x.ToString()));
			}		
		}
		
		public  enumSDKQueryDisconnectResult QueryDisconnect()
		{
			// Resetting the flag makes OnRelease run at most once per initialization. Disconnect
			// is always allowed.
			if (m_bOnInitializedCalled)
			{
				m_bOnInitializedCalled = false;
				OnRelease();
			}
			ReleaseComponents();
			return( enumSDKQueryDisconnectResult.enSDKQueryDisconnectAllowed );
		}
		public void Disconnect()
		{
			ReleaseComponents();
		}

        public void OnConnectionStatusChange(string BusID, enumSDKConnectionState iStatus)
		{
            // The hook runs before the field is updated, so inside OnConnectionStateChange,
            // CurrentConnectionState still returns the previous state. Before initialization, only
            // the state is stored.
            if (m_bOnInitializedCalled)
			{
				OnConnectionStateChange(iStatus);
			}
			m_CurrentConnectionState = iStatus;
		}

		public void OnLanguageIDChange(string bstrNewLanguageID)
		{
			// The language is stored first so that a later SetState hands the current language to
			// the component manager's Initialize.
			m_CurrentLanguageID = bstrNewLanguageID;
			if (m_ComponentManager != null)
			{
                m_ComponentManager.OnLanguageIDChange( bstrNewLanguageID);
			}
            if (m_bOnInitializedCalled)
			{
				OnLangIDChange(bstrNewLanguageID);
			}
		}
		
		public enumSDKQueryDisconnectResult QueryDestroyModule(string moduleID)
		{
			return enumSDKQueryDisconnectResult.enSDKQueryDisconnectAllowed;
		}
		
		public void LockGUI()
		{
			m_bLockGUI = true;
			OnLockGUI();
			OnLock();
		}
		
		public void UnlockGUI()
		{
			// OnUnlock below runs only if the dataset lock is 0 and the user level is not
			// disabled. Otherwise the GUI stays locked by those sources.
			m_bLockGUI = false;
			OnUnlockGUI();
			
			// Unlock current dataset
			if (m_iDataSetLock == 0 && m_UserLevel != CWBaseSDKControl.enUserLevel.enULDisabled)
			{
				OnUnlock();
			}
		}
		
		public object GetPersistentData()
		{
			return null;
		}
		
		public void SetPersistentData(object varData)
		{
		}
		
		public bool OnIdle(int lCount)
		{
			return false;
		}
		
		public bool OnPrint(ref object PrintData, int lType)
		{
			return false;
		}
		
		public object GetModuleKey()
		{
			return null;
		}

		public bool OnFdtPrint(ref string xmlDocument)
		{
			return false;
		}

		#endregion

		#region Virtual Functions

		protected virtual void OnInitialized()
		{
		}

		protected virtual void OnRelease()
		{
		}

		protected virtual void OnLangIDChange(string strNewLangId)
		{
		}

		protected virtual void OnConnectionStateChange(enumSDKConnectionState newstate)
		{
		}

		protected virtual void OnLockGUI()
		{
		}

		protected virtual void OnUnlockGUI()
		{
		}

		protected virtual void OnUserLevel(CWBaseSDKControl.enUserLevel value)
		{
		}

		protected virtual void OnDataSet(int value)
		{
		}

		protected virtual void OnLock()
		{
		}

		protected virtual void OnUnlock()
		{
		}

		#endregion
		#region Window Overrides

		/// <summary>
		/// The base Init calls this only after GuiConnector.OnInit succeeded, so GuiConnector and
		/// InvokeId are already set here. Returning false makes the base Init clear its references.
		/// </summary>
		protected override bool OnActiveXControlInit()
		{
			GuiConnector.OnInnerControlCreated(InvokeId, this);
			return true;
		}
		
		#endregion
		
		#region Properties
		// Page -----
		public string CurrentLanguageId
		{
			get
			{
				return m_CurrentLanguageID;
			}
		}
		
		public int FunctionID
		{
			get
			{
				return m_FunctionID;
			}
		}
		
		public CWGenericSDKModule.IXPComponentManager ComponentManager
		{
			get
			{
				return m_ComponentManager;
			}
		}

		public string ModuleID
		{
			get
			{
				return m_ModuleID;
			}
		}
		#endregion

		#region Public methods
		
		/// <summary>
		/// Resolves both object IDs, then runs StartMenu, EnterMenuObject and ExecuteMenuObject.
		/// The exit calls sit in finally so they pair with StartMenu even when execute throws.
		/// Returns true only when every call completed. A null ID, a missing processing interface,
		/// or any exception gives false; this includes a call before Initialize, when m_SDKManager
		/// is null.
		/// </summary>
		public bool WriteValue(enumSDKAccessType enAccessType, string strMenu, string strVariable, object oValue)
		{
			bool bRet = false;
			try
			{
                ISDKDDObjectID pMenu = m_SDKManager.GetObjectID(enAccessType, strMenu);
                ISDKDDObjectID pObject = m_SDKManager.GetObjectID(enAccessType, strVariable);

				if (pMenu != null && pObject != null && m_SDKProcessing != null)
				{
					m_SDKProcessing.StartMenu(pMenu,null);
					try
					{
						m_SDKProcessing.EnterMenuObject(pMenu, pObject,null);
						m_SDKProcessing.ExecuteMenuObject(pMenu, pObject, oValue,null);
					}
					finally
					{
						m_SDKProcessing.ExitMenuObject(pMenu, pObject,null);
						m_SDKProcessing.ExitMenu(pMenu,null);
					}
				    bRet = true;
				}
			}
			catch(Exception)
			{
			}
			
			return bRet;
		}

		#endregion

		#region ISDKModuleProvider Implementation		
		object CWBASEINTERFACESLib.ISDKModuleProvider.GetSDKModuleInterface()
		{
			object oRet = null;
			
			if (m_SDKModuleWrapper != null)
			{
				oRet = m_SDKModuleWrapper;
			}
			
			return oRet;
		}
		#endregion

		#region ISDK... Implementation
		#region SDK - Properties
		protected ISDKDDProcessing SDKProcessing
		{
			get
			{
				return m_SDKProcessing;
			}
        }

		protected ISDKManager SDKManager
		{
			get
			{
				return m_SDKManager;
			}
		}

		protected enumSDKConnectionState CurrentConnectionState
		{
			get
			{
				return m_CurrentConnectionState;
			}
		}
		#endregion
		#endregion

		#region Private members	
		private SDKTYPELIBLib.ISDKManager m_SDKManager;
		
		private SDKTYPELIBLib.ISDKDDProcessing m_SDKProcessing;
        
        private string m_CurrentLanguageID = "en";

		private CWGenericSDKModule.IXPComponentManager	m_ComponentManager;

		private SDKTYPELIBLib.ISDKLabelModule m_SDKLabelModule;
		private CWAsyncConnectLabelModule m_AsyncConnectLabelModule;

		private CWBaseSDKControl.MODULE_STATE	m_CurrentState;

		/// <summary>
		/// True from reaching full readiness until QueryDisconnect.
		/// </summary>
		private bool					m_bOnInitializedCalled;		
		private CWXPObserverCallback		m_SingleObserverCB;

		private bool					m_bLockGUI;
		/// <summary>
		/// Non-zero means the dataset is locked. Together with m_UserLevel and m_bLockGUI it
		/// decides between OnLock and OnUnlock.
		/// </summary>
		private int						m_iDataSetLock;
		private CWBaseSDKControl.enUserLevel		m_UserLevel;
		
		private bool					m_bConnectToLabelModule;

		private SDKTYPELIBLib.enumSDKConnectionState	m_CurrentConnectionState = enumSDKConnectionState.enSDKCSOffline;

		private string					m_ModuleID;

		private  CWGenericSDKModule.Wrappers.CSDKModuleWrapper m_SDKModuleWrapper;
		private int m_FunctionID;
		#endregion
	}
}
