/*
 * Binds a NumericUpDown to an integer SDK variable and, optionally, to a validation variable.
 * InitializeControl registers SDK observers whose callbacks pass through ObserverCallbackHelper to
 * OnObserverUpdate, which moves them to the UI thread for DoOnUpdate. m_Value holds the last value
 * taken from the SDK or written; OnTextChanged detects user edits against it and flags them in
 * m_Changed. On click, focus loss or Enter, ValidateAndWriteValue then writes, keeps or discards
 * the edit according to the write value mode, while m_ChangeBlocked hides programmatic Value
 * changes from this tracking. A validation round trip writes a "VALIDATE:" request to the
 * validation variable and applies the "UPDATE:" answer that arrives on its observer.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using CodeWrights.WinForms.Controls;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.General;
// !!! please do never change the namespaces, as the XML-Files would
// have to be changed also. The filenames could be changed.
//
namespace SELBERO.BaseUI.GenericControl
{
	[ComVisible(false)]
	public class BaseNumericUpDown : NumericUpDown, IBaseVariableManager, IBaseVariable, ISupportInitialize
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// DoOnUpdate compares a callback's iVariable with these ids to tell the value variable
		/// from the validation variable.
		/// </summary>
		private int m_ValidateVariableId;
		private int m_SDKVariableId;
		private string[] m_AdditionalValidateVariables = null;
		private string	m_SDKValidateVariable = "";
		private string	m_SDKVariable = "";
		private CWGenericSDKModule.IXPComponentManager	m_ComponentManager = null;
		private IBaseDisplayManager			m_DisplayManager;
		private enumSDKAccessType	m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType	m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private IBaseVariableWriter	m_VariableWriter = null;
		private string		m_Scope			= "GLOBAL";

		private bool		m_Changed		= false;
		private bool		m_Validate		= false;
		private enumWriteValueMode m_WriteValueMode		= enumWriteValueMode.UseContainerSetting;
		/// <summary>
		/// Starts true so that Value changes during construction and designer setup are not taken
		/// as edits; EndInit, SetValue or an SDK value update that changes the value clears it.
		/// </summary>
		private bool		m_ChangeBlocked	= true;
		private bool		m_bReadOnly		= false;
		private bool		m_bLocked		= false;
		private Color		m_DefBackColor;
		private Color		m_ReadonlyBackColor = Color.Empty;
		private bool		m_DefTabStop;
		private Color		m_DefForeColor;
		/// <summary>
		/// Holds the last value set by the SDK, by SetValue or by a write. An edit is a displayed
		/// Value that differs from it, and discarding restores it.
		/// </summary>
		private int			m_Value;

		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		private DelegateOnChanged		m_OnChangedEvent;
		private bool m_UseValidity = true;
		private bool m_UseHandling = true;
		private bool m_ShowToBeWrittenState = true;

		public BaseNumericUpDown()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			m_DefForeColor = this.ForeColor;
			m_DefBackColor = this.BackColor;
			m_DefTabStop = this.TabStop;
			m_SdkIdList = new ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(this.OnObserverUpdate);
			m_Value = (int)this.Value;
		}

		protected override void Dispose( bool disposing )
		{
			int	i;

			if( disposing )
			{
				// when not all data are committed yet .. write it in the case the
				// current container access type is writable
				if (m_VariableWriter != null && ControlWriteValueMode == enumWriteValueMode.AutoWrite)
				{
					WriteValue();
				}
				// unregister variables
				if (m_ComponentManager != null && m_SdkIdList != null)
				{
					for (i = 0; i < m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}
				// we have to cleanup our observercallback because this
				// dispose method is called from the FDT gui container
				// in case a new configuration will be loaded
				// second reason: stop keeping references active
				if (m_ObserverCallbackHelper != null)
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

		#region Designer-generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region IBaseVariableManager implementation
		void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}
		void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			// Only the first call takes effect. Parent must already be set, because the writer and
			// the container access type are looked up from it.
			if (m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;
				m_VariableWriter = BaseControl.GetVariableWriter(this.Parent);
				if (m_UsedSDKAccessType == enumSDKAccessType.enumSDKAccessNone)
				{
					// use the container access type if it has not explicitly set for the control
					m_UsedSDKAccessType = BaseControl.GetContainerAccessType(this.Parent);
				}
				if (m_SDKVariable != "")
				{
					m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
					// The value observer also reports read-only state, visibility and status; the
					// validation observer reports only its value, which carries the "UPDATE:"
					// answers.
					this.AddObserver(m_SDKVariableId,  new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, m_SDKVariableId,
						new enumSDKStdAttributeObserver[]{	enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, 
															 enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
															 enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
															 enumSDKStdAttributeObserver.SDKOBSERVER_STATUS							}));
				}
				if (m_SDKValidateVariable != "")
				{
					m_ValidateVariableId = SDKComponentObserverDesc.GetNextId();
					this.AddObserver(m_ValidateVariableId,  new CWSingleObserver(m_UsedSDKAccessType, m_SDKValidateVariable, m_ObserverCallbackHelper, m_ValidateVariableId,
						new enumSDKStdAttributeObserver[]{	enumSDKStdAttributeObserver.SDKOBSERVER_VALUE		}));
				}
			}
		}

		void SELBERO.BaseUI.IBaseVariableManager.Lock()
		{
			// Locking does not disable the control: OnKeyDown, UpButton and DownButton refuse
			// input, and updateLockStatus changes the colour and TabStop.
			m_bLocked = true;
			updateLockStatus();
		}

		void SELBERO.BaseUI.IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			updateLockStatus();
		}
		#endregion

		#region user visible properties
		[DefaultValue(true)]
		public bool UseHandling
		{
			set
			{
				m_UseHandling = value;
			}
			get
			{
				return m_UseHandling;
			}
		}

		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			set 
			{ 
				if (value == enumHandling.ReadOnly)
				{
					m_bReadOnly = true;
				}
				else
				{
					m_bReadOnly = false;
				}
				updateLockStatus();
			}
			get
			{
                return m_bReadOnly ? enumHandling.ReadOnly : enumHandling.ReadWrite;
			}
		}
		#endregion

		#region user visible events
		/// <summary>
		/// Subscribers are added and removed under a lock on the control; SetChanged raises the
		/// event.
		/// </summary>
		event DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
		{
			add
			{
				lock (this)
				{
					m_OnChangedEvent += value;
				}
			}
			remove
			{
				lock (this)
				{
					m_OnChangedEvent -= value;
				}
			}
		}
		#endregion

		#region user visible methods
		/// <summary>
		/// Builds a request such as "VALIDATE:Speed=12|Gain=3" from the displayed text and from
		/// each additional variable the display manager can read, then writes it to the validation
		/// variable. Returns true whenever a validation variable is named, whatever the write
		/// returns. It uses the display manager and the writer, so InitializeControl must have
		/// supplied both.
		/// </summary>
		public bool ValidateVariable()
		{
			bool	bRetVal= false;

			if (m_SDKValidateVariable != "")
			{
				string	strValue = "VALIDATE:" + m_SDKVariable + "=" + this.Text;
				if (m_AdditionalValidateVariables != null)
				{
					object oValue = null;
					for (int i=0; i<m_AdditionalValidateVariables.Length; i++)
					{
						if (m_DisplayManager.GetCurrentValue(m_AdditionalValidateVariables[i], ref oValue))
						{
							strValue += "|" + m_AdditionalValidateVariables[i] + "=" + oValue.ToString();
						}
					}
				}
				m_VariableWriter.WriteVariable(m_UsedSDKAccessType, m_DisplayManager.WriteMenuName, m_SDKValidateVariable, strValue);
				bRetVal = true;
			}
			return bRetVal;
		}

		#region sdk interface properties
		[DefaultValue("")]
		public string VariableName
		{
			set	{	m_SDKVariable = value;	}
			get { return m_SDKVariable; }
		}
		[DefaultValue(enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			set { m_SDKAccessType = value; m_UsedSDKAccessType = value; }
			get { return m_SDKAccessType; }
		}
		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			set	{	m_ShowToBeWrittenState = value;	}
			get { return m_ShowToBeWrittenState; }
		}
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			set	{	}
			get { return enumSDKLabelUsage.Text; }
		}

		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			set { m_WriteValueMode = value; }
			get { return m_WriteValueMode; }
		}
		#endregion

		/// <summary>
		/// Copies the displayed Value into m_Value before writing, so m_Value holds it whatever the
		/// write returns, removes the bold edit marker and raises OnChanged(false). With nothing
		/// pending or no writer, it returns true.
		/// </summary>
		public bool WriteValue()
		{
			bool bRetVal = false;

			if (m_Changed && m_VariableWriter != null)
			{
				m_Value = (int)this.Value;
				bRetVal = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, (m_DisplayManager != null ? m_DisplayManager.WriteMenuName : ""), m_SDKVariable, m_Value);
				this.Font = new Font(this.Font, FontStyle.Regular);
				SetChanged(false);
			}
			else
			{
				bRetVal = true;
			}
			return bRetVal;
		}
		[DefaultValue(true)]
		public bool UseValidity
		{
			set {	m_UseValidity = value;	}
			get { return m_UseValidity;		}
		}

		/// <summary>
		/// Under AutoWrite nothing is discarded, because edits are written there. Otherwise the
		/// display returns to m_Value and the pending validation request is cancelled. Returns true
		/// only when an edit was dropped.
		/// </summary>
		public bool DiscardUnsavedChanges()
		{
			bool bRetVal = false;

			if (ControlWriteValueMode != enumWriteValueMode.AutoWrite && m_Changed)
			{
				// change it to the last active value
				this.Value = m_Value;
				this.Font = new Font(this.Font, FontStyle.Regular);
				SetChanged(false);
				m_Validate = false;
				bRetVal = true;
			}
			return bRetVal;
		}

		public bool GetValue(ref object value)
		{
			bool	bRetVal = false;

			// Only a caller passing a boxed int gets the confirmed m_Value, not the edited one.
			// Any other input returns false and leaves value unchanged.
			if (value is int)
			{
				value = m_Value;
				bRetVal = true;
			}
			return bRetVal;
		}

		public bool SetValue(object value)
		{
			// Clamps to Minimum..Maximum, then the int cast truncates: with a range of 0..100, 150
			// becomes 100 and 2.7 becomes 2. A value Convert.ToDecimal cannot read throws.
			m_Value = (int)Math.Min(Math.Max(Convert.ToDecimal(value), this.Minimum), this.Maximum);
			m_ChangeBlocked = true;
			this.Value = m_Value;
			m_ChangeBlocked = false;
			return true;
		}
		#endregion

		#region internal methods
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			int i = 0;

			if (iVariable == m_SDKVariableId)
			{
				switch (enObserver)
				{
					case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
						// An unreadable value becomes 0 and is then clamped; with a range of
						// 0..10, an update of 15 shows 10.
						try
						{
							i = Convert.ToInt32(newValue);
						}
						catch
						{
							i = 0;
						}
						if (i < this.Minimum)
						{
							i = (int)this.Minimum;
						}
						else if (i > this.Maximum)
						{
							i = (int)this.Maximum;
						}
						if (i != m_Value)
						{
							// A new SDK value first drops a pending user edit (except under
							// AutoWrite), then replaces the display without counting as an edit.
							this.DiscardUnsavedChanges();
							m_ChangeBlocked = true;
							m_Value = i;
							this.Value = i;
							m_ChangeBlocked = false;
						}
						break;
					case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
						if (m_UseHandling)
						{
							// The unboxing cast needs newValue to be a boxed int.
							if ((int)newValue == 1) // RO
							{
								m_bReadOnly = true;
							}
							else
							{
								m_bReadOnly = false;
							}
							updateLockStatus();
						}
						break;
					case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
						if (m_UseValidity)
						{
							this.Visible = Convert.ToBoolean(newValue);
						}
						break;
					case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
						// The cast needs newValue to be a boxed int or enumSDKObserverStatusType.
						if (m_ShowToBeWrittenState && (enumSDKObserverStatusType	)newValue == enumSDKObserverStatusType.eSDKObsStatusToBeWritten)
						{
							this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
						}
						else
						{
							this.ForeColor = m_DefForeColor;
						}
						break;
				}
			}
			else if (iVariable == m_ValidateVariableId)
			{
				string strText = newValue.ToString();

				// Only an answer of the form "UPDATE:<this variable>=<value>", such as
				// "UPDATE:Speed=42", is applied; other texts on this observer are ignored.
				if (CToolFunctions.NextString(ref strText, ":") == "UPDATE" && CToolFunctions.NextString(ref strText, "=") == this.m_SDKVariable)
				{
					m_ChangeBlocked = true;
					// ToInt turns unreadable text into 0, and the answer is shown without counting
					// as an edit.
					m_Value = CToolFunctions.ToInt(strText);
					this.Value = m_Value;
					m_ChangeBlocked = false;

					switch (ControlWriteValueMode)
					{
						case enumWriteValueMode.AutoWrite:
							// m_Changed is set directly so that WriteValue's guard passes, and
							// only OnChanged(false) is raised. Under ExplicitTrigger the answer is
							// only shown; it equals m_Value, so nothing is pending.
							m_Changed = true;
							WriteValue();
							break;
						case enumWriteValueMode.ExplicitTrigger:
							break;
						case enumWriteValueMode.EnterKeyTrigger:
							m_Changed = true;
							WriteValue();
							break;
					}
				}
			}
		}

		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// SDK callbacks may arrive on another thread, so BeginInvoke queues DoOnUpdate on the
			// UI thread without waiting; a disposed control drops the update.
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		[DefaultValue("GLOBAL")]
		public string Scope
		{
			set { m_Scope = value; }
			get { return m_Scope; }
		}

		[DefaultValue(typeof(Color), "Empty")]
		public Color ReadOnlyBackColor
		{
			set { m_ReadonlyBackColor = value; }
			get { return m_ReadonlyBackColor; }
		}

		[DefaultValue("")]
		public string ValidationVariableName
		{
			set	{	m_SDKValidateVariable = value;	}
			get { return m_SDKValidateVariable; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// After a click, a value that differs from m_Value counts as an edit: AutoWrite writes
			// it, EnterKeyTrigger discards it and ExplicitTrigger keeps it pending.
			if (m_Value != (int)this.Value)
			{
				m_Changed = true;
				ValidateAndWriteValue(false);
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			// Focus loss applies the same rule, so an EnterKeyTrigger edit not confirmed with
			// Enter is dropped here.
			if (m_Value != (int)this.Value)
			{
				m_Changed = true;
				ValidateAndWriteValue(false);
			}
			base.OnLostFocus (e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!m_ChangeBlocked)
			{
				// The first edit marks the control as changed and shows it: a key-enter tooltip
				// under EnterKeyTrigger, a bold font otherwise. Editing back to m_Value discards
				// the change, and every edit arms a validation request for the next write attempt.
				if (m_Changed == false)
				{
					SetChanged(true);
					// for key enter trigger mode give the user some
					// optical feedback with a tooltip
					if (ControlWriteValueMode == enumWriteValueMode.EnterKeyTrigger)
					{
						if (m_DisplayManager != null && m_DisplayManager.ToolTipManager != null)
						{
							m_DisplayManager.ToolTipManager.SetStaticToolTip(this, 
								new ToolTipInfo(m_DisplayManager.KeyEnterTooltip), ToolTipStaticPosition.RelativeControlBottomRight);
						}
					}
					else
					{
						this.Font = new Font(this.Font, FontStyle.Bold);
					}
				}
				else if (m_Value == this.Value)
				{
					DiscardUnsavedChanges();
				}
				m_Validate = true;
			}

			base.OnTextChanged (e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Enter (13) sends the validation request and writes, and is marked handled under
			// AutoWrite and EnterKeyTrigger; Escape (27) cancels the edit only under
			// EnterKeyTrigger.
			switch (e.KeyChar)
			{
				case (char)13:
					ValidateAndWriteValue(true);
					switch (ControlWriteValueMode)
					{
						case enumWriteValueMode.AutoWrite:
						case enumWriteValueMode.EnterKeyTrigger:
							e.Handled = true;
							break;
					}
					break;
				case (char)27:
					// this one is for canceling the input with the escape key
					// when no user-click or loosing focus occurs
					if (ControlWriteValueMode == enumWriteValueMode.EnterKeyTrigger)
					{
						DiscardUnsavedChanges();
						e.Handled = true;
					}
					break;
			}
			base.OnKeyPress (e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// While read-only or locked, typed keys are suppressed and the arrow buttons do
			// nothing, but the control stays enabled.
			if (m_bReadOnly || m_bLocked)
			{
				e.SuppressKeyPress = true;
			}
			base.OnKeyDown (e);
		}

		public override void UpButton()
		{
			if (!m_bReadOnly && !m_bLocked)
			{
				base.UpButton();
			}
		}

		public override void DownButton()
		{
			if (!m_bReadOnly && !m_bLocked)
			{
				base.DownButton();
			}
		}

		private void ValidateAndWriteValue(bool enterkeyflag)
		{
			enumWriteValueMode	writemode = ControlWriteValueMode;

			// A validation request goes out only after an edit and only with a writer; under
			// EnterKeyTrigger it goes out only on Enter. It is sent before the value write below.
			if (m_Validate && m_VariableWriter != null && (writemode != enumWriteValueMode.EnterKeyTrigger || (writemode == enumWriteValueMode.EnterKeyTrigger && enterkeyflag != false)))
			{
				m_Validate = false;
				ValidateVariable();
			}
			switch (writemode)
			{
				case enumWriteValueMode.AutoWrite:
					this.WriteValue();
					break;
				case enumWriteValueMode.EnterKeyTrigger:
					if (enterkeyflag)
					{
						this.WriteValue();
					}
					else
					{
						this.DiscardUnsavedChanges();
					}
					break;
				case enumWriteValueMode.ExplicitTrigger:
					break;
			}
		}

		private void AddObserver(int id, IXPComponent comp)
		{
			// The observer's key is its id as text, kept in m_SdkIdList so that Dispose can remove
			// it from the component manager.
			string strName = id.ToString();
			m_SdkIdList.Add(strName);
			m_ComponentManager.AddComponent(strName, comp);
		}

		private void SetChanged(bool changed)
		{
			// OnChanged and the writer are notified only on a real transition, so repeated
			// SetChanged(true) calls notify once.
			if (m_Changed != changed)
			{
				m_Changed = changed;
				// give the top user a chance to control the state of his
				// write/discard buttons
				if (m_OnChangedEvent != null)
				{
					m_OnChangedEvent(this, m_Changed);
				}
				if (m_VariableWriter != null)
				{
					m_VariableWriter.OnChanged(this, m_Changed);
				}
			}
		}

		private enumWriteValueMode ControlWriteValueMode
		{
			get
			{
				enumWriteValueMode writemode = m_WriteValueMode;

				// UseContainerSetting takes the display manager's default mode, or AutoWrite
				// before InitializeControl has supplied a display manager.
				if (m_WriteValueMode == enumWriteValueMode.UseContainerSetting)
				{
					if (m_DisplayManager != null)
					{
						writemode = m_DisplayManager.DefaultWriteValueMode;
					}
					else
					{
						writemode = enumWriteValueMode.AutoWrite;
					}
				}
				return writemode;
			}
		}

		private void updateLockStatus()
		{
			if (m_bReadOnly || m_bLocked)
			{
				// Read-only or locked uses ReadOnlyBackColor, or the parent's colour when it is
				// Color.Empty (without a parent the colour stays), and removes the control from
				// the tab order. Otherwise the colours and TabStop captured in the constructor
				// come back.
				if (m_ReadonlyBackColor == Color.Empty)
					this.BackColor = (this.Parent != null) ? this.Parent.BackColor : this.BackColor;
				else
					this.BackColor = m_ReadonlyBackColor;
				this.TabStop = false;
			}
			else
			{
				this.BackColor = m_DefBackColor;
				this.TabStop = m_DefTabStop;
			}
		}
		#endregion

		public void SetAdditionalValidationVariables(string[] variables)
		{
			// ValidateVariable appends the current value of each named variable to the request as
			// "|name=value"; null means none.
			m_AdditionalValidateVariables = variables;
		}

		void ISupportInitialize.BeginInit()
		{
			// While the designer sets properties, Value changes are not edits; EndInit then takes
			// the designed Value as m_Value and turns tracking on.
			m_ChangeBlocked = true;
			this.BeginInit();
		}
		void ISupportInitialize.EndInit()
		{
			this.EndInit();
			m_Value = (int)this.Value;
			m_ChangeBlocked = false;
		}
	}
}
