using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGenericSDKModule;
using SDKTYPELIBLib;

using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.General;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// A combo box connected to an enumerated SDK variable: its entries are the items of the variable's
	/// item list ("value=text|...") from the label module, the entry of the variable's value is selected,
	/// and a selection by the user is written with the write value mode of the container.
	/// </summary>
	[ComVisible(false)]
	public class BaseComboBox : System.Windows.Forms.ComboBox, IBaseVariableManager, IBaseVariable
	{
		#region Private members
		private System.ComponentModel.Container components = null;

		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;

		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;

		private enumWriteValueMode m_WriteValueMode = enumWriteValueMode.UseContainerSetting;
		private enumSDKShowEnumItems m_ShowEnumItems = enumSDKShowEnumItems.ValidItems;

		private Color m_ReadonlyBackColor = Color.Empty;
		private Color m_DefBackColor;
		private Color m_DefForeColor;

		private bool m_UseValidity = true;
		private bool m_UseHandling = true;
		private bool m_ShowToBeWrittenState = true;
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		private bool m_Changed = false;
		private bool m_ChangeBlocked = false;

		// the variable's value as the SDK reports it, and the item values and texts of its item list
		private string m_Value = "";
		private string[] m_ItemDataList = new string[0];
		private string[] m_ItemLabelList = new string[0];

		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		#endregion

		#region Events
		/// <summary>
		/// Raised when the user selects another value (true) and when it is written or discarded (false).
		/// </summary>
		public event DelegateOnChanged OnChanged = null;
		#endregion

		#region Constructor/destructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public BaseComboBox()
		{
			InitializeComponent();

			m_DefBackColor = this.BackColor;
			m_DefForeColor = this.ForeColor;

			m_SdkIdList = new ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate), new OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_ComponentManager != null && m_SdkIdList != null)
				{
					for (int i = 0; i < m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}
				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}
				if (components != null)
				{
					components.Dispose();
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region IBaseVariableManager members
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}

		/// <summary>
		/// Registers the observers of the variable's value and attributes and of its item list.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = BaseControl.GetVariableWriter(Parent);
			if (m_UsedSDKAccessType == enumSDKAccessType.enumSDKAccessNone)
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(Parent);
			}

			if (m_SDKVariable != "")
			{
				int id = SDKComponentObserverDesc.GetNextId();
				AddObserver(id, new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, id,
					enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
					enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS));

				id = SDKComponentObserverDesc.GetNextId();
				AddObserver(id, new CWLabelModuleObserver(m_UsedSDKAccessType, "GLOBAL", m_SDKVariable, m_ObserverCallbackHelper, id,
					enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION));
			}
		}

		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			UpdateLockStatus();
		}

		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			UpdateLockStatus();
		}
		#endregion

		#region Observer callbacks
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
				{
					string value = Convert.ToString(newValue, CultureInfo.InvariantCulture);
					if (value != m_Value)
					{
						m_Value = value;
						DiscardUnsavedChanges();
						SelectValue();
					}
					break;
				}

				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					if (m_UseHandling)
					{
						m_bReadonly = CToolFunctions.ToInt(newValue) == (int)enumSDKAccessHandling.SDK_ACCESS_READONLY;
						UpdateLockStatus();
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					if (m_UseValidity)
					{
						Visible = Convert.ToBoolean(newValue);
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					if (m_ShowToBeWrittenState && CToolFunctions.ToInt(newValue) == (int)enumSDKObserverStatusType.eSDKObsStatusToBeWritten)
					{
						ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
					}
					else
					{
						ForeColor = m_DefForeColor;
					}
					break;
			}
		}

		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (enObserver == enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION)
			{
				ArrayList data = new ArrayList();
				ArrayList labels = new ArrayList();
				string list = Convert.ToString(newValue);
				while (list != "")
				{
					string item = CToolFunctions.NextString(ref list, "|");
					data.Add(CToolFunctions.NextString(ref item, "="));
					labels.Add(item);
				}
				m_ItemDataList = (string[])data.ToArray(typeof(string));
				m_ItemLabelList = (string[])labels.ToArray(typeof(string));
				UpdateItems();
			}
		}

		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				else
					DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
					BeginInvoke(new DoOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule), new object[] { iVariable, enObserver, newValue });
				else
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the name of the variable this control is connected to.
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}

		/// <summary>
		/// Gets or sets the access type to the SDK.
		/// </summary>
		[DefaultValue(enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set
			{
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}

		/// <summary>
		/// Gets or sets which entries are shown: None shows the item values, the other settings the item texts.
		/// </summary>
		[DefaultValue(enumSDKShowEnumItems.ValidItems)]
		public enumSDKShowEnumItems ShowEnumItems
		{
			get { return m_ShowEnumItems; }
			set
			{
				m_ShowEnumItems = value;
				UpdateItems();
			}
		}

		/// <summary>
		/// Gets or sets the background colour while the variable is read-only (Color.Empty: the parent's colour).
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		public Color ReadOnlyBackColor
		{
			get { return m_ReadonlyBackColor; }
			set { m_ReadonlyBackColor = value; }
		}

		/// <summary>
		/// Gets or sets the write value mode; UseContainerSetting takes the container's default mode.
		/// </summary>
		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get { return m_WriteValueMode; }
			set { m_WriteValueMode = value; }
		}

		/// <summary>
		/// Gets or sets whether a value to be written is shown in the to-be-written colour.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get { return m_ShowToBeWrittenState; }
			set { m_ShowToBeWrittenState = value; }
		}

		/// <summary>
		/// Not supported here; always enumSDKLabelUsage.Text.
		/// </summary>
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get { return enumSDKLabelUsage.Text; }
			set { }
		}

		/// <summary>
		/// Gets or sets whether the control is hidden while the variable is not valid.
		/// </summary>
		[DefaultValue(true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		/// <summary>
		/// Gets or sets whether the control follows the handling (read-only) of the variable.
		/// </summary>
		[DefaultValue(true)]
		public bool UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}

		/// <summary>
		/// Gets or sets the read/write handling of the control.
		/// </summary>
		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			get { return m_bReadonly ? enumHandling.ReadOnly : enumHandling.ReadWrite; }
			set
			{
				m_bReadonly = value == enumHandling.ReadOnly;
				UpdateLockStatus();
			}
		}
		#endregion

		#region IBaseVariable methods
		/// <summary>
		/// Writes the selected value if the user changed it.
		/// </summary>
		/// <returns>False if the write failed.</returns>
		public bool WriteValue()
		{
			bool bOk = true;
			if (m_Changed && m_VariableWriter != null && SelectedIndex >= 0)
			{
				bOk = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, (m_DisplayManager != null ? m_DisplayManager.WriteMenuName : ""), m_SDKVariable, m_ItemDataList[SelectedIndex]);
				SetChanged(false);
				// an accepted value came back through the observer; a refused one is deselected again
				SelectValue();
			}
			return bOk;
		}

		/// <summary>
		/// Selects the variable's value again if the user changed the selection.
		/// </summary>
		/// <returns>True if a change was discarded.</returns>
		public bool DiscardUnsavedChanges()
		{
			bool bOk = false;
			if (m_Changed)
			{
				SelectValue();
				SetChanged(false);
				bOk = true;
			}
			return bOk;
		}

		/// <summary>
		/// Returns the value of the selected entry.
		/// </summary>
		public bool GetValue(ref object value)
		{
			value = (SelectedIndex >= 0) ? m_ItemDataList[SelectedIndex] : m_Value;
			return true;
		}

		/// <summary>
		/// Selects the entry of a value.
		/// </summary>
		public bool SetValue(object value)
		{
			m_Value = Convert.ToString(value, CultureInfo.InvariantCulture);
			SelectValue();
			return true;
		}

		/// <summary>
		/// No validation for a selection.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// A selection by the user is a change, written at once unless the write mode waits for an explicit trigger.
		/// </summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (!m_ChangeBlocked && SelectedIndex >= 0)
			{
				SetChanged(m_ItemDataList[SelectedIndex] != m_Value);
				if (m_Changed && ControlWriteValueMode != enumWriteValueMode.ExplicitTrigger)
				{
					WriteValue();
				}
			}
			base.OnSelectedIndexChanged(e);
		}

		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged(e);
			UpdateLockStatus();
		}
		#endregion

		#region Private functions
		/// <summary>
		/// The write value mode to use.
		/// </summary>
		private enumWriteValueMode ControlWriteValueMode
		{
			get
			{
				if (m_WriteValueMode != enumWriteValueMode.UseContainerSetting)
					return m_WriteValueMode;
				return (m_DisplayManager != null) ? m_DisplayManager.DefaultWriteValueMode : enumWriteValueMode.AutoWrite;
			}
		}

		private void AddObserver(int id, IXPComponent comp)
		{
			string key = id.ToString();
			m_SdkIdList.Add(key);
			m_ComponentManager.AddComponent(key, comp);
		}

		private void SetChanged(bool changed)
		{
			if (m_Changed != changed)
			{
				m_Changed = changed;
				if (OnChanged != null)
				{
					OnChanged(this, m_Changed);
				}
				if (m_VariableWriter != null)
				{
					m_VariableWriter.OnChanged(this, m_Changed);
				}
			}
		}

		/// <summary>
		/// Fills the entries from the item list.
		/// </summary>
		private void UpdateItems()
		{
			m_ChangeBlocked = true;
			BeginUpdate();
			Items.Clear();
			Items.AddRange(m_ShowEnumItems == enumSDKShowEnumItems.None ? m_ItemDataList : m_ItemLabelList);
			EndUpdate();
			m_ChangeBlocked = false;
			SelectValue();
		}

		/// <summary>
		/// Selects the entry of the variable's value (none if the list doesn't have it).
		/// </summary>
		private void SelectValue()
		{
			m_ChangeBlocked = true;
			SelectedIndex = Array.IndexOf(m_ItemDataList, m_Value);
			m_ChangeBlocked = false;
		}

		/// <summary>
		/// Read-only or locked: disabled with the read-only background colour.
		/// </summary>
		private void UpdateLockStatus()
		{
			if (m_bReadonly || m_bLocked)
			{
				Enabled = false;
				if (m_ReadonlyBackColor != Color.Empty)
					BackColor = m_ReadonlyBackColor;
				else if (Parent != null)
					BackColor = Parent.BackColor;
			}
			else
			{
				Enabled = true;
				BackColor = m_DefBackColor;
			}
		}
		#endregion
	}
}
