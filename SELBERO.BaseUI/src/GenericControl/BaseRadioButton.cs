/*
 * Binds a RadioButton to one SDK variable: the button is checked when the variable's value equals
 * CheckValue, and a user check marks it changed (bold) and writes CheckValue through the
 * container's variable writer, either at once (AutoWrite) or on a later WriteValue call.
 * InitializeControl must run first; it stores the component manager, display manager and writer
 * and registers observers. Their callbacks come in through ObserverCallbackHelper, are moved to
 * the UI thread by OnObserverUpdate and OnLabelObserverUpdate, and are applied by DoOnUpdate and
 * DoOnUpdateLabelModule. Dispose writes a pending AutoWrite change and removes every registered
 * observer id.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.General;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// B-Control BaseRadioButton
	/// <para>SDK-Unabhängiger RadioButton. </para>	
	/// </summary>
	[ComVisible(false)]
	public class BaseRadioButton : System.Windows.Forms.RadioButton, IBaseVariableManager, IBaseVariable
	{
		#region Member
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// Effective access type used for observers and writes; the AccessType setter overwrites
		/// it, and InitializeControl replaces it with the container's type only when its int value
		/// is -1.
		/// </summary>
		private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKLabelUsage m_SDKLabelUsage = enumSDKLabelUsage.Text;
		private EnumBaseLabelType m_SDKLabelType = EnumBaseLabelType.Label;
		/// <summary>
		/// UseContainerSetting is resolved at run time by ControlWriteValueMode.
		/// </summary>
		private enumWriteValueMode m_WriteValueMode = enumWriteValueMode.UseContainerSetting;
		private bool m_ShowToBeWrittenState = true;
		private string m_Scope = "GLOBAL";
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;
		/// <summary>
		/// m_Changed means the user checked this button and the value has not been written or
		/// discarded yet.
		/// </summary>
		private bool m_Changed = false;
		/// <summary>
		/// Set while code assigns Checked, so OnCheckedChanged does not treat that assignment as a
		/// user edit.
		/// </summary>
		private bool m_ChangeBlocked = false;
		/// <summary>
		/// Parallel arrays filled from an enumeration label string: entry i pairs a data value with
		/// its label.
		/// </summary>
		private int[] m_ItemDataList;
		private string[] m_ItemLabelList;
		/// <summary>
		/// Captured in the constructor and restored whenever the status observer leaves the
		/// to-be-written state.
		/// </summary>
		private Color m_DefForeColor;
		private bool m_UseValidity = true;
		private bool m_UseHandling = true;
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		/// <summary>
		/// The value this button stands for: compared with the SDK value and written when the
		/// button is checked.
		/// </summary>
		int m_CheckValue = 0;
		/// <summary>
		/// Checked state last derived from the SDK value; DiscardUnsavedChanges and
		/// OnCheckedChanged compare against it.
		/// </summary>
		bool m_Value = false;
		/// <summary>
		/// Observer ids as strings, recorded by AddObserver so Dispose can remove each one from the
		/// component manager.
		/// </summary>
		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		#endregion
		#region Construction and destruction
		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		public BaseRadioButton()
		{
			// Required for designer support.
			InitializeComponent();
			m_DefForeColor = this.ForeColor;
			m_SdkIdList = new ArrayList();
			// Routes both standard attribute callbacks and label module callbacks to this
			// control's handlers.
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate), new OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// <para>Free all used IDisplayObserver-Objects. </para>	
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A pending change is written before the observers are removed, but only with a
				// writer and an effective AutoWrite mode.
				if ((m_VariableWriter != null) && (ControlWriteValueMode == enumWriteValueMode.AutoWrite))
				{
					WriteValue();
				}

				if (m_ComponentManager != null && m_SdkIdList != null)
				{
					for (int i=0; i<m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}

				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}

				if( components != null )
				{
					components.Dispose();
				}
			}

			// References are cleared whether or not disposing is true.
			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;
			m_VariableWriter = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			m_ItemDataList = null;
			m_ItemLabelList = null;
			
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
			components = new System.ComponentModel.Container();
		}
		#endregion
		#region IBaseVariableManager-Member
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
			// this control needs nothing to be done on connection status change
		}

		/// <summary>
		/// Must be called before observers can report anything; AddObserver depends on
		/// m_ComponentManager being set here.
		/// </summary>
		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			bool bSetText = true;
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = BaseControl.GetVariableWriter(this.Parent);
			// -1 is not a named member here; it makes the control take the access type from its
			// container.
			if ((int) m_UsedSDKAccessType == -1)
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(this.Parent);
			}

			if (m_SDKVariable != "") 
			{
				// Observer für Text (Value, Unit)
				int iId = 0;
				enumSDKStdAttributeObserver Attr = enumSDKStdAttributeObserver.SDKOBSERVER_VALUE;
				// Unit adds the unit attribute, which DoOnUpdate copies into Text; Value and
				// ValueEnum pass the value attribute; every other label type adds no extra text
				// attribute.
				switch (m_SDKLabelType)
				{
					case EnumBaseLabelType.Unit:
						Attr = enumSDKStdAttributeObserver.SDKOBSERVER_UNIT;
						break;
					case EnumBaseLabelType.Value:
					case EnumBaseLabelType.ValueEnum:
						Attr = enumSDKStdAttributeObserver.SDKOBSERVER_VALUE;
						break;
					default:
						bSetText = false;
						break;
				}
				// Each observer gets a fresh id from GetNextId, so several controls on one
				// variable do not collide in the component manager.
				iId = SDKComponentObserverDesc.GetNextId();
				if (bSetText)
				{
					AddObserver(iId, new CWSingleObserver(m_UsedSDKAccessType ,m_SDKVariable, m_ObserverCallbackHelper, iId
						, Attr
						, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE
						, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE
						, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY
						, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS
						));
				}
				else
				{
					AddObserver(iId, new CWSingleObserver(m_UsedSDKAccessType ,m_SDKVariable, m_ObserverCallbackHelper, iId
						, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE
						, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE
						, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY
						, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS
						));
				}

				// Observer für LabelModuleObserver
				if (m_SDKLabelType == EnumBaseLabelType.ValueEnum)
				{
					// ValueEnum also needs the enumeration list, so DoOnUpdateLabelModule can pick
					// the label that belongs to CheckValue.
					iId = SDKComponentObserverDesc.GetNextId();
					AddObserver(iId, new CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, iId
						, enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION
						));
				}
				else if (m_SDKLabelType == EnumBaseLabelType.Label)
				{
					// Label type uses the plain text label; Unit and Value register no label
					// observer at all.
					iId = SDKComponentObserverDesc.GetNextId();
					AddObserver(iId, new CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, iId
						, enumLabelModuleObserverType.LABELOBSERVER_TEXT
						));
				}
			}

		}

		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			// The enabled state combines this lock with the SDK read-only flag.
			updateLockStatus();
		}

		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			updateLockStatus();
		}
		/// <summary>
		/// Runs on the UI thread; applies one attribute change from the single observer.
		/// </summary>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_UNIT:
					this.Text = newValue.ToString();
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
					// Blocking keeps this programmatic change from marking the button changed;
					// with CheckValue 3, an SDK value of 3 checks it and 5 unchecks it.
					m_ChangeBlocked = true;
					this.Checked = (Convert.ToInt32(newValue) == m_CheckValue);
					m_ChangeBlocked = false;
					// A fresh SDK value supersedes any pending edit, so the bold marker is
					// dropped.
					if (this.Font.Style != System.Drawing.FontStyle.Regular)
						this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
					m_Value = this.Checked;
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					if (m_UseHandling)
					{
						// The boxed value is unboxed as int; 1 means read-only, any other number
						// read-write.
						if ((int) newValue == 1)
						{
							m_bReadonly = true;
							updateLockStatus();
						}
						else
						{
							m_bReadonly = false;
							updateLockStatus();
						}
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					if (m_UseValidity)
					{
						// With UseValidity off, visibility stays under the form's control.
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					if (m_ShowToBeWrittenState) 
					{
						// Status is unboxed to the SDK status enum; only the to-be-written status
						// gets the highlight colour.
						if (((enumSDKObserverStatusType)newValue) == enumSDKObserverStatusType.eSDKObsStatusToBeWritten)
						{
							this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
						}
						else
						{
							this.ForeColor = m_DefForeColor;
						}
					}
					break;
			}

		}
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		/// <summary>
		/// Observer callbacks may come from another thread; BeginInvoke queues the update without
		/// waiting, and callbacks after disposal are dropped.
		/// </summary>
		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				DoOnUpdateDelegate d = new DoOnUpdateDelegate(DoOnUpdate);
				this.BeginInvoke(d, new Object[] {iVariable, enObserver, newValue});
			}
			else
			{
				DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		/// <summary>
		/// Runs on the UI thread; applies a text label or an enumeration label according to
		/// LabelUsage.
		/// </summary>
		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			int iCount;
			string str, str1;
			int i;

			switch (enObserver)
			{
				case enumLabelModuleObserverType.LABELOBSERVER_TEXT:
					switch (m_SDKLabelUsage)
					{
						case enumSDKLabelUsage.Text:
							this.Text = newValue.ToString();
							break;
						case enumSDKLabelUsage.Tooltip:
							// Tooltips need the display manager; without it only Text can change.
							if (m_DisplayManager != null)
							{
								m_DisplayManager.SetTooltip(this, newValue.ToString());
							}
							break;
						case enumSDKLabelUsage.TextAndTooltip:
							this.Text = newValue.ToString();
							if (m_DisplayManager != null)
							{
								m_DisplayManager.SetTooltip(this, newValue.ToString());
							}
							break;
					}
					break;
				case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
					// Two passes over the same string: the first counts the "|"-separated entries
					// to size the arrays, the second splits each entry at "=" into a data value
					// and a label. An empty string gives zero-length arrays and leaves the text as
					// it is.
					iCount = 0;
					str1 = (string)newValue;
					// The loop relies on NextString shortening str1 on every call until it is
					// empty.
					while (str1 != "")
					{
						iCount++;
						str = CToolFunctions.NextString(ref str1, "|");
					}
					m_ItemLabelList = new string[iCount];
					m_ItemDataList = new int[iCount];
					iCount = 0;
					str1 = (string)newValue;
					while (str1 != "")
					{
						str = CToolFunctions.NextString(ref str1, "|");
						m_ItemDataList[iCount] = CToolFunctions.ToInt(CToolFunctions.NextString(ref str, "="));
						m_ItemLabelList[iCount] = str;
						iCount++;
					}
					// The first entry whose data value equals CheckValue supplies the label; if
					// none matches, text and tooltip stay unchanged.
					for (i=0; i<m_ItemDataList.Length; i++)
					{
						if (m_ItemDataList[i] == m_CheckValue)
						{
							switch (m_SDKLabelUsage)
							{
								case enumSDKLabelUsage.Text:
									this.Text = m_ItemLabelList[i];
									break;
								case enumSDKLabelUsage.Tooltip:
									if (m_DisplayManager != null)
									{
										m_DisplayManager.SetTooltip(this, m_ItemLabelList[i]);
									}
									break;
								case enumSDKLabelUsage.TextAndTooltip:
									this.Text = m_ItemLabelList[i];
									if (m_DisplayManager != null)
									{
										m_DisplayManager.SetTooltip(this, m_ItemLabelList[i]);
									}
									break;
							}
							return;
						}
					}
					break;
			}

		}		
		
		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		/// <summary>
		/// Same thread marshalling and disposal check as OnObserverUpdate, for label module
		/// callbacks.
		/// </summary>
		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				DoOnUpdateLabelModuleDelegate d = new DoOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule);
				this.BeginInvoke(d, new Object[] {iVariable, enObserver, newValue});
			}
			else
			{
				DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}
		#endregion
		#region IBaseVariable-Member
		/// <summary>
		/// Festlegung ob Handling aktiv ist oder nicht
		/// </summary>
		[DefaultValue(true)]
		public bool UseHandling
		{
			get
			{
				return m_UseHandling;
			}
			set
			{
				m_UseHandling = value;
			}
		}

		/// <summary>
		/// Status der Eingabemöglichkeiten des Controls.
		/// </summary>		
		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			// Reflects only the SDK or user read-only flag, not the Lock state.
			get
			{
				if (m_bReadonly)
				{
					return enumHandling.ReadOnly;
				}
				else
				{
					return enumHandling.ReadWrite;
				}
			}
			set
			{
				// Any value other than ReadOnly clears the read-only flag.
				if (value == enumHandling.ReadOnly)
				{
					m_bReadonly = true;
				}
				else
				{
					m_bReadonly = false;
				}
				updateLockStatus();
			}
		}

		/// <summary>
		/// UserEvent bei veraenderungen an dieser Variablen
		/// </summary>		
		public event DelegateOnChanged OnChanged;

		/// <summary>
		/// Validierung der Variable - ohne Funktion
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

		/// <summary>
		/// Der Name der Variablen
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get
			{
				return m_SDKVariable;
			}
			set
			{
				m_SDKVariable = value;
			}
		}

		/// <summary>
		/// Der Zugriffstyp auf die SDK
		/// </summary>
		[DefaultValue(enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			get
			{
				return m_SDKAccessType;
			}
			set
			{
				m_SDKAccessType = value;
				// Setting AccessType also resets the effective type, so the container lookup in
				// InitializeControl is skipped unless the value is -1.
				m_UsedSDKAccessType = value;
			}
		}

		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get
			{
				return m_ShowToBeWrittenState;
			}
			set
			{
				m_ShowToBeWrittenState = value;
			}
		}

		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get
			{
				return m_SDKLabelUsage;
			}
			set
			{
				m_SDKLabelUsage = value;
			}
		}

		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get
			{
				return m_WriteValueMode;
			}
			set
			{
				m_WriteValueMode = value;
			}
		}

		/// <summary>
		/// Methode, um den Wert zu schreiben
		/// </summary>
		public bool WriteValue()
		{
			bool bRval = false;
			// Nothing happens without a pending change and a writer; that case counts as success.
			if (m_Changed && (m_VariableWriter != null))
			{
				this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
				// If the user's check was later lost to another button, nothing is written, but
				// the changed state is still cleared.
				if (this.Checked)
				{
					// Write menu name falls back to an empty string when no display manager is
					// set.
					bRval = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, (m_DisplayManager != null ? m_DisplayManager.WriteMenuName : ""), m_SDKVariable, m_CheckValue);
				}
				SetChanged(false, true);
			}
			else
			{
				bRval = true;
			}
			return bRval;
		}

		/// <summary>
		/// Festlegung ob Validity aktiv ist oder nicht
		/// </summary>
		[DefaultValue(true)]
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

		/// <summary>
		/// Methode, um die Eingaben zu verwerfen
		/// </summary>
		public bool DiscardUnsavedChanges()
		{
			bool bRval = false;
			// In AutoWrite mode there is nothing to discard and false is returned.
			if (ControlWriteValueMode != enumWriteValueMode.AutoWrite)
			{
				// Only the button that the SDK value selects is re-checked; the others are
				// unchecked by the radio group.
				if (m_Value == true)
				{
					m_ChangeBlocked = true;
					this.Checked = m_Value;
					m_ChangeBlocked = false;
				}

				this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
				
				if (m_Changed)
				{
					SetChanged(false, true);
				}
				bRval = true;
			}
			return bRval;
		}

		/// <summary>
		/// Only the checked button of a group supplies a value, so a caller can poll all buttons
		/// and take the one returning true.
		/// </summary>
		public bool GetValue(ref object value)
		{
			bool bRval = false;
			if (this.Checked)
			{
				value = m_CheckValue;
				bRval = true;
			}
			return bRval;
		}
		public bool SetValue(object value)
		{
			// Values come only from the SDK observer; setting from code is refused.
			return false;
		}
		#endregion
		#region Ereignisbehandlung
		#region Control-Events
		/// <summary>
		/// Handles user checks: a first check marks changed and bolds the text, unchecking an
		/// unchanged button only resets the font, and a changed button whose state returns to
		/// m_Value discards its edit.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!m_ChangeBlocked)
			{
				if (!m_Changed)
				{
					if (this.Checked)
					{
						SetChanged(true, true);
						this.Font = new Font(this.Font, System.Drawing.FontStyle.Bold);
						// In AutoWrite mode the change is written at once, which also clears
						// m_Changed again.
						if (ControlWriteValueMode == enumWriteValueMode.AutoWrite)
						{
							WriteValue();
						}
					}
					else
					{
						// m_Changed is already false here, so this call raises no events.
						SetChanged(false, false);
						this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
					}
				}
				else
				{
					if (m_Value == this.Checked)
					{
						DiscardUnsavedChanges();
					}
					else
					{
						this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
					}
				}
			}
			// The base call runs even for blocked changes, so CheckedChanged subscribers see
			// SDK-driven changes too.
			base.OnCheckedChanged (e);
		}

		/// <summary>
		/// OnParentBackColorChanged wird immer aufgerufen wenn das Control zum Designzeitpunkt geladen wird
		/// </summary>
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			base.OnParentBackColorChanged (e);
			// Set the color to the parent's color:
			if (this.Parent != null)
			{
				// The background follows the parent colour.
				this.BackColor = this.Parent.BackColor;
			}
		}
		#endregion
		#endregion
		#region Helper
		/// <summary>
		/// The id is recorded before registration so Dispose can remove it later; needs
		/// m_ComponentManager from InitializeControl.
		/// </summary>
		private void AddObserver(int id, IXPComponent comp)
		{
			string strId = id.ToString();
			m_SdkIdList.Add(strId);
			m_ComponentManager.AddComponent(strId, comp);
		}
		/// <summary>
		/// Acts only on a real transition, so repeated calls with the same flag raise no duplicate
		/// events; doevents false updates the flag silently.
		/// </summary>
		private void SetChanged(bool changed, bool doevents)
		{
			if (m_Changed != changed)
			{
				m_Changed = changed;
				if (doevents)
				{
					// Subscribers and the container's writer are both told, so the writer can
					// track which controls hold unsaved changes.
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
		}

		/// <summary>
		/// UseContainerSetting takes the display manager's default, or AutoWrite when no display
		/// manager is set.
		/// </summary>
		private enumWriteValueMode ControlWriteValueMode
		{
			get
			{
				enumWriteValueMode enMode = m_WriteValueMode;
				if (m_WriteValueMode == enumWriteValueMode.UseContainerSetting)
				{
					// Abfrage, ob Container-WriteValueMode-Setting galtig ist
					if (m_DisplayManager != null)
					{
						enMode = m_DisplayManager.DefaultWriteValueMode;
					}
					else
					{
						enMode = enumWriteValueMode.AutoWrite;
					}
				}
				return enMode;
			}
		}
		/// <summary>
		/// Disabled while either read-only or locked; enabled only when both are clear.
		/// </summary>
		private void updateLockStatus()
		{
			if (m_bReadonly || m_bLocked)
			{
				this.Enabled = false;
			}
			else
			{
				this.Enabled = true;
			}
		}
		#endregion
		#region Methoden
		[DefaultValue(0)]
		public int CheckValue 
		{
			get { return m_CheckValue; }
			set { m_CheckValue = value; }
		}

		/// <summary>
		/// Read only by InitializeControl, so changing it later does not swap the registered
		/// observers.
		/// </summary>
		[DefaultValue(EnumBaseLabelType.Label)]
		public EnumBaseLabelType LabelType 
		{
			get { return m_SDKLabelType; }
			set { m_SDKLabelType = value; }
		}
		#endregion
	}
}
