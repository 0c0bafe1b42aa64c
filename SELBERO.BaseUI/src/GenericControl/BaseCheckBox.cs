/*
 * A WinForms checkbox bound to a named SDK variable. InitializeControl registers observers with
 * the component manager, chosen by the label type. Their callbacks may arrive on another thread
 * and are marshalled onto the UI thread, where they set the checked state, text, tooltip,
 * visibility, enabled state and fore color. A user click marks the control as changed and is
 * written either at once or later through WriteValue, depending on the resolved write mode, and
 * DiscardUnsavedChanges restores the last observed value. InitializeControl must run before user
 * edits count, because it supplies the variable writer, and Dispose writes pending changes in auto
 * mode and removes every registered component.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.BaseUI.General;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
    /// A checkbox control based on CheckBox that is bound to an SDK variable
	/// </summary>
    [ComVisible(false)]
	public class BaseCheckBox : CheckBox, IBaseVariableManager, IBaseVariable
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// While this stays empty, InitializeControl registers no observers, so the control is
		/// never bound.
		/// </summary>
		private string m_SDKVariable = "";
		private enumSDKLabelUsage m_SDKLabelUsage;
		private EnumBaseLabelType m_SDKLabelType;
		private IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		private string m_Scope = "GLOBAL";
		/// <summary>
		/// The designer-facing access type; the AccessType setter copies it into
		/// m_UsedSDKAccessType, the value actually passed to observers and the writer.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// If this is enumSDKAccessNone when InitializeControl runs, it is replaced by the
		/// container's access type.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_UsedSDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		
		private enumWriteValueMode m_WriteValueMode = enumWriteValueMode.UseContainerSetting;
		private IBaseVariableWriter m_VariableWriter;
		/// <summary>
		/// Set by a user edit in OnCheckedChanged and cleared by WriteValue or
		/// DiscardUnsavedChanges.
		/// </summary>
		private bool m_Changed = false;
		/// <summary>
		/// Raised around programmatic changes to Checked so that OnCheckedChanged does not treat
		/// them as user edits and write them back.
		/// </summary>
		private bool m_ChangeBlocked = false;
		/// <summary>
		/// Captured in the constructor and restored when the observed status is no longer "to be
		/// written".
		/// </summary>
		private System.Drawing.Color m_DefForeColor;
		/// <summary>
		/// Color.Empty means unused; UpdateBackColor only recolors when at least one of the two
		/// colors is set.
		/// </summary>
		private System.Drawing.Color m_CheckedBackColor = System.Drawing.Color.Empty;
		private System.Drawing.Color m_UncheckedBackColor = System.Drawing.Color.Empty;
		private bool m_ShowToBeWrittenState = true;
		/// <summary>
		/// Read-only (from Enabled, Handling or the SDK read-only attribute) and locked (from
		/// Lock/Unlock) are kept apart; updateLockStatus disables the control when either is true.
		/// </summary>
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		/// <summary>
		/// Last value received from the variable, used to restore the checkbox on discard and to
		/// pick the enumeration label.
		/// </summary>
		private bool m_bool_Value = false;

		private bool m_UseValidity = true;
		private bool m_UseHandling = true;

		private bool m_OnlyLabelObserver = false;

		/// <summary>
		/// String IDs of every component added through AddObserver, kept so Dispose can remove them
		/// again.
		/// </summary>
		private System.Collections.ArrayList m_SdkIdList;
		/// <summary>
		/// Routes both kinds of observer callback to OnObserverUpdate and OnLabelObserverUpdate.
		/// </summary>
		private SELBERO.BaseUI.Classes.ObserverCallbackHelper m_ObserverCallbackHelper;

		// The checkbox image
		private Image m_CheckedImage = null;
		private Image m_UncheckedImage = null;

		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		
		public BaseCheckBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Taken after InitializeComponent so it holds the ordinary color that the status
			// handling restores.
			m_DefForeColor = this.ForeColor;
			m_SdkIdList = new System.Collections.ArrayList();		// Stores the IDs of the components registered at the ComponentManager
			m_ObserverCallbackHelper = new Classes.ObserverCallbackHelper(
				new Classes.OnObserverUpdateDelegate(OnObserverUpdate),
				new SELBERO.BaseUI.Classes.OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
		}

		/// <summary>
		/// Pending changes are written before the registered components are removed and before the
		/// writer and display manager references are cleared, because WriteValue and
		/// ControlWriteValueMode both need them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (ControlWriteValueMode == enumWriteValueMode.AutoWrite)
                {
                    WriteValue();
                }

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

			// These references are dropped whether or not disposing is true.
			m_ObserverCallbackHelper = null;
			m_SdkIdList = null;
            m_VariableWriter = null;
            m_ComponentManager = null;
            m_DisplayManager = null;
            m_ItemDataList = null;
            m_ItemLabelList = null;

			base.Dispose( disposing );
		}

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

		#region Property CheckedBackColor

		/// <summary>
		/// Applied at once through UpdateBackColor, so the current checked state is recolored
		/// immediately.
		/// </summary>
		[DefaultValue(typeof(Color), "Empty")]
		public Color CheckedBackColor
		{
			get { return m_CheckedBackColor; }
			set 
			{ 
				m_CheckedBackColor = value;
				UpdateBackColor();
			}
		}
		#endregion

		#region Property UncheckedBackColor

		[DefaultValue(typeof(Color), "Empty")]
			public Color UncheckedBackColor
		{
			get { return m_UncheckedBackColor; }
			set 
			{ 
				m_UncheckedBackColor = value;
				UpdateBackColor();
			}
		}
		#endregion

		#region Property LabelType
		/// <summary>
		/// Read by InitializeControl to choose the observers, and by the value handling and
		/// SetLabelValue to decide whether the text shows an enumeration label.
		/// </summary>
		[DefaultValue(EnumBaseLabelType.Label)]
		public EnumBaseLabelType LabelType
		{
			get { return m_SDKLabelType; }
			set { m_SDKLabelType = value; }
		}
		#endregion

		#region Property Image
		/// <summary>
		/// Changing either image refreshes the displayed image for the current state at once.
		/// </summary>
		[DefaultValue(null)]
		public Image CheckedImage
		{
			get 
			{ 
				return m_CheckedImage; 
			}
			set 
			{
				m_CheckedImage = value; 
				UpdateImage();
			}
		}

		[DefaultValue(null)]
		public Image UncheckedImage
		{
			get 
			{ 
				return m_UncheckedImage; 
			}
			set 
			{
				m_UncheckedImage = value; 
				UpdateImage();
			}
		}
		#endregion

		#region Property Enabled
		/// <summary>
		/// Hides the base property: reading returns only the read-only flag, so it can be true
		/// while base.Enabled is false because of Lock.
		/// </summary>
		[DefaultValue(true)]
		public new bool Enabled
		{
			get { return !m_bReadonly; }
			set { m_bReadonly = !value; updateLockStatus(); }
		}
		#endregion

		#region Property Scope

		/// <summary> 
		/// The scope of the variable label
		/// </summary>
		[DefaultValue("GLOBAL")]
		public string Scope
		{
			// Passed to the label module observers together with the variable name.
			get { return m_Scope; }
			set { m_Scope = value; }
		}
		#endregion

		#region Property OnlyLabelObserver

		/// <summary>
		/// When true, no value observer is registered, so only the label text observer (default
		/// types) or the enumeration observer (ValueEnum) remain.
		/// </summary>
		[DefaultValue(false)]
		public bool OnlyLabelObserver
		{
			get { return m_OnlyLabelObserver; }
			set { m_OnlyLabelObserver = value; }
		}

		#endregion

		/// <summary>
		/// Connection state changes are ignored by this control.
		/// </summary>
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}

		/// <summary>
		/// Example: with the default label type and a variable name set, two components are added,
		/// one for the label text and one for value, visibility, read-only and status. ValueEnum
		/// adds a value observer plus an enumeration observer, while Unit also observes the unit
		/// attribute, which DoOnUpdate has no case for.
		/// </summary>
		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			this.m_ComponentManager = componentmanager;
			this.m_DisplayManager = displaymanager;

			// The writer comes from the parent container, so Parent must already be set when this
			// runs.
			m_VariableWriter = BaseControl.GetVariableWriter(this.Parent);

			if (m_UsedSDKAccessType == SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessNone)
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(this.Parent);
			}
			if (m_SDKVariable != "")
			{
				int nObserverId=0;
                switch (m_SDKLabelType)
                {
                    case EnumBaseLabelType.Unit:
                        if (!m_OnlyLabelObserver)
                        {
                            nObserverId = SDKComponentObserverDesc.GetNextId();
                            AddObserver(nObserverId, new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, nObserverId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, enumSDKStdAttributeObserver.SDKOBSERVER_UNIT, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS }));
                        }
                        break;

                    case EnumBaseLabelType.Value:
                    case EnumBaseLabelType.ValueEnum:
                        if (!m_OnlyLabelObserver)
                        {
                            nObserverId = SDKComponentObserverDesc.GetNextId();
                            AddObserver(nObserverId, new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, nObserverId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS }));
                        }
                        break;

                    default:
                        nObserverId = SDKComponentObserverDesc.GetNextId();
                        AddObserver(nObserverId, new CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, nObserverId, new enumLabelModuleObserverType[] { enumLabelModuleObserverType.LABELOBSERVER_TEXT }));

                        if (!m_OnlyLabelObserver)
                        {
                            nObserverId = SDKComponentObserverDesc.GetNextId();
                            AddObserver(nObserverId, new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, nObserverId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS }));
                        }
                        break;
                }

				// Added regardless of OnlyLabelObserver, because the enumeration supplies the
				// texts shown for checked and unchecked.
				if (m_SDKLabelType == EnumBaseLabelType.ValueEnum)
				{
					nObserverId = SDKComponentObserverDesc.GetNextId();
					AddObserver(nObserverId, new CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable, m_ObserverCallbackHelper, nObserverId, new enumLabelModuleObserverType[] { enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION }));
				}
			}
		}

		/// <summary>
		/// Locking works independently of read-only, so Unlock does not enable a control that is
		/// read-only.
		/// </summary>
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


        #region Observer

        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		
		/// <summary>
		/// Runs on the UI thread; observer attributes without a case here are ignored.
		/// </summary>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
					switch (m_SDKLabelUsage)
					{
						case enumSDKLabelUsage.Text:
							this.Text = newValue.ToString();
							break;

						case enumSDKLabelUsage.Tooltip:
                            if (m_DisplayManager != null) m_DisplayManager.SetTooltip(this, newValue.ToString());
							break;

						case enumSDKLabelUsage.TextAndTooltip:
							this.Text = newValue.ToString();
                            if (m_DisplayManager != null) m_DisplayManager.SetTooltip(this, newValue.ToString());
							break;
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
					// Blocking changes keeps this SDK-driven update from setting m_Changed or
					// triggering an auto write back to the variable.
					m_ChangeBlocked = true;
					// Convert.ToBoolean treats any nonzero number as true.
					this.Checked = Convert.ToBoolean(newValue);
					m_bool_Value = this.Checked;
					m_ChangeBlocked = false;
                    // For ValueEnum the text becomes the enumeration label for data "1" or "0".
                    if (m_SDKLabelType == EnumBaseLabelType.ValueEnum) SetLabelValue(m_bool_Value ? "1" : "0");
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					if (m_UseHandling)
					{
						// Expects a boxed int: 1 means read-only, and any other value makes the
						// control writable again; ignored when UseHandling is false.
						if ((int)newValue == 1)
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
						// Ignored when UseValidity is false, so the designer's visibility then
						// stays in force.
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					if (m_ShowToBeWrittenState)
					{
						// Shows a pending-write status with a dedicated fore color and returns to
						// the default color for any other status.
						if((SDKTYPELIBLib.enumSDKObserverStatusType)newValue == SDKTYPELIBLib.enumSDKObserverStatusType.eSDKObsStatusToBeWritten)
							this.ForeColor = CConsts.CCOLOR_TOBEWRITTEN;
						else
							this.ForeColor = m_DefForeColor;
					}
					break;
			}
		}

		/// <summary>
		/// BeginInvoke queues the update asynchronously, so it is applied later on the UI thread
		/// and is dropped if the control is already disposed when the callback arrives.
		/// </summary>
		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
				else
					DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		/// <summary>
		/// Label text is handled like an SDK label attribute; an enumeration string is parsed into
		/// parallel data and label arrays.
		/// </summary>
		private void DoOnUpdateLabelModule(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			int count;
            string s, s2;

			switch (enObserver)
			{
                case enumLabelModuleObserverType.LABELOBSERVER_TEXT:
					DoOnUpdate(iVariable, enumSDKStdAttributeObserver.SDKOBSERVER_LABEL, newValue);
					break;

				case enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
					// First pass only counts the '|'-separated entries so the arrays can be sized;
					// the second pass fills them.
					count = 0;
					s2 = (string)newValue;
					// An empty enumeration string gives zero-length arrays, so SetLabelValue finds
					// no match and shows the raw "1" or "0".
					while (s2 != "")
					{
						count++;
						CToolFunctions.NextString(ref s2, "|");
					}
					m_ItemLabelList = new string[count];
					m_ItemDataList = new string[count];
					count = 0;
					s2 = (string)newValue;
					while (s2 != "")
					{
						s = CToolFunctions.NextString(ref s2, "|");
						// Example: the entry 0=Off stores data 0 and label Off.
						m_ItemDataList[count] = CToolFunctions.NextString(ref s, "=");
						m_ItemLabelList[count] = s;
						count++;
					}
					// Reapplied because the value may have arrived before the enumeration; without
					// this the text would stay "1" or "0".
					SetLabelValue(m_bool_Value ? "1" : "0");
					break;
			}
		}

        /// <summary>
        /// Same marshalling as OnObserverUpdate, for label module callbacks.
        /// </summary>
        private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
					this.BeginInvoke(new DoOnUpdateLabelModuleDelegate(DoOnUpdateLabelModule), new object[]{iVariable, enObserver, newValue});
				else
					DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}
		#endregion

		#region Property UseHandling
		[DefaultValue(true)]
		public bool UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}
		#endregion

		#region Property Handling
		/// <summary>
		/// Shares the read-only flag with Enabled, so setting either changes both.
		/// </summary>
		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			get { return m_bReadonly ? enumHandling.ReadOnly : enumHandling.ReadWrite; }
			set 
			{ 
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
		#endregion

		/// <summary>
		/// Subscribers are not stored, so this event never notifies anyone.
		/// </summary>
		event DelegateOnChanged IBaseVariable.OnChanged
		{
			add {}
			remove {}
		}

		public bool ValidateVariable()
		{
			return false;
		}

		#region Property VariableName
		/// <summary>
		/// Read only in InitializeControl, so changing it later does not rebind the observers.
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}
		#endregion

		#region Property AccessType
		/// <summary>
		/// Setting this overrides any access type previously taken from the container.
		/// </summary>
		[DefaultValue(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead)]
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set 
			{
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}
		#endregion

		#region Property ShowToBeWrittenState
		/// <summary>
		/// When false, status updates leave the fore color unchanged.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get { return m_ShowToBeWrittenState; }
			set { m_ShowToBeWrittenState = value; }
		}
		#endregion

		#region Property LabelUsage
		/// <summary>
		/// Decides whether label text goes to Text, the tooltip or both; the tooltip needs a
		/// display manager.
		/// </summary>
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get { return m_SDKLabelUsage; }
			set { m_SDKLabelUsage = value; }
		}
		#endregion

		#region Property WriteValueMode

		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get { return m_WriteValueMode; }
			set { m_WriteValueMode = value; }
		}

		/// <summary>
		/// Resolves UseContainerSetting: the display manager's default applies, or AutoWrite when
		/// there is no display manager yet. Example: UseContainerSetting with a manager defaulting
		/// to manual writing returns that manual mode.
		/// </summary>
		private enumWriteValueMode ControlWriteValueMode
		{
			get
			{
				enumWriteValueMode controlMode = m_WriteValueMode;
				if (m_WriteValueMode == enumWriteValueMode.UseContainerSetting)
				{
					if (m_DisplayManager != null)
					{
						controlMode = m_DisplayManager.DefaultWriteValueMode;
					}
					else
					{
						controlMode = enumWriteValueMode.AutoWrite;
					}
				}
				return controlMode;
			}
		}
		#endregion

		/// <summary>
		/// Returns true when there is nothing to write or no writer. Otherwise it writes 1 or 0,
		/// resets the bold font, and clears m_Changed whatever the writer reports.
		/// </summary>
		public bool WriteValue()
		{
			bool success = false;
			if (m_Changed && m_VariableWriter != null)
			{
				this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);

				success = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, (m_DisplayManager != null ? m_DisplayManager.WriteMenuName : ""), m_SDKVariable, this.Checked ? 1 : 0);
				m_Changed = false;
			}
			else
			{
				success = true;
			}
			return success;
		}

		#region Property UseValidity

		[DefaultValue(true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		#endregion

		/// <summary>
		/// Only applies outside AutoWrite, where an edit has not been sent yet; returns false when
		/// nothing was discarded.
		/// </summary>
		public bool DiscardUnsavedChanges()
		{
			bool success = false;
			if (ControlWriteValueMode != enumWriteValueMode.AutoWrite && m_Changed)
			{
				m_ChangeBlocked = true;
				this.Checked = m_bool_Value;
				m_ChangeBlocked = false;
				this.Font = new Font(this.Font, System.Drawing.FontStyle.Regular);
				m_Changed = false;
				success = true;
			}
			return success;
		}

		public bool GetValue(ref object value)
		{

			return false;
		}

		public bool SetValue(object value)
		{
			return false;
		}

		/// <summary>
		/// User edits count only after InitializeControl has supplied a writer. The bold font marks
		/// an unsaved value, while the images and back color follow every change, including
		/// SDK-driven ones.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (!m_ChangeBlocked && m_VariableWriter != null)
			{
				this.Font = new Font(this.Font, System.Drawing.FontStyle.Bold);

				m_Changed = true;
				if (ControlWriteValueMode == enumWriteValueMode.AutoWrite)
				{
					WriteValue();
				}
			}
			UpdateImage();
			UpdateBackColor();
			base.OnCheckedChanged (e);
		}

		/// <summary>
		/// Copies the parent's color, then lets UpdateBackColor override it when checked or
		/// unchecked colors are set.
		/// </summary>
		protected override void OnParentBackColorChanged(System.EventArgs e)
		{
			base.OnParentBackColorChanged(e);
			
			//	Since this is a checkbox, this type ignores the parent backcolor... unless we "force" it.
			if (this.Parent != null)
			{
				BackColor = this.Parent.BackColor;
				UpdateBackColor();
			}
		}

		/// <summary>
		/// If only one color is set, the other state assigns Color.Empty, which in WinForms returns
		/// BackColor to its inherited default.
		/// </summary>
		private void UpdateBackColor()
		{
			//	When neither colors are specified, this is a neutral checkbox (using the default backcolor or the color of the parent.
			if (m_UncheckedBackColor != Color.Empty || m_CheckedBackColor != Color.Empty)
			{
				//	If either of them is specified, we must compose accordingly
				if (Checked)
					BackColor = m_CheckedBackColor;
				else
					BackColor = m_UncheckedBackColor;
			}
		}

		/// <summary>
		/// If only one image is set, the other state shows no image.
		/// </summary>
		private void UpdateImage()
		{
			//	When neither images are specified, no need to change the image of the checkbox.
			if (m_CheckedImage != null || m_UncheckedImage != null)
			{
				//	If either of them is specified, we must compose accordingly
				if (Checked)
					Image = m_CheckedImage;
				else
					Image = m_UncheckedImage;
			}
		}

		/// <summary>
		/// The ID is recorded before registration so Dispose can remove it; m_ComponentManager must
		/// already be assigned.
		/// </summary>
		private void AddObserver(int id, IXPComponent comp)
		{
			string sID = id.ToString();
            m_SdkIdList.Add(sID);
			m_ComponentManager.AddComponent(sID, comp);
		}

		#region helper methods

		/// <summary>
		/// base.Enabled is set here because the public Enabled property is hidden and only reflects
		/// read-only.
		/// </summary>
		private void updateLockStatus()
		{
			if (m_bReadonly || m_bLocked )
			{
				base.Enabled = false;
			}
			else
			{
				base.Enabled = true;
			}
		}

		/// <summary>
		/// Parallel arrays from the enumeration observer: index i pairs a data value with its
		/// label.
		/// </summary>
		private System.String[] m_ItemDataList;
		private System.String[] m_ItemLabelList;

		/// <summary>
		/// Maps "1" or "0" to its enumeration label for ValueEnum; when the type differs, no list
		/// exists or no entry matches, the raw data is shown.
		/// </summary>
		private void SetLabelValue(string data)
		{
			if (m_SDKLabelType == EnumBaseLabelType.ValueEnum && m_ItemDataList != null)
			{
				for (int i = 0 ; i < m_ItemDataList.Length ; i++)
				{
					if (m_ItemDataList[i] == data)
					{
						data = m_ItemLabelList[i];
						break;
					}
				}
			}
			this.Text = data;
		}
		#endregion

	}
}
