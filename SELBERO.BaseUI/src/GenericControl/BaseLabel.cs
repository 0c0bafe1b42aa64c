/*
 * Shows one SDK variable in a WinForms label, as its value, its unit, a value mapped to
 * enumeration text, or label-module text, depending on LabelType. InitializeControl reads
 * VariableName, LabelType, Scope and the access type at that moment and registers matching
 * observers with the component manager; later changes to those properties do not re-register.
 * Observer callbacks come in through ObserverCallbackHelper, are queued onto the UI thread when
 * needed, and are turned into text, visibility, lock state or fore color. Text goes through
 * UpdateValue (format), then SetLabelValue (enum mapping), then SetText (supplement, ellipsis,
 * tooltip). Each registered id is kept so Dispose can remove it again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using SDKTYPELIBLib;
using CWGenericSDKModule;

using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.General;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Represents the windows Label control that supports SDK binding with
	/// multiple variable manipulation type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class BaseLabel : System.Windows.Forms.Label, IBaseVariableManager, IBaseVariable, IBaseVariable2
	{
		private System.ComponentModel.Container components = null;

		private IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;

		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// The access type observers are really created with; the AccessType setter sets it
		/// together with m_SDKAccessType, and if it is enumSDKAccessNone when InitializeControl
		/// runs it is replaced by the container's access type from
		/// BaseControl.GetContainerAccessType(Parent).
		/// </summary>
		private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private EnumBaseLabelType m_SDKLabelType = EnumBaseLabelType.Label;
		private string m_Scope = "GLOBAL";
		private bool m_UseValidity = true;
		private string m_Supplement = "";

		/// <summary>
		/// Display text after enum mapping but before supplement and ellipsis; GetValue returns
		/// this string.
		/// </summary>
		private string m_Value = "";
		private string m_LabelFormat = "";
		/// <summary>
		/// Raw last value from a VALUE, UNIT or LABEL update; it starts as an empty string so
		/// UpdateValue can run before any update has arrived.
		/// </summary>
		private object m_ObjectValue = "";

		/// <summary>
		/// Parallel arrays filled from the enumeration observer: m_ItemDataList[i] is a raw value
		/// and m_ItemLabelList[i] is the text shown for it.
		/// </summary>
		private string[] m_ItemDataList;
		private string[] m_ItemLabelList;

		/// <summary>
		/// Set by Lock/Unlock; m_bReadonly is set by the READ_ONLY observer, and UpdateLockStatus
		/// applies ReadonlyHandlingMode when either one is true.
		/// </summary>
		private bool m_bLocked;
		private bool m_OnlyLabelObserver;

		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;

		/// <summary>
		/// Color captured in the constructor, restored when the to-be-written status ends.
		/// </summary>
		private Color m_DefForeColor;

		private bool m_ShowToBeWrittenState = false;
		private bool m_UseHandling = false;
		private enumReadonlyHandlingMode m_ReadonlyHandlingMode = enumReadonlyHandlingMode.Readonly;
		private bool m_bReadonly;

		private EnumEllipsisMode m_EllipsisMode = EnumEllipsisMode.None;

		/// <summary>
		/// Gets or sets the type of the label.
		/// </summary>
		[DefaultValue (EnumBaseLabelType.Label)]
		public EnumBaseLabelType LabelType
		{ 
			get { return m_SDKLabelType; }
			set { m_SDKLabelType = value; }
		}

		/// <summary>
		/// Gets or sets the supplement of the attribute.
		/// </summary>
		/// <value>
		/// The supplement.
		/// </value>
		/// <remarks>
		/// This property is used together with Type = LabelType. Typical uses are
		/// class supplements or instance attributes.
		/// 
		/// This label supplement is used as the postfix to the value.
		/// </remarks>
		[DefaultValue ("")]
		public string Supplement
		{ 
			get { return m_Supplement; }
			set
			{
				m_Supplement = value;
				// Re-renders at once so a changed supplement shows without waiting for the next
				// value.
				SetText();
			}
		}

		/// <summary>
		/// Gets or sets the scope.
		/// </summary>
		/// <value>The scope.</value>
		/// <remarks>
		/// This property is used together with Type = LabelType, LabelModule or GenericValue.
		/// The "GLOBAL" value is used as the root of the scope
		/// </remarks>
		[DefaultValue ("GLOBAL")]
		public string Scope
		{
			get { return m_Scope; }
			set { m_Scope = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether label use label observer exclusively.
		/// </summary>
		/// <value>
		///   <c>true</c> if label use label observer exclusively; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// This value is used to use label observer exclusively when the value Observer could
		/// not be applied to the underlying CDK attributes.
		/// </remarks>
		[DefaultValue (false)]
		public bool OnlyLabelObserver
		{
			get { return m_OnlyLabelObserver; }
			set { m_OnlyLabelObserver = value; }
		}

		[DefaultValue(EnumEllipsisMode.None)]
		public EnumEllipsisMode EllipsisMode
		{
			get { return m_EllipsisMode; }
			set
			{
				// Re-renders only on a real change, because SetText can call CompactText and
				// SetTooltip.
				if(m_EllipsisMode != value)
				{
					m_EllipsisMode = value;
					SetText();
				}
			}
		}

		/// <summary>
		/// Updates the value.
		/// </summary>
		private void UpdateValue()
		{
			string tString = "";
			// A format is applied only when one is set and the value is not a string; for example
			// format "0.00" with the double 3.14159 builds "{0:0.00}" and gives "3.14". String
			// values are shown unchanged.
			if(m_LabelFormat != ""
				&& m_ObjectValue.GetType() != typeof(string))
			{
				tString = String.Format("{0:" + m_LabelFormat + "}", m_ObjectValue);
			}
			else
			{
				tString = m_ObjectValue.ToString();
			}
			SetLabelValue(tString);
		}

		/// <summary>
		/// Keeps the id string so Dispose can remove this component; m_ComponentManager must
		/// already be set, which InitializeControl does before it calls here.
		/// </summary>
		private void AddObserver(int id, IXPComponent comp)
		{
			string tIdString = id.ToString();
			m_SdkIdList.Add(tIdString);
			m_ComponentManager.AddComponent(tIdString, comp);
		}

		private void SetText()
		{
			// The supplement is appended after enum mapping, so value "12" with supplement " mm"
			// shows "12 mm".
			string tValueString = m_Value + m_Supplement;
			// Compacting happens only for non-empty text with an ellipsis mode set; if CompactText
			// throws, the exception is swallowed and the full text is shown.
			if(tValueString != "" && m_EllipsisMode != EnumEllipsisMode.None)
			{
				string tOrigValueString = tValueString;
				try
				{
					tValueString = SELBERO.BaseUI.General.CToolFunctions.CompactText(tValueString, this, (EllipsisFormat)m_EllipsisMode);
				}
				catch
				{
				}
				// When the text was shortened the tooltip gets the full text; when it was not, the
				// tooltip gets an empty string. The tooltip is only set when a display manager
				// exists.
				if(tValueString == tOrigValueString)
					tOrigValueString = "";
				if(m_DisplayManager != null)
					m_DisplayManager.SetTooltip(this, tOrigValueString);
			}
			this.Text = tValueString;
		}


		private void SetLabelValue(string data)
		{
			// Linear search of the enumeration; when no entry matches, the raw data is shown. If
			// the arrays held data ["0","1"] and labels ["Off","On"], data "1" is shown as "On".
			if (m_SDKLabelType == EnumBaseLabelType.ValueEnum
				&& m_ItemDataList != null)
			{
				for (int i = 0; i < m_ItemDataList.Length; i++)
				{
					if (m_ItemDataList[i] == data)
					{
						data = m_ItemLabelList[i];
						break;
					}
				}
			}
			m_Value = data;
			SetText();
		}


		/// <summary>
		/// Only the Disabled and Invisible modes act here; in any other mode, such as the default
		/// Readonly, Enabled and Visible are left as they are.
		/// </summary>
		private void UpdateLockStatus()
		{
			if(m_bReadonly || m_bLocked)
			{
				switch(m_ReadonlyHandlingMode)
				{
					case enumReadonlyHandlingMode.Disabled:
						this.Enabled = false;
						break;
					case enumReadonlyHandlingMode.Invisible:
						this.Visible = false;
						break;
				}
			}
			else
			{
				switch(m_ReadonlyHandlingMode)
				{
					case enumReadonlyHandlingMode.Disabled:
						this.Enabled = true;
						break;
					case enumReadonlyHandlingMode.Invisible:
						this.Visible = true;
						break;
				}
			}			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BaseLabel"/> class.
		/// </summary>
		public BaseLabel()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			m_DefForeColor = ForeColor;
			m_SdkIdList = new ArrayList();
			// Routes standard attribute callbacks to OnObserverUpdate and label-module callbacks
			// to OnLabelObserverUpdate.
			m_ObserverCallbackHelper = new ObserverCallbackHelper(OnObserverUpdate, OnLabelObserverUpdate);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes every observer added through AddObserver from the component manager.
				if (m_ComponentManager != null && m_SdkIdList != null)
				{
					for (int i = 0; i < m_SdkIdList.Count; ++i)
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
				}

				if(m_ObserverCallbackHelper != null)
					m_ObserverCallbackHelper.Dispose();

				if (components != null)
				{
					components.Dispose();
				}
			}
			// References are dropped whether or not disposing is true.
			m_SdkIdList = null;
            m_ItemDataList = null;
            m_ItemLabelList = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			m_ObserverCallbackHelper = null;

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// BaseLabel
			//
			UseMnemonic = false;
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			// The compacted text depends on the control width, so it is rebuilt on every resize.
			if(m_EllipsisMode != EnumEllipsisMode.None)
				SetText();
		}

		#region IBaseVariableManager members
		/// <summary>
		/// On connection status change.
		/// </summary>
		/// <param name="iStatus">The enum SDK connection state.</param>
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="componentmanager">The component manager.</param>
		/// <param name="displaymanager">The display manager.</param>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager,IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;

			if((m_UsedSDKAccessType) == enumSDKAccessType.enumSDKAccessNone)
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(Parent);

			// With no variable name no observers are registered, and the label keeps whatever Text
			// it was given.
			if (m_SDKVariable != "")
			{
				int iSdkId = 0;

				switch (m_SDKLabelType)
				{
					// Unit type observes the unit along with visibility, read-only and status; the
					// unit text goes down the same display path as a value.
					case EnumBaseLabelType.Unit:
						// OnlyLabelObserver skips the standard attribute observer; for Unit and
						// Value this leaves no observers, and for ValueEnum only the enumeration
						// observer.
						if (!m_OnlyLabelObserver)
						{
							iSdkId = SDKComponentObserverDesc.GetNextId();
							AddObserver(
								iSdkId, 
								new CWSingleObserver(
									m_UsedSDKAccessType,
									m_SDKVariable, 
									m_ObserverCallbackHelper, 
									iSdkId,
									new enumSDKStdAttributeObserver[4] {
										enumSDKStdAttributeObserver.SDKOBSERVER_UNIT,
										enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
										enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
										enumSDKStdAttributeObserver.SDKOBSERVER_STATUS}));
						}
						break;

					case EnumBaseLabelType.Value:
					case EnumBaseLabelType.ValueEnum:
						if (!m_OnlyLabelObserver)
						{
							iSdkId = SDKComponentObserverDesc.GetNextId();
							AddObserver(
								iSdkId, 
								new CWSingleObserver(
									m_UsedSDKAccessType,
									m_SDKVariable, 
									m_ObserverCallbackHelper, 
									iSdkId,
									new enumSDKStdAttributeObserver[4] {
										enumSDKStdAttributeObserver.SDKOBSERVER_VALUE,
										enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
										enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
										enumSDKStdAttributeObserver.SDKOBSERVER_STATUS}));
						}
						break;

					// Label and any other type observe the label-module text under Scope, plus
					// visibility, read-only and status unless OnlyLabelObserver is set.
					default:
						iSdkId = SDKComponentObserverDesc.GetNextId();
						AddObserver(
							iSdkId, 
							new CWLabelModuleObserver(
								m_UsedSDKAccessType,
								m_Scope,
								m_SDKVariable, 
								m_ObserverCallbackHelper, 
								iSdkId,
								new enumLabelModuleObserverType[1] {
									enumLabelModuleObserverType.LABELOBSERVER_TEXT }));

						if (!m_OnlyLabelObserver)
						{
							iSdkId = SDKComponentObserverDesc.GetNextId();
							AddObserver(
								iSdkId, 
								new CWSingleObserver(
									m_UsedSDKAccessType,
									m_SDKVariable, 
									m_ObserverCallbackHelper, 
									iSdkId,
									new enumSDKStdAttributeObserver[3] { 
										enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
										enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
										enumSDKStdAttributeObserver.SDKOBSERVER_STATUS }));
						}
						break;
				}
				// ValueEnum also observes the enumeration. Value and enumeration updates come
				// separately, so either can come first; the enumeration handler calls UpdateValue
				// to map the last value again.
				if(m_SDKLabelType == EnumBaseLabelType.ValueEnum)
				{
					iSdkId = SDKComponentObserverDesc.GetNextId();
					AddObserver(
						iSdkId, 
						new CWLabelModuleObserver(
							m_UsedSDKAccessType,
							m_Scope,
							m_SDKVariable, 
							m_ObserverCallbackHelper, 
							iSdkId,
							new enumLabelModuleObserverType[1] {
																   enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION }));
				}
			}
		}


		/// <summary>
		/// Lock display.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			UpdateLockStatus();
		}

		/// <summary>
		/// Unlock display.
		/// </summary>
		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			UpdateLockStatus();
		}

		/// <summary>
		/// Do on update.
		/// </summary>
		/// <param name="iVariable">I variable.</param>
		/// <param name="enObserver">The enum observer.</param>
		/// <param name="newValue">The new value.</param>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
				case enumSDKStdAttributeObserver.SDKOBSERVER_UNIT:
				case enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
					// Value, unit and label text all replace the displayed object and share one
					// formatting path.
					m_ObjectValue = newValue;
					UpdateValue();
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					// SDK visibility is followed only when UseValidity is true.
					if (m_UseValidity)
						Visible = Convert.ToBoolean(newValue);
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					// Read-only updates are ignored unless UseHandling is true; the value is
					// compared as an int with SDK_ACCESS_READONLY.
					if (m_UseHandling)
					{
						if ((int)newValue == (int)enumSDKAccessHandling.SDK_ACCESS_READONLY)
						{
							m_bReadonly = true;
							UpdateLockStatus();
						}
						else
						{
							m_bReadonly = false;
							UpdateLockStatus();
						}
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					// With ShowToBeWrittenState the label turns CCOLOR_TOBEWRITTEN while the
					// status is to-be-written, and any other status restores the default color.
					if (m_ShowToBeWrittenState)
					{
						if ((enumSDKObserverStatusType)newValue == enumSDKObserverStatusType.eSDKObsStatusToBeWritten)
							ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
						else
							ForeColor = m_DefForeColor;
					}
					break;
			}
		}

		/// <summary>
		/// Called when [observer update].
		/// </summary>
		/// <param name="iVariable">I variable.</param>
		/// <param name="enObserver">The enum observer.</param>
		/// <param name="newValue">The new value.</param>
		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Updates after disposal are dropped; from another thread the call is queued to the UI
			// thread with BeginInvoke and runs asynchronously.
			if (!IsDisposed)
			{
				if (InvokeRequired)
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[3] { iVariable, enObserver, newValue });
				else
					DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		/// <summary>
		/// Do on update label module.
		/// </summary>
		/// <param name="iVariable">I variable.</param>
		/// <param name="enObserver">The enum observer.</param>
		/// <param name="newValue">The new value.</param>
		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumLabelModuleObserverType.LABELOBSERVER_TEXT:
					// Label-module text is passed on as an SDKOBSERVER_LABEL update so it shares
					// the value display path.
					DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKOBSERVER_LABEL, newValue);
					break;

				case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
					{
						// Two passes over the "|"-separated list: the first counts entries to size
						// both arrays, and the second fills them, splitting each entry at "=" into
						// data and label.
						int iCount = 0;
						string tStringTmp;
						tStringTmp = (string)newValue;
						while (tStringTmp != "")
						{
							iCount++;
							CToolFunctions.NextString(ref tStringTmp, "|");
						}
						m_ItemLabelList = new String [iCount];
						m_ItemDataList = new String [iCount];

						iCount = 0;
						tStringTmp = (string)newValue;
						while (tStringTmp != "")
						{
							string tmp;
							tmp = CToolFunctions.NextString(ref tStringTmp, "|");
							m_ItemDataList[iCount] = CToolFunctions.NextString(ref tmp, "=");
							m_ItemLabelList[iCount] = tmp;
							iCount++;
						}
						// Re-renders the current value with the new mapping.
						UpdateValue();
					}
					break;

				default:
					break;
			}

		}

		/// <summary>
		/// Called when [label observer update].
		/// </summary>
		/// <param name="iVariable">I variable.</param>
		/// <param name="enObserver">The enum observer.</param>
		/// <param name="newValue">The new value.</param>
		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
					BeginInvoke(new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule), new object[3] { iVariable, enObserver, newValue });
				else
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}


		#endregion



		#region IBaseVariable members

		[DefaultValue (false)]
		public bool UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}

		[DefaultValue (enumHandling.ReadWrite)]
		enumHandling IBaseVariable.Handling
		{
			// Handling is always ReadWrite and the setter ignores assignments.
			get { return enumHandling.ReadWrite; }
			set {}
		}

		/// <summary>
		/// Handlers are not stored, so subscribers are never called.
		/// </summary>
		event DelegateOnChanged IBaseVariable.OnChanged
		{
			add {;}
			remove {;}
		}

		public bool ValidateVariable()
		{
			return false;
		}

		[DefaultValue ("")]
		public string VariableName
		{
			get { return m_SDKVariable;	}
			set	{ m_SDKVariable = value; }
		}

		[DefaultValue (enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			get	{ return m_SDKAccessType; }
			// Also resets the access type used for observers, so a container fallback chosen in an
			// earlier InitializeControl is replaced.
			set	
			{ 
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}


		
		[DefaultValue (false)]
		public bool ShowToBeWrittenState
		{
			get	{ return m_ShowToBeWrittenState; }
			set	{ m_ShowToBeWrittenState = value; }
		}

		[DefaultValue (enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			// LabelUsage and WriteValueMode return fixed values, and their setters ignore
			// assignments.
			get { return enumSDKLabelUsage.Text; }
			set {}
		}

		[DefaultValue (enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.AutoWrite; }
			set {}
		}

		public bool WriteValue()
		{
			return true;
		}

		[DefaultValue (true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		public bool GetValue(ref object value)
		{
			// Returns the mapped display text without supplement or ellipsis.
			value = m_Value;
			return true;
		}

		public bool SetValue(object value)
		{
			// Sets only the displayed text, with enum mapping applied; nothing is written to the
			// SDK.
			SetLabelValue(value.ToString());
			return true;
		}

		[DefaultValue (enumReadonlyHandlingMode.Readonly)]
		public enumReadonlyHandlingMode ReadonlyHandlingMode
		{
			get { return m_ReadonlyHandlingMode; }
			set 
			{
				m_ReadonlyHandlingMode = value;
				// Applies the new mode at once to the current locked or read-only state.
				UpdateLockStatus();
			}
		}

		[DefaultValue ("")]
		public string LabelFormat
		{
			get { return this.m_LabelFormat; }
			set
			{
				// Re-formats only on a real change of the format string.
				if(m_LabelFormat != value)
				{
					m_LabelFormat = value;
					UpdateValue();
				}
			}
		}
		#endregion

        /// <summary>
        /// Delegate types used by BeginInvoke to queue the update handlers onto the UI thread.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
        private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
	}
}
