/*
 * Shows the text of one SDK variable as this group box's caption and follows that variable's
 * visibility and read-only state. InitializeControl registers observers with the component
 * manager, keyed by string ids that are also kept in m_SdkIdList so that Dispose can remove them.
 * Observer notifications come back through ObserverCallbackHelper into OnObserverUpdate or
 * OnLabelObserverUpdate. Those methods move the work onto the UI thread and dispatch it to
 * DoOnUpdate or DoOnUpdateLabelModule. Those handlers update the stored value, read-only text,
 * enumeration map and read-only flag, and then UpdateLockStatus picks the caption. VariableName,
 * LabelType, Scope, OnlyLabelObserver and AccessType must be set before InitializeControl, because
 * it reads them only once.
 */
namespace SELBERO.BaseUI.GenericControl
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CWGenericSDKModule;
	using SELBERO.BaseUI.General;
	using SELBERO.BaseUI.Classes;


    [System.Runtime.InteropServices.ComVisible(false)]
	public class BaseGroupBox : System.Windows.Forms.GroupBox, IBaseVariableManager, IBaseVariable
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the string ids of every observer registered through AddObserver, and Dispose uses
		/// them to remove each one from the component manager.
		/// </summary>
		System.Collections.ArrayList m_SdkIdList;
		/// <summary>
		/// Id of the label module observer for the main variable. It is set only for the Value and
		/// ValueEnum label types.
		/// </summary>
		private int m_SDKVariableId;
		/// <summary>
		/// Id of the label module observer for VariableNameReadOnly. DoOnUpdateLabelModule compares
		/// incoming ids against it to tell the read-only text apart from the main text, and it
		/// stays 0 unless that observer is registered.
		/// </summary>
		private int m_SDKVariableReadOnlyId;
		/// <summary>
		/// Set from the READ_ONLY observer in DoOnUpdate. UpdateLockStatus reads it together with
		/// m_bLocked.
		/// </summary>
		private bool m_bReadonly;
		private bool m_bLocked;
		private EnumBaseLabelType m_SDKLabelType;
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		/// <summary>
		/// Parallel arrays built from the enumeration string, where entry i of m_ItemDataList is
		/// the raw value and entry i of m_ItemLabelList is its display text.
		/// </summary>
		private string[] m_ItemDataList;
		private string[] m_ItemLabelList;
		/// <summary>
		/// Routes observer notifications to OnObserverUpdate and OnLabelObserverUpdate. It is
		/// created in the constructor and released in Dispose.
		/// </summary>
		private SELBERO.BaseUI.Classes.ObserverCallbackHelper m_ObserverCallbackHelper;
		private string m_SDKVariable = "";
		private string m_SDKVariableReadonly = "";
		/// <summary>
		/// Last display text of the main variable, which is the caption in the normal case.
		/// </summary>
		private string m_Value = "";
		/// <summary>
		/// Formatted text of the read-only variable, shown instead of m_Value while the control is
		/// read-only or locked.
		/// </summary>
		private string m_ValueReadOnly = "";
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// Access type actually passed to the observers. InitializeControl replaces
		/// enumSDKAccessNone with the parent container's access type.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_UsedSDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// Scope passed to every label module observer.
		/// </summary>
		private string m_Scope = "GLOBAL";
		private bool m_OnlyLabelObserver;
		private bool m_UseValidity = true;
		private bool m_UseHandling = true;

		//***** Properties ***** ........................................................
		[System.ComponentModel.DefaultValue("")]
		public string VariableNameReadOnly
		{
			get
            {
                return m_SDKVariableReadonly;
            }
			set { m_SDKVariableReadonly = value; }
		}

		//--------------------------------------------------------------------------
		public EnumBaseLabelType LabelType
		{
			get
            {
                return m_SDKLabelType;
            }
			set { m_SDKLabelType = value; }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue("GLOBAL")]
		public string Scope
		{
			get
            {
                return m_Scope;
            }
			set { m_Scope = value; }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(false)]
		public bool OnlyLabelObserver
		{
			get
            {
                return m_OnlyLabelObserver;
            }
			set { m_OnlyLabelObserver = value; }
		}


        //***** Construction ***** ......................................................
		public BaseGroupBox()
		{
			// Required designer support
			InitializeComponent();

			m_SdkIdList = new ArrayList();
			// Both callbacks are bound to this instance, so every observer created in
			// InitializeControl reports back to this control.
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(this.OnObserverUpdate), new OnLabelObserverUpdateDelegate(this.OnLabelObserverUpdate));
		}

        //-------------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // The component manager and the callback helper are touched only on an explicit
            // dispose, not from a finalizer.
            if (disposing)
            {
                // remove the components from the component manager
                if (m_ComponentManager != null && m_SdkIdList != null)
                {
                    for (int i = 0; i < m_SdkIdList.Count; i++ )
                    {
                        // Ids are stored as strings in AddObserver, so the same key is passed back
                        // here for removal.
                        m_ComponentManager.RemoveComponent((string) m_SdkIdList[i]);
                    }
                }

                // Release callback helper for observer functions (break circular links)
                // .. !! also removes all registered observer (Individual Observers)
                if (m_ObserverCallbackHelper != null)
                    m_ObserverCallbackHelper.Dispose();

                // Clean up any resources being used.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // And this Managed variables as well
            m_SdkIdList = null;
            // The references are dropped on both dispose paths so that the helper and the managers
            // no longer link back to this control.
            m_ObserverCallbackHelper = null;
            m_ItemDataList = null;
            m_ItemLabelList = null;

            m_ComponentManager = null;
            m_DisplayManager = null;

			base.Dispose( disposing );
		}


		#region Component Designer generated code
		//--------------------------------------------------------------------------
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		//***** Private functions ***** .................................................
		//--------------------------------------------------------------------------
		private void AddObserver(int id, CWGenericSDKModule.IXPComponent comp)
		{
			string asId;
			// The same string serves as the key in both m_SdkIdList and the component manager,
			// which is what lets Dispose find it again.
			asId = id.ToString();
			m_SdkIdList.Add(asId);
			m_ComponentManager.AddComponent(asId, comp);
		}

		//--------------------------------------------------------------------------
		private void UpdateLockStatus()
		{
			// The alternative read-only text is used only when handling is on, a read-only
			// variable is named and the label type is Value. For example, with m_bReadonly true,
			// m_Value "12.5 bar" and m_ValueReadOnly "Locked", the caption becomes "Locked".
			if (m_UseHandling == true && m_SDKVariableReadonly != "" && m_SDKLabelType == EnumBaseLabelType.Value)
			{
				if (m_bReadonly || m_bLocked)
				{
					this.Text = m_ValueReadOnly;
				}
				else
				{
					this.Text = m_Value;
				}
			}
			else
			{
				// In every other combination the caption is just the last main value.
				this.Text = m_Value;
			}
		}

		//***** Interface IBaseVariableManager ***** ....................................
		//--------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
		}

		//--------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			// Cleared for label types other than Unit, Value and ValueEnum, which then observe
			// only visibility and read-only state.
			bool valueObserver = true;

			// Stored before any observer is added, because AddObserver calls m_ComponentManager.
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;

			// SDK access type defined in the parent container ?
			if (m_UsedSDKAccessType == SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessNone)
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(this.Parent);

			// Add observer for SDK variable name
			if (m_SDKVariable != "")
			{
				SDKTYPELIBLib.enumSDKStdAttributeObserver sdkobserver;
                switch ( m_SDKLabelType )
                {
                    case EnumBaseLabelType.Unit:
                        sdkobserver = SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_UNIT;
                        break;							
                    case EnumBaseLabelType.Value:
                    case EnumBaseLabelType.ValueEnum:
                        sdkobserver = SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE;
                        break;
                    default:
                        valueObserver = false;
                        sdkobserver = SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_LABEL;
                        break;
                }

				int id;
				// Ids come from a shared counter, and each observer gets its own id.
				id = SDKComponentObserverDesc.GetNextId();
				// OnlyLabelObserver skips the standard observer, so visibility and read-only state
				// are not tracked. For the Value type, the label module text observer below is
				// still added.
				if (!m_OnlyLabelObserver)
				{
					// Value and Unit observe the main attribute as well as visibility and
					// read-only state.
					if (valueObserver)
						AddObserver(id, new CWGenericSDKModule.CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, id, 
							sdkobserver,
							SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
							SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY));
					else   // not unit and not value => only validity and handling
						AddObserver(id, new CWGenericSDKModule.CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, id,
							SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
							SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY));
				}

				// Value and ValueEnum get a label module observer whose TEXT notifications deliver
				// the formatted display text.
				if (m_SDKLabelType == EnumBaseLabelType.ValueEnum || m_SDKLabelType == EnumBaseLabelType.Value)
				{
					// read value formated using the using the label module
					m_SDKVariableId = SDKComponentObserverDesc.GetNextId();

					if (m_SDKLabelType == EnumBaseLabelType.ValueEnum)
					{
						if (!m_OnlyLabelObserver)
						{
							// ENUMERATION supplies the value-to-label pairs that DoOnUpdate uses
							// to translate raw values.
							AddObserver(m_SDKVariableId, new CWGenericSDKModule.CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, m_SDKVariableId,
								CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT, // automatic label module update
								CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION));
						}
					}
					else
					{
						// use value observer but label module for DisplayFormat data
						AddObserver(m_SDKVariableId, new CWGenericSDKModule.CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, m_SDKVariableId,
							CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT)); // automatic label module update
				
						// A second label module observer with its own id watches the read-only
						// variable so that its text can be stored separately.
						if (m_SDKVariableReadonly != "")
						{
							// read normal value if lock is true...
							m_SDKVariableReadOnlyId = SDKComponentObserverDesc.GetNextId();
							AddObserver(m_SDKVariableReadOnlyId, new CWGenericSDKModule.CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariableReadonly, m_ObserverCallbackHelper, m_SDKVariableReadOnlyId,
								CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT)); // automatic label module update
						}
					}
				}
			}
		}

		//--------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.Lock()
		{
		}


		//--------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.Unlock()
		{
		}

        //--------------------------------------------------------------------------
		private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
        /// <summary>
        /// Always runs on the UI thread, either directly or through BeginInvoke from
        /// OnObserverUpdate, or from DoOnUpdateLabelModule.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			string valueString = "";
			switch ( enObserver )
            {
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_UNIT:
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
					// Value, unit and label notifications all become the caption text in the same
					// way.
					valueString = newValue.ToString();
                    // The raw string is looked up in m_ItemDataList, and the first match is
                    // replaced by the label at the same index. With data ["1","0"] and labels
                    // ["On","Off"], the value "0" shows as "Off". If there is no match, or no
                    // enumeration has arrived yet, the raw text is kept.
                    if (m_SDKLabelType == EnumBaseLabelType.ValueEnum)
                    {
                        // translate to display
                        if (m_ItemDataList != null)
                        {
                            for (int i = 0; i < m_ItemDataList.Length; i++)
                            {
                                if (m_ItemDataList[i] == valueString)
                                {
                                    valueString = m_ItemLabelList[i];
                                    break;
                                }
                            }
                        }
                    }
					// The value is stored first so that UpdateLockStatus can decide between it and
					// the read-only text.
					m_Value = valueString;
					UpdateLockStatus();
                    break;

				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
                    if (!m_UseValidity)
                        break;

                    // Visibility follows the variable only when UseValidity is on.
                    this.Visible = Convert.ToBoolean(newValue);
                    break;
				
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					if (!m_UseHandling)
						break;
					// A value of 1 means read-only, and any other value means writable. Both
					// branches recompute the caption because UpdateLockStatus depends on the flag.
					if ((int) newValue == 1)
					{
						m_bReadonly = true;
						UpdateLockStatus();
					}
					else
					{
						m_bReadonly = false;
						UpdateLockStatus();
					}
                    break;

                // Table state and status notifications are accepted but have no effect.
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.enumSDKObserverTableState:
                    break;

                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
                    break;
            }
        }

		//--------------------------------------------------------------------------
		private void OnObserverUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Notifications that arrive after disposal are dropped, because touching a disposed
			// control throws.
			if (!this.IsDisposed)   
			{
				 // check if the control is disposed
				 // => skip callback if disposed => exception
				if (this.InvokeRequired)
					this.BeginInvoke(new DoOnUpdateDelegate(this.DoOnUpdate), new object[] {iVariable, enObserver, newValue});
				else
					this.DoOnUpdate(iVariable, enObserver, newValue);
			}
		}


		//--------------------------------------------------------------------------
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue);
        private void DoOnUpdateLabelModule(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
		{
			switch ( enObserver )
            {
                case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT:
                    // Text for the read-only id goes to m_ValueReadOnly. Text for any other id is
                    // handled as a LABEL notification, so it passes through the same enumeration
                    // translation and caption logic.
                    if (iVariable == m_SDKVariableReadOnlyId)
                    {
                        m_ValueReadOnly = newValue.ToString();
                        UpdateLockStatus();
                    }
                    else
                    {
                        DoOnUpdate(iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_LABEL, newValue);
                    }
                    break;				

                case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
                    // The enumeration string is parsed twice: the first pass counts the
                    // "|"-separated entries, and the second fills the arrays.
                    int count = 0;
                    string m, s = (string)newValue;
                    // Each NextString call with "|" takes one entry off s, so the loop ends when
                    // the string is used up.
                    while (s != "")
                    {
                        count++;
                        CToolFunctions.NextString(ref s, "|");
                    }

                    // Both arrays are replaced as a whole on every enumeration update. An empty
                    // string gives zero-length arrays, so no translation happens.
                    m_ItemLabelList = new string[count];
                    m_ItemDataList = new string[count];

                    count = 0;
                    s = (string)newValue;
                    while (s != "")
                    {
                        m = CToolFunctions.NextString(ref s, "|");
                        // Each entry is split at "=", with the data part before it and the
                        // remaining text used as the label. For example, "1=On|0=Off" gives data
                        // ["1","0"] and labels ["On","Off"].
                        m_ItemDataList[count] = CToolFunctions.NextString(ref m, "=");
                        m_ItemLabelList[count] = m;
                        count++;
                    }

                    break;

                // Label module value notifications are ignored here.
                case CWGenericSDKModule.enumLabelModuleObserverType.enumSDKLabelObserverValue:
                    break;
            }
		}

		//--------------------------------------------------------------------------
		private void OnLabelObserverUpdate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
		{
			// Mirrors OnObserverUpdate for label module notifications, including the disposal
			// check and the switch to the UI thread.
			if (!this.IsDisposed)   
			{
				 // check if the control is disposed
				 // => skip callback if disposed => exception
				if (this.InvokeRequired)
					this.BeginInvoke(new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule), new object[] { iVariable, enObserver, newValue });
				else
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}

	
		//***** Interface IBaseVariable *****............................................
		[System.ComponentModel.DefaultValue(true)]
		public bool UseHandling
		{
			get
            {
                return m_UseHandling;
            }
			// Also gates the read-only alternative text in UpdateLockStatus.
			set { m_UseHandling = value; }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(enumHandling.ReadWrite)]
		SELBERO.BaseUI.enumHandling SELBERO.BaseUI.IBaseVariable.Handling
		{
			// Always reports ReadWrite, and assignments are ignored.
			get { return SELBERO.BaseUI.enumHandling.ReadWrite; }
			set { }
		}

		//--------------------------------------------------------------------------
		event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
		{
			// Handlers are discarded, so subscribers to OnChanged are never called.
			add { }
			remove { }
		}

		//--------------------------------------------------------------------------
		public bool ValidateVariable()
		{
			// Always returns false.
			return false;
		}


		//***** Interface IBaseVariable *****............................................
		[System.ComponentModel.DefaultValue("")]
		public string VariableName
		{
			get
            {
                return m_SDKVariable;
            }
			set { m_SDKVariable = value; }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead)]
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			get
            {
                return m_SDKAccessType;
            }
			// Setting this also resets the access type that InitializeControl uses, so it must be
			// set before InitializeControl to take effect.
			set 
			{
				m_SDKAccessType = value; 
				m_UsedSDKAccessType = value;
			}
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get
            {
                // Always returns true, and assignments are ignored.
                return true;
            }
			set { }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			// Always returns Text, and assignments are ignored.
			get { return enumSDKLabelUsage.Text; }
			set { }
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			// Always returns AutoWrite, whatever was assigned.
			get { return enumWriteValueMode.AutoWrite; }
			set { }
		}

		//--------------------------------------------------------------------------
		public bool WriteValue()
		{
			// Always returns true without writing anything.
			return true;
		}

		//--------------------------------------------------------------------------
		[System.ComponentModel.DefaultValue(true)]
		public bool UseValidity
		{
			get
            {
                return m_UseValidity;
            }
			// Controls whether VISIBLE notifications change Visible in DoOnUpdate.
			set { m_UseValidity = value; }
		}

		//--------------------------------------------------------------------------
		public bool DiscardUnsavedChanges()
		{
			// Always returns false.
			return false;
		}

		//--------------------------------------------------------------------------
		public bool GetValue(ref object value)
		{
			// Always returns false and leaves value unchanged.
			return false;
		}

		//--------------------------------------------------------------------------
		public bool SetValue(object value)
		{
			// Always returns false and ignores value.
			return false;
		}
	}
}
