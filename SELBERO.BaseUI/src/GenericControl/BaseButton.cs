using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CWGenericSDKModule;
using SDKTYPELIBLib;

using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.Interfaces;

namespace SELBERO.BaseUI.GenericControl
{
	[ComVisible(false)]
	public class BaseButton : System.Windows.Forms.Button, IBaseVariableManager, IBaseVariable, IBaseHelp
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private enumSDKAccessType	m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType	m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKLabelUsage	m_SDKLabelUsage = enumSDKLabelUsage.Text;
		private string				m_SDKVariable = "";
		private IXPComponentManager	m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		private IBaseVariableWriter m_VariableWriter;
		private bool m_Changed = false;
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		private Color m_DefColor = Color.Empty;
		private Color m_ValueColor = Color.Empty;
		private string m_Scope = "GLOBAL";
		private Color m_ReadonlyColor = Color.Empty;
		private bool m_OnlyLabelObserver = false;
		private bool	m_UseValueColor = false;
		private bool	m_Value = false;
		private bool m_UseValidity = true;
		private bool m_UseHandling = true;
		private ArrayList	m_SdkIdList;
		ObserverCallbackHelper	m_ObserverCallbackHelper;
		private string m_HelpContextId;
		private string m_HelpAnchor = null;


		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public BaseButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_DefColor = this.BackColor;

			// Create our SDK Id list and CWCallbackHelper.
			m_SdkIdList = new ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(
				new OnObserverUpdateDelegate(OnObserverUpdate),
				new OnLabelObserverUpdateDelegate(OnLabelObserverUpdate));
		}
		#endregion

		#region Destructors and Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// Remove all observers before disposal - very important!!!!
				if (m_ComponentManager != null && m_SdkIdList != null)
				{
					for (int i = 0; i < m_SdkIdList.Count; i++)
					{
						m_ComponentManager.RemoveComponent((string)(m_SdkIdList[i]));
					}
				}

				// destroy the callback helper
				m_ObserverCallbackHelper?.Dispose();

				components?.Dispose();
			}
			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;

			// all references must be released!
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

		#region Props

		/// <summary>
		/// Gets or sets the scope when using Document label observer.
		/// </summary>
		[DefaultValue("GLOBAL")]
		public string Scope
		{
			get { return m_Scope; }
			set { m_Scope = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to observe for label changes only. 
		/// True will ignore changes to attribute states.
		/// </summary>
		[DefaultValue(false)]
		public bool OnlyLabelObserver
		{
			get { return m_OnlyLabelObserver; }
			set { m_OnlyLabelObserver = value; }
		}

		#endregion

		#region IBaseVariableManager Members

		/// <summary>
		/// Not used for this control.
		/// </summary>
		/// <param name="iStatus"></param>
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}

		/// <summary>
		/// Called when a control needs to initialize its observers.
		/// </summary>
		/// <param name="componentmanager">
		/// Parameter containing the Control Components Manager.
		/// </param>
		/// <param name="displaymanager">
		/// Parameter containing the Control Display Manager.
		/// </param>
		void IBaseVariableManager.InitializeControl(
			IXPComponentManager componentmanager,
			IBaseDisplayManager displaymanager)
		{
			// Initialize variables.
			m_ComponentManager  = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter	= BaseControl.GetVariableWriter(this.Parent);

			if ((int)m_UsedSDKAccessType == -1)
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(this.Parent);
			}

			if (m_SDKVariable != "")
			{
				// if SDK value
				int iId;
				if (!m_OnlyLabelObserver)
				{
					iId = SDKComponentObserverDesc.GetNextId();
					this.AddObserver(iId,
						new CWSingleObserver(m_UsedSDKAccessType, m_SDKVariable,
						m_ObserverCallbackHelper, iId,
						enumSDKStdAttributeObserver.SDKOBSERVER_VALUE,
						enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,
						enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE));
				}

				iId = SDKComponentObserverDesc.GetNextId();
				this.AddObserver(iId,
					new CWLabelModuleObserver(m_UsedSDKAccessType, m_Scope, m_SDKVariable,
					m_ObserverCallbackHelper, iId,
					enumLabelModuleObserverType.LABELOBSERVER_TEXT));
			}
		}

		/// <summary>
		/// Locks the control for user interaction.
		/// </summary>
		void IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			UpdateLockStatus();
		}

		/// <summary>
		/// Unlocks the control for user interaction.
		/// </summary>
		void IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			UpdateLockStatus();
		}

		#endregion

		#region IObserver Members & OnUpdate

		// helper for cross-threading
		delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		/// <summary>
		/// Now that we are sure we are executing within the main thread, apply the observed change.
		/// </summary>
		/// <param name="iVariable">SDK Unique Variable Id that was changed.</param>
		/// <param name="enObserver">The State of observer returned.</param>
		/// <param name="newValue">The new Value that was returned.</param>
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
//************** STATUS *******************
			case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
				try
				{
					m_Value = Convert.ToBoolean(newValue);
				}
				catch
				{}
				if (m_ValueColor != m_DefColor && m_UseValueColor)
					UpdateButtonColor();
				break;
