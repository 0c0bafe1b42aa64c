/*
 * A tab control whose selected tab index is bound to an SDK variable. The container calls
 * InitializeControl with a component manager and display manager, which registers two observers
 * under ids kept in m_SdkIdList: one for value, visibility, read-only and accessibility, one for
 * label text and the enumeration. Their callbacks arrive through the ObserverCallbackHelper and
 * are moved onto the UI thread with BeginInvoke when needed. An incoming value selects a tab with
 * m_ChangeBlocked set, so it is not written back, while a local tab change writes the index
 * through the variable writer. The read-only and lock flags both feed updateLockStatus.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Summary description for BaseTabControl.
	/// </summary>
	[ComVisible(false)]
	public class BaseTabControl : System.Windows.Forms.TabControl, IBaseVariableManager, IBaseVariable
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		

		private enumSDKLabelUsage m_SDKLabelUsage;
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;
		private bool m_Changed = false;
		private bool m_ChangeBlocked = false;
		/// <summary>
		/// Parallel arrays filled from the enumeration string, where index i of each belongs to the
		/// same entry.
		/// </summary>
		private int[] m_ItemDataList = null;
		private string[] m_ItemLabelList = null;

		public BaseTabControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
      		
			this.m_DefForeColor = this.ForeColor;

			m_SdkIdList = new ArrayList();

			// Observers receive this helper rather than the control, and it forwards to the two
			// update methods below.
			m_ObserverCallbackHelper = new SELBERO.BaseUI.Classes.ObserverCallbackHelper(new SELBERO.BaseUI.Classes.OnObserverUpdateDelegate(this.OnObserverUpdate),
					new SELBERO.BaseUI.Classes.OnLabelObserverUpdateDelegate(this.OnLabelObserverUpdate));
		}

        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// ControlWriteValueMode always returns AutoWrite, so the current index is written
				// before teardown whenever a writer was found.
				if((m_VariableWriter != null) && (this.ControlWriteValueMode == enumWriteValueMode.AutoWrite))
				{
					this.WriteValue();
				}

				// remove Observers
				if( (m_ComponentManager != null) && (m_SdkIdList != null) )
				{
					// Removes every id that AddObserver registered, so the component manager drops
					// these observers.
					for(int i = 0; i< m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}

				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}

				
				if(components != null)
				{
					components.Dispose();
				}
			}

			// These references are cleared whether or not disposing is true.
			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;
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
			components = new System.ComponentModel.Container();
		}
		#endregion


		#region IBaseVariableManager Member

		void IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
			// no implementation
		}

		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			// The writer and any inherited access type are read from Parent now, so the control
			// must already sit in its container when this runs.
			m_VariableWriter = BaseControl.GetVariableWriter(Parent);

			// None means "use the container's access type"; the AccessType setter resets both
			// fields to the same value.
			if (m_UsedSDKAccessType == SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessNone)
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(Parent);
			}

			// With an empty variable name no observers are registered and the control only reports
			// local tab changes.
			if (m_SDKVariable != "")
			{
				int iId = 0;

				// Each observer gets a fresh id, whose string form is also its key in the
				// component manager and in m_SdkIdList.
				iId = SDKComponentObserverDesc.GetNextId( );

				AddObserver(iId,  new CWGenericSDKModule.CWSingleObserver(
					m_UsedSDKAccessType, m_SDKVariable, 
					this.m_ObserverCallbackHelper, iId, 
					new SDKTYPELIBLib.enumSDKStdAttributeObserver[] {
						SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,
						SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE,
						SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
						SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKStdAttributeObserver_Accessibility}
					));

				iId = SDKComponentObserverDesc.GetNextId( );

				AddObserver(iId,  new CWGenericSDKModule.CWLabelModuleObserver(
					m_UsedSDKAccessType, m_Scope, this.m_SDKVariable, 
					this.m_ObserverCallbackHelper, iId, 
					new CWGenericSDKModule.enumLabelModuleObserverType[] {
						CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT , 
						CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION}));
			}
		}

		void IBaseVariableManager.Lock()
		{
			// Lock and read-only are kept as separate flags, so unlocking does not enable a
			// control that is still read-only.
			m_bLocked = true;
			this.updateLockStatus();
		}

		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			this.updateLockStatus();
		}

		#endregion

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			int i;

			switch (enObserver)
			{
				// This case is reached through DoOnUpdateLabelModule's text case and sets the
				// control's Text.
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
					this.Text = newValue.ToString();
					break;

				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
				{
					// Blocks OnSelectedIndexChanged from writing the incoming value back. For
					// example, with 3 tabs a value of 5 is ignored and m_Value keeps its old
					// index.
					m_ChangeBlocked = true;
					i = Convert.ToInt32(newValue);	

					if (i >= 0 && i < this.TabCount )
					{
						this.SelectedIndex = i;
						this.m_Value = i;
					}
					m_ChangeBlocked = false;
					return;
				}

				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					// With UseValidity false, visibility updates are ignored.
					if (m_UseValidity)
					{
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;


				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					if (m_UseHandling)
					{
						// Any writability other than ReadOnly clears the read-only flag.
						if (((CWGenericSDKModule.enumSDKWritability)newValue == CWGenericSDKModule.enumSDKWritability.SDKWritability_ReadOnly))
						{
							m_bReadonly = true;
						}
						else
						{
							m_bReadonly = false;
						}
						this.updateLockStatus();
					}
					break;
			}

		}

		delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
		private void OnObserverUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (this.IsDisposed)
				return;
			// Callbacks may come from another thread. BeginInvoke queues the update
			// asynchronously, so it runs later on the UI thread, and IsDisposed is checked only at
			// call time.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new DoOnUpdateDelegate(this.DoOnUpdate) ,new object[]{iVariable,enObserver, newValue});
			}
			else
			{
				this.DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		delegate void DoOnUpdateLabelModuleDelegate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue);
		private void DoOnUpdateLabelModule(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
		{
			int iCnt;
			string strValue;
			string strValues;
			int iPos;

			switch (enObserver)
			{
				case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_TEXT:
					DoOnUpdate(iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_LABEL, newValue);
					break;

				case CWGenericSDKModule.enumLabelModuleObserverType.LABELOBSERVER_ENUMERATION:
					// First pass counts the '|'-separated entries to size both arrays, and the
					// second pass fills them.
					iCnt = 0;
					strValues = (string)newValue;
					while (strValues != "")
					{
						iCnt ++;
						SELBERO.BaseUI.General.CToolFunctions.NextString(ref strValues, "|");
					}
					m_ItemLabelList = new string[iCnt];
					m_ItemDataList = new int[iCnt];

					iCnt = 0;
					strValues = (string)newValue;
					while (strValues != "")
					{
						strValue = SELBERO.BaseUI.General.CToolFunctions.NextString(ref strValues, "|");
						// The part NextString returns before '=' becomes the entry's integer data,
						// and what remains of the entry becomes its label.
						m_ItemDataList[iCnt]= SELBERO.BaseUI.General.CToolFunctions.ToInt(SELBERO.BaseUI.General.CToolFunctions.NextString(ref strValue, "="));
						m_ItemLabelList[iCnt] = strValue;

						iCnt ++;
					}

					// Labels are applied by position, not by data value. Entries beyond TabCount
					// are dropped, and tabs beyond the entries keep their text.
					for(iPos = 0; iPos < m_ItemDataList.Length; iPos++)
					{
						if (iPos >= this.TabCount)
						{
							break;
						}
						this.TabPages[iPos].Text = m_ItemLabelList[iPos];
					}
					break;
			}
		}

		private void OnLabelObserverUpdate(int iVariable, CWGenericSDKModule.enumLabelModuleObserverType enObserver, object newValue)
		{
			if (this.IsDisposed)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new DoOnUpdateLabelModuleDelegate(this.DoOnUpdateLabelModule) ,new object[]{iVariable, enObserver, newValue});
			}
			else
			{
				this.DoOnUpdateLabelModule(iVariable, enObserver, newValue);
			}
		}

		


		#region ITabControl Member
		/// <summary>
		/// With UseHandling false, read-only updates from the observer are ignored, but the
		/// Handling setter still works.
		/// </summary>
		private bool m_UseHandling = true;
		[ DefaultValue(true)]
		public bool UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}

		#endregion

		#region IBaseVariable Member

		[ DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			// Reports only the read-only flag, so a locked control still shows ReadWrite.
			get { 
				if (m_bReadonly)
				{
					return enumHandling.ReadOnly;
				}
				else {
					return enumHandling.ReadWrite;
				}
			}
			set {
				if (value == enumHandling.ReadOnly)
				{
					this.m_bReadonly = true;
				} 
				else 
				{
					this.m_bReadonly = false;
				}
				this.updateLockStatus();
			}
		}

		#region OnChanged event
		public event DelegateOnChanged OnChanged;
		#endregion

		public bool ValidateVariable()
		{
			return false;
		}

		private string m_SDKVariable = "";
		[ DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}

		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		/// <summary>
		/// This is the access type actually passed to observers and writes. It may be replaced by
		/// the container's type in InitializeControl.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_UsedSDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
		[ DefaultValue(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead)]
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set 
			{
				m_SDKAccessType = value; 
				m_UsedSDKAccessType = value;
			}
		}

		/// <summary>
		/// Fixed scope passed to the label observer, with no property to change it.
		/// </summary>
		private string m_Scope = "GLOBAL";
		[ DefaultValue(false)]
		public bool ShowToBeWrittenState
		{
			get { return false; }
			set {  }
		}

		[ DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get { return m_SDKLabelUsage; }
			set { m_SDKLabelUsage = value; }
		}

		/// <summary>
		/// Always reports AutoWrite, and the setter discards the value.
		/// </summary>
		[ DefaultValue(enumWriteValueMode.AutoWrite)]
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.AutoWrite; }
			set {  }
		}

		private enumWriteValueMode ControlWriteValueMode
		{
			get { return enumWriteValueMode.AutoWrite; }
		}

		/// <summary>
		/// Returns false when there is no writer. Otherwise it relies on m_DisplayManager for the
		/// write menu name, so InitializeControl must have run.
		/// </summary>
		public bool WriteValue()
		{
			bool bRet = false;

			if (m_VariableWriter != null) 
			{
				bRet = m_VariableWriter.WriteVariable(m_UsedSDKAccessType, m_DisplayManager.WriteMenuName, m_SDKVariable, m_Value);
			}
			
			return bRet;
		}

		private bool m_UseValidity = true;
		[ DefaultValue(true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		#endregion

		/// <summary>
		/// Raises the control event and notifies the writer only when the flag actually flips, and
		/// only if doevents is set.
		/// </summary>
		private void SetChanged(bool changed, bool doevents)
		{
			if (m_Changed != changed)
			{
				m_Changed = changed;

				if (doevents)
				{
					if (this.OnChanged != null)
					{
						this.OnChanged(this, m_Changed);
					}
					if (m_VariableWriter != null)
					{
						m_VariableWriter.OnChanged(this, m_Changed);
					}
				}
			}
		}


		#region ITabControl Member

		[ DefaultValue(EnumBaseLabelType.ValueEnum)]
		public EnumBaseLabelType LabelType
		{
			get { return EnumBaseLabelType.ValueEnum; }
			set {  }
		}


		public bool DiscardUnsavedChanges()
		{
			return true;
		}

		#endregion

		#region IBaseVariableWriter Member


		/// <summary>
		/// Yields the last selected or received tab index. SetValue rejects every value.
		/// </summary>
		public bool GetValue(ref object value)
		{
			value = m_Value;
			return true;
		}

		public bool SetValue(object value)
		{
			return false;
		}

		#endregion

		protected override void OnSelectedIndexChanged(System.EventArgs e)
		{
			// Any change not caused by an observer update stores the new index and writes it
			// immediately.
			if (!m_ChangeBlocked)
			{
				m_Value = SelectedIndex;
				WriteValue();
			}

			base.OnSelectedIndexChanged (e);

		}

		protected override void OnParentBackColorChanged(System.EventArgs e)
		{
			base.OnParentBackColorChanged (e);
			if (this.Parent != null)
			{
				// Keeps the tab control's background matching its parent.
				this.BackColor = this.Parent.BackColor;
			}
		}

		#region  helper functions

		/// <summary>
		/// Requires m_ComponentManager to be set. The id is recorded so that Dispose can remove the
		/// component.
		/// </summary>
		private void AddObserver(int id, CWGenericSDKModule.IXPComponent comp)
		{
			string strId = id.ToString();
			
			m_SdkIdList.Add(strId);
			m_ComponentManager.AddComponent(strId, comp);
		}


		private bool m_bReadonly = false;
		private bool m_bLocked = false;

		private int m_Value = 0;

		private ArrayList m_SdkIdList;

		private SELBERO.BaseUI.Classes.ObserverCallbackHelper m_ObserverCallbackHelper;
	
        private System.Drawing.Color m_DefForeColor;

		/// <summary>
		/// Disabled if either read-only or locked, and enabled only when both are clear.
		/// </summary>
		private void updateLockStatus()
		{
			if (this.m_bReadonly || this.m_bLocked)
			{
				this.Enabled = false;
			}
			else
			{
				this.Enabled = true;
			}
		}

		#endregion
	}
}
