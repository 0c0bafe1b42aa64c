/*
 * Appends log lines taken from one SDK string variable to a list box. The first character of each
 * value is a toggle marker and the rest is the message; a line is added only when the marker
 * differs from the last one seen and it is not the first update, so a repeated value is not logged
 * twice and the value present at start-up is skipped. InitializeControl registers a single value
 * observer and keeps its id for Dispose, and callbacks are queued onto the UI thread when needed.
 * Most IBaseVariable members return fixed values; GetValue and SetValue return false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using SDKTYPELIBLib;
using CWGenericSDKModule;

using SELBERO.BaseUI.Classes;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Represents the log list box control.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class BaseLogListBox : System.Windows.Forms.ListBox, IBaseVariableManager, IBaseVariable
	{
		private System.ComponentModel.Container components = null;

		private IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		private IBaseVariableWriter m_VariableWriter;

		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;

		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;

		/// <summary>
		/// Marker character of the last value seen; starts empty.
		/// </summary>
		private string m_ToggleString = "";
		/// <summary>
		/// True until the first value update, so the initial value is never added.
		/// </summary>
		private bool m_FirstCallFlag = true;
		private bool m_UseValidity = true;
		private bool m_UseHandling = true;


		/// <summary>
		/// Initializes a new instance of the <see cref="BaseLogListBox"/> class.
		/// </summary>
		public BaseLogListBox()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			m_SdkIdList = new ArrayList();
			// Only standard attribute callbacks are wired; there is no label-module handler.
			m_ObserverCallbackHelper = new ObserverCallbackHelper(OnObserverUpdate);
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
					{
						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}

				if(m_ObserverCallbackHelper != null)
					m_ObserverCallbackHelper.Dispose();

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

		#region IBaseVariableManager members
		/// <summary>
		/// On connection status change.
		/// </summary>
		/// <param name="iStatus">The enum connection state.</param>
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
			m_VariableWriter = BaseControl.GetVariableWriter(this.Parent);

			// Without a variable name no observer is registered and the list stays empty.
			if (m_SDKVariable != "")
			{
				int id = 0;
				id = SDKComponentObserverDesc.GetNextId();
				AddObserver(
					id, 
					new CWSingleObserver(
						m_SDKAccessType, 
						m_SDKVariable, 
						m_ObserverCallbackHelper, 
						id,
						new enumSDKStdAttributeObserver[]{enumSDKStdAttributeObserver.SDKOBSERVER_VALUE}));
			}

		}


		/// <summary>
		/// Lock display.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
			// Locking disables the whole list box, whatever UseHandling says.
			this.Enabled = false;
		}

		/// <summary>
		/// Unlock display.
		/// </summary>
		void IBaseVariableManager.Unlock()
		{
			this.Enabled = true;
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
					{
						string tToggleStringTmp; 
						string tValueString;
						tValueString = newValue.ToString();
						// Splits off the marker: "AStarted" gives marker "A" and message
						// "Started", "A" alone gives an empty message, and an empty value gives an
						// empty marker.
						if (tValueString.Length > 0)
						{
							tToggleStringTmp = tValueString.Substring(0,1);
							if (tValueString.Length > 1)
							{
								tValueString = tValueString.Substring(1);
							}
							else
							{
								tValueString = "";
							}
						}
						else
						{
							tToggleStringTmp = "";
						}

						// Trace: "AInit" first only records "A"; "BPump on" changes the marker and
						// adds "Pump on"; a second "BPump on" is ignored; "AStop" adds "Stop". A
						// changed marker with an empty message updates the marker but adds
						// nothing.
						if (m_ToggleString != tToggleStringTmp)
						{
							m_ToggleString = tToggleStringTmp;
							if (m_FirstCallFlag == false)
							{
								if (tValueString != "")
								{
									// Carriage returns are shown as "<CR>" in the entry; Items.Add
									// returns the new index, and selecting it moves the selection
									// to the newest line.
									SelectedIndex = Items.Add(tValueString.Replace("\r", "<CR>"));
								}
							}
						}
						// Cleared after the first value update on every path, including one whose
						// marker did not change.
						m_FirstCallFlag = false;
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
					BeginInvoke(new DoOnUpdateDelegate(this.DoOnUpdate), new object[] { iVariable, enObserver, newValue} );
				else
					DoOnUpdate(iVariable, enObserver, newValue);
			}
		}
		#endregion



		#region IBaseVariable members

		[DefaultValue (true)]
		bool IBaseVariable.UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}

		[DefaultValue (enumHandling.ReadWrite)]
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

		public bool ValidateVariable()
		{
			return false;
		}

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

		public enumSDKAccessType AccessType
		{
			get
			{
				return m_SDKAccessType;
			}
			set
			{ 
				m_SDKAccessType = value;
			}
		}


		[DefaultValue (false)]
		public bool ShowToBeWrittenState
		{
			// Always false; the setter ignores assignments.
			get	{ return false; }
			set	{}
		}

		public enumSDKLabelUsage LabelUsage
		{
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

		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		public bool GetValue(ref object value)
		{
			// No value exchange is offered: GetValue and SetValue both return false and leave the
			// list unchanged.
			return false;
		}

		public bool SetValue(object value)
		{
			return false;
		}

		#endregion

        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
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

	}
}