//************** HANDLING *****************
			case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
				if (m_UseHandling)
					if ((int)newValue == 1)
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
//***************Validity******************
			case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
				if (m_UseValidity)
					this.Visible = Convert.ToBoolean(newValue);			
				break;
//***************LABEL*********************
			case enumSDKStdAttributeObserver.SDKOBSERVER_LABEL:
				switch (m_SDKLabelUsage)
				{
					case enumSDKLabelUsage.Text:
						this.Text = newValue.ToString();
						break;

					case enumSDKLabelUsage.Tooltip:
						if (m_DisplayManager != null)
							m_DisplayManager.SetTooltip(this, newValue.ToString());
						break;

					case enumSDKLabelUsage.TextAndTooltip:
						this.Text = newValue.ToString();
						if (m_DisplayManager != null)
							m_DisplayManager.SetTooltip(this, newValue.ToString());
						break;
				}
				break;
			case enumSDKStdAttributeObserver.enumBaseLabelObserver:
				((IXPLabelModuleObserverCallback)m_ObserverCallbackHelper)
					.OnUpdate(iVariable,
					enumLabelModuleObserverType.LABELOBSERVER_TEXT,
					newValue);
				break;
			}
		}

		/// <summary>
		/// We can't update our controls from different threads, so let's first check, then dispatch
		/// to main thread.
		/// </summary>
		/// <param name="iVariable">SDK Unique Variable Id that was changed.</param>
		/// <param name="enObserver">The State of observer returned.</param>
		/// <param name="newValue">The new Value that was returned.</param>
		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					DoOnUpdateDelegate d = new DoOnUpdateDelegate(DoOnUpdate);
					this.BeginInvoke(d, new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		// helper for cross-threading
		delegate void DoOnLabelUpdateDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);

		/// <summary>
		/// Now that we are sure we are executing within the main thread, apply the new label.
		/// </summary>
		/// <param name="iVariable">Scope variable that was changed.</param>
		/// <param name="enObserver">The State of observer returned.</param>
		/// <param name="newValue">The new Value that was returned.</param>
		private void DoOnLabelUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			switch (m_SDKLabelUsage)
			{
				case enumSDKLabelUsage.Text:
					this.Text = newValue.ToString();
					break;

				case enumSDKLabelUsage.Tooltip:
					if (m_DisplayManager != null)
						m_DisplayManager.SetTooltip(this, newValue.ToString());
					break;

				case enumSDKLabelUsage.TextAndTooltip:
					this.Text = newValue.ToString();
					if (m_DisplayManager != null)
						m_DisplayManager.SetTooltip(this, newValue.ToString());
					break;
			}
		}

		/// <summary>
		/// We can't update our controls from different threads, so let's first check, then dispatch
		/// to main thread.
		/// </summary>
		/// <param name="iVariable">SDK Unique Variable Id that was changed.</param>
		/// <param name="enObserver">The State of observer returned.</param>
		/// <param name="newValue">The new Value that was returned.</param>
		private void OnLabelObserverUpdate(int iVariable, enumLabelModuleObserverType enObserver, object newValue)
		{
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					DoOnLabelUpdateDelegate d = new DoOnLabelUpdateDelegate(DoOnLabelUpdate);
					this.BeginInvoke(d, new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					DoOnLabelUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		#endregion
		#region IBaseVariable Members

		/// <summary>
		/// Gets or sets whether control is using SDK Handling States
		/// </summary>
		[DefaultValue(true)]
		public bool UseHandling
		{
			get { return m_UseHandling; }
			set { m_UseHandling = value; }
		}

		/// <summary>
		/// Gets or sets whether control is enabled for editing.
		/// </summary>
		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			get
			{
				if (m_bReadonly)
					return enumHandling.ReadOnly;
				else
					return enumHandling.ReadWrite;
			}
			set
			{
				if (value == enumHandling.ReadOnly)
					m_bReadonly = true;
				else
					m_bReadonly = false;
				UpdateLockStatus();
			}
		}

		/// <summary>
		/// IBaseVariable for this control is not an event sink - nothing to do.
		/// </summary>
		event DelegateOnChanged IBaseVariable.OnChanged
		{
			add {}
			remove {}
		}

		/// <summary>
		/// No implementation needed.
		/// </summary>
		/// <returns>always false</returns>
		public bool ValidateVariable()
		{
			return false;
		}

		/// <summary>
		/// Gets or sets the name of the SDK variable.
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}

		/// <summary>
		/// Gets or sets the access type of the SDK variable.
		/// </summary>
		[DefaultValue(enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set { m_SDKAccessType = value; m_UsedSDKAccessType = value; }
		}

		/// <summary>
		/// Not used for this control; always uses the container setting.
		/// </summary>
		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.UseContainerSetting; }
			set {}
		}

		/// <summary>
		/// Determines whether control should display value differently (e.g. fore color, backcolor, bold, italic) 
		/// if it has changed.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowToBeWrittenState
		{
			get { return false; }
			set {}
		}

		/// <summary>
		/// Gets or sets how the SDK Label observer should be used (text or tooltip or combination).
		/// </summary>
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get { return m_SDKLabelUsage; }
			set { m_SDKLabelUsage = value; }
		}

		/// <summary>
		/// Writes the button click (value 1) to the SDK variable using the variable writer.
		/// </summary>
		/// <returns>whether write was successful</returns>
		public bool WriteValue()
		{
			// Send Value to SDK
			bool bRetVal = false;
			if (!m_OnlyLabelObserver && m_Changed && m_VariableWriter != null)
			{
				bRetVal = m_VariableWriter.WriteVariable(m_UsedSDKAccessType,
					m_DisplayManager.WriteMenuName, m_SDKVariable, 1);
                m_Changed = false;
			}
			else
			{
				bRetVal = true;
			} 
			return bRetVal;
		}
		
        /// <summary>
        /// Gets or sets the back color used when the button is disabled.
        /// </summary>
        [DefaultValue(typeof(Color), "Empty")]
		public Color ReadOnlyColor
		{
			get { return m_ReadonlyColor; }
			set { m_ReadonlyColor = value; }
		}

		/// <summary>
		/// Gets or sets the back color to represent the TRUE state of this
		/// button. Useful only if UseValueColor is true.
		/// </summary>
		[DefaultValue(typeof(Color), "Empty")]
		public Color ValueColor
		{
			get { return m_ValueColor; }
			set { m_ValueColor = value; }
		}

		/// <summary>
		/// Gets or sets whether to use colors to represent the values of the SDK
		/// boolean variable. If true, then ValueColor and DefaultColor colors 
		/// represent the TRUE and FALSE values of the SDK variable.
		/// </summary>
		[DefaultValue(false)]
		public bool UseValueColor
		{
			get { return m_UseValueColor; }
			set { m_UseValueColor = value; }
		}

		/// <summary>
		/// Determines whether to enable status and visibility based on SDK Validity State.
		/// </summary>
		[DefaultValue(true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		/// <summary>
		/// this is a one time operation - no implementation needed, return always false.
		/// </summary>
		/// <returns></returns>
		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		/// <summary>
		/// No implementation needed, return always false.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool GetValue(ref object value)
		{
			return false;
		}

		/// <summary>
		/// No implementation needed, return always false.
		/// </summary>
		/// <param name="value">the value</param>
		/// <returns></returns>
		public bool SetValue(object value)
		{
			return false;
		}

		#endregion
		#region IBaseHelp Members

		/// <summary>
		/// Gets or Sets the HelpContextId to be used when <see cref="BaseDisplayControl.ShowHelp"/> is called.
		/// </summary>
		public string HelpContextId
		{
			get
			{
				return this.m_HelpContextId;
			}
			set
			{
				this.m_HelpContextId = value;
			}
		}

		/// <summary>
		/// Gets or sets the Anchor to be used in Search tab, when <see cref="BaseDisplayControl.ShowHelp"/> is called.
		/// </summary>
		[DefaultValue( null )]
		public string HelpAnchor
		{
			get
			{
				return this.m_HelpAnchor;
			}
			set
			{
				this.m_HelpAnchor = value;
			}
		}

		#endregion

		#region Overridden Methods
		/// <summary>
		/// Registers the Value with the underlying component, and write back to SDK
		/// Variable if so desired (synchronous).
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);

			if (!m_OnlyLabelObserver)
			{
				m_Changed = true;
				WriteValue();
				m_Changed = false;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Registers observer, by adding the SDK controls unique Id and the <see cref="CWGenericSDKModule.IXPComponent"/> Observer.
		/// </summary>
		/// <param name="id">SDK Control's Unique Id.</param>
		/// <param name="comp">Observer component.</param>
		private void AddObserver(int id, IXPComponent comp)
		{
			// Register observers with a unique observer id
			string id_str = id.ToString();
			this.m_SdkIdList.Add(id_str);
			this.m_ComponentManager.AddComponent(id_str, comp);
		}

		/// <summary>
		/// Updates the Lock status of BaseButton.
		/// </summary>
		private void UpdateLockStatus()
		{
			if (m_bReadonly || m_bLocked)
				Enabled = false;
			else
				Enabled = true;

			UpdateButtonColor();
		}

		/// <summary>
		/// Updates the Back Color of BaseButton, based on the value.
		/// </summary>
		private void UpdateButtonColor()
		{
			if (this.Enabled)
			{
				if (m_Value && m_UseValueColor)
					this.BackColor = m_ValueColor;
				else
					this.BackColor = m_DefColor;
			}
			else
			{
				if (!m_ReadonlyColor.IsEmpty)
					this.BackColor = m_ReadonlyColor;
			}
		}

		#endregion
	}
}
