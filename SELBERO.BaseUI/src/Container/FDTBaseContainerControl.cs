using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using CWBASEINTERFACESLib;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.Language;
using CodeWrights.WinForms.Controls;
using CodeWrights.JobManager;

using SELBERO.BaseUI.General;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericControl;


namespace SELBERO.BaseUI.Container
{	
	/// <summary>
	/// Base container control that manages displays and the variable controls placed on it.
	/// </summary>
	public class FDTBaseContainerControl : FDTCWSDKGuiContainer, IBaseDisplayManager, IBaseVariableWriter
	{
		#region Private Members
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ToolTip BaseToolTip;

		private string m_ActiveDisplay = "";
		private string m_DefaultDisplay = "";

		private bool m_WriteMenuNameSet;
		private string m_WriteMenuName = "";

		private bool m_HandleDisplays = true;
		private enumSDKAccessType m_AccessType = enumSDKAccessType.enumSDKAccessTypeReadWrite;

		private string m_KeyEnterTooltipText = "Press [Enter] to accept the new value.";
		private string m_KeyEnterTooltipVariable = "";
		private int m_KeyEnterTooltipVariableId = 0;
		
		private string m_HelpfileName = "";
		private string m_HelpfileVariable = "";
		private int m_HelpfileVariableId = 0;

		private clsJobManager m_JobManager;
		private ToolTipManager m_TooltipManager;

		private string m_LastErrorValue = "";
		private string m_LastErrorVariable = "";
		private bool m_LastErrorFail = false;
		private int m_LastErrorSDKVariableId = 0;

		private enumWriteValueMode m_DefaultWriteValueMode;
		
		private ObserverCallbackHelper m_ObserverCallbackHelper = null;

		private DianavLoc m_DianavLoc = null;
		private object m_LockObject = new object();

		#endregion
		#region Constructor/Destructor

		/// <summary>
		/// Constructor with parameter if the control have to handle the container displays 
		/// </summary>
		/// <param name="bHandleDisplays">True if Display property should be used to make display invisible</param>
		/// <param name="bUseLabelModule">True is the usage of the label module should be enabled.</param>
		public FDTBaseContainerControl(bool bHandleDisplays, bool bUseLabelModule) : base(bUseLabelModule)
		{
			m_HandleDisplays = bHandleDisplays;
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
			InitializeComponent();
		}

		/// <summary>
		/// Constructor with parameter if the control have to handle the container displays 
		/// </summary>
		/// <param name="handledisplays">True if Display property should be used to make display invisible</param>
		public FDTBaseContainerControl(bool handledisplays) : base(true)
		{
			m_HandleDisplays = handledisplays;
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
			InitializeComponent();
		}

		/// <summary>
		/// Standard constructor. Will handle the containers displays and create a LabelController.
		/// </summary>
		public FDTBaseContainerControl() : base(true) 
		{			
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
			InitializeComponent();
		}

		/// <summary>
		/// Destructor
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

				if( m_TooltipManager != null )
				{
					m_TooltipManager.Dispose();
				}

				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}
			}
			
			m_ObserverCallbackHelper = null;

			m_JobManager = null;
			m_TooltipManager = null;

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
			this.BaseToolTip = new System.Windows.Forms.ToolTip(this.components);
			// 
			// FDTBaseContainerControl
			// 
			this.Name = "CWFDTGuiControlContainer";
			this.Size = new System.Drawing.Size(524, 396);
		}
		#endregion
		#region Private Routines

		/// <summary>
		/// Override this method to initialize the control
		/// </summary>
		protected override void OnInitialized()
		{
			InitControls(this);

			if (m_KeyEnterTooltipVariable != "")
			{
				m_KeyEnterTooltipVariableId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_KeyEnterTooltipVariableId.ToString(), new CWSingleObserver(m_AccessType, m_KeyEnterTooltipVariable, m_ObserverCallbackHelper, m_KeyEnterTooltipVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.STD_ATTR_OBS_X_TOOLTIP }));
			}

			if (m_HelpfileVariable != "")
			{
				m_HelpfileVariableId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_HelpfileVariableId.ToString(), new CWSingleObserver(enumSDKAccessType.enumSDKAccessTypeReadWrite, m_HelpfileVariable, m_ObserverCallbackHelper, m_HelpfileVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME }));
			}
			
			OnConnectionStateChange(CurrentConnectionState);
		}

		private void OnLock(Control ctrlcontainer)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Lock();
				}
				OnLock(ctrl);
			}
		}

		/// <summary>
		/// Override this method to react on the container lock event
		/// </summary>
		protected override void OnLock()
		{
			OnLock(this);
			base.OnLock ();
		}

		private void OnUnlock(Control ctrlcontainer)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).Unlock();
				}
				OnUnlock(ctrl);
			}
		}

		/// <summary>
		/// Override this method to react on the container unlock event
		/// </summary>
		protected override void OnUnlock()
		{
			OnUnlock(this);
			base.OnUnlock();
		}

		/// <summary>
		/// Show the help of the specified helpcontextid
		/// </summary>
		/// <param name="helpcontextid">The specified helpcontextid</param>
		/// <returns></returns>
		public bool ShowHelp(string helpcontextid)
		{
			bool returnvalue = false;
			if (m_HelpfileName != "")
			{	
				Help.ShowHelp(this, m_HelpfileName, HelpNavigator.Topic, helpcontextid);
				returnvalue = true;
			}
			return returnvalue;
		}

		/// <summary>
		/// Validate all values of the controls in this container
		/// </summary>
		/// <param name="errorvariable">Use this variable to set the LastErrorVariable</param>
		/// <returns></returns>
		public bool ValidateValues(string errorvariable)
		{
			if (errorvariable != "")
			{
				m_LastErrorSDKVariableId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_LastErrorSDKVariableId.ToString(), new CWSingleObserver(m_AccessType, errorvariable, m_ObserverCallbackHelper, m_LastErrorSDKVariableId, new enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME }));
			}
			else
			{
				m_LastErrorSDKVariableId = 0;
			}
			m_LastErrorVariable = "";
			m_LastErrorValue = "";
			m_LastErrorFail = false;

			ValidateValues(this);
			if (errorvariable != "")
			{
				ComponentManager.RemoveComponent(m_LastErrorSDKVariableId.ToString());
				m_LastErrorSDKVariableId = 0;
			}

			return m_LastErrorFail == false;
		}

        /// <summary>
        /// Test if the given control is the display given by name.
        /// If not enter this method recursively.
        /// </summary>
        /// <param name="ctrlcontainer">Control to test.</param>
        /// <param name="displayname">Name of the Dianah display.</param>
        /// <returns>True if display exits, False otherwise.</returns>
		private bool ShowDisplay(Control ctrlcontainer, string displayname)
		{
			bool returnvalue = false;
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is BaseDisplayControl && ((BaseDisplayControl)ctrl).DisplayName == displayname)
				{	
					ctrl.Visible = true;
					returnvalue = true;
				}
				returnvalue = returnvalue || ShowDisplay(ctrl, displayname);
			}
			if (returnvalue && ctrlcontainer == this)
			{
				OnShowDisplay(displayname);
			}
			return returnvalue;
		}

        /// <summary>
        /// Makes all BaseDisplay components invisible.
        /// Child controls are searched recursively.
        /// This methode is being used when changing displays.
        /// </summary>
        /// <param name="ctrlcontainer">The parent control where to search</param>
		private void MakeInvisible(Control ctrlcontainer)
		{	
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is BaseDisplayControl)
				{
					ctrl.Visible = false;
				}
				MakeInvisible(ctrl);
			}
		}

		/// <summary>
		/// Show the specified display in this container.
		/// </summary>
		/// <param name="displayname">The name of the display</param>
		/// <returns></returns>
		public virtual bool ShowDisplay(string displayname)
		{
			bool returnvalue = false;
			if (m_HandleDisplays)
			{
				SuspendLayout ();

				MakeInvisible(this);
				m_ActiveDisplay = "";
				if (displayname != "")
				{
					returnvalue = ShowDisplay(this, displayname);
					if (returnvalue)
					{
						m_ActiveDisplay = displayname;
					}
				}
				else
				{
					returnvalue = true;
				}

				ResumeLayout(true);
			}
			else
			{
				m_ActiveDisplay = displayname;
				returnvalue = true;
			}
			return returnvalue;
		}

		/// <summary>
		/// Write all values to DIANAH.
		/// </summary>
		/// <returns></returns>
		public bool WriteValues()
		{
			return WriteValues(this);
		}

		#endregion
		#region Properties

		/// <summary>
		/// Get the active display
		/// </summary>
		public string ActiveDisplay
		{
			get
			{
				return (m_ActiveDisplay != "") ? m_ActiveDisplay : m_DefaultDisplay;
			}
		}

		/// <summary>
		/// Get/Set the access type of this container. Default is work.
		/// </summary>
		public enumSDKAccessType AccessType
		{
			get {return m_AccessType;}
			set 
			{
				m_AccessType = value;
				if (m_AccessType == enumSDKAccessType.enumSDKAccessNone)
				{
					m_AccessType = enumSDKAccessType.enumSDKAccessTypeReadWrite;
				}
			}
		}

		/// <summary>
		/// Get/Set the default display. The default display is returned as active display
		/// when no display is shown.
		/// </summary>
		public string DefaultDisplay
		{
			get {return m_DefaultDisplay;}
			set {m_DefaultDisplay = value;}
		}

		/// <summary>
		/// Read-only. The object manager in charge of processing asynchronous processes.
		/// </summary>
		public CodeWrights.JobManager.clsJobManager JobManager
		{
			get 
			{
				if (m_JobManager == null)
				{
					string full = this.GetType().Assembly.FullName;
					m_JobManager = new clsJobManager(false, -1, this.GetType(), full.Substring(0, full.IndexOf(',')));
				}
				return m_JobManager;
			}
		}

		/// <summary>
		/// Close the user interface module. 
		/// </summary>
		/// <returns></returns>
		public bool CloseUI()
		{
			return JobManager.QueueJob(new Jobs.CJobDestroyModule(SDKManager, ModuleID, new CodeWrights.JobManager.delAsyncJobExecute(Jobs.CJobDestroyModule.DestroyModuleJobExecuter)));
		}

		/// <summary>
		/// Start the specified method
		/// </summary>
		/// <param name="method"></param>
		/// <returns></returns>
		public bool StartMethod(string method)
		{
			bool returnvalue = false;
			ISDKDDObjectID startmenuid = null;
			ISDKDDObjectID startmethodid = null;

			startmethodid = SDKManager.GetObjectID(m_AccessType, method);
			returnvalue = startmethodid != null;
			if (returnvalue)
			{
				startmenuid = SDKManager.GetObjectID(m_AccessType, ActiveDisplay);
			}

			if (returnvalue)
			{
				returnvalue = JobManager.QueueJob(new Jobs.CJobStartMethod(SDKManager, startmenuid, startmethodid, new CodeWrights.JobManager.delAsyncJobExecute(Jobs.CJobStartMethod.StartMethodJobExecuter)));
			}
			return returnvalue;
		}

		/// <summary>
		/// Discard unsaved changes
		/// </summary>
		/// <returns></returns>
		public bool DiscardUnsavedChanges()
		{
			bool returnvalue = false;
			returnvalue = DiscardUnsavedChanges(this);
			OnDiscardUnsavedChanges(returnvalue);
			return returnvalue;
		}


		/// <summary>
		/// Returns the current value of the specified variable name within this container.
		/// The variable must exist within the container. The controls inside this container are asked what they think about
		/// the specified variable.
		/// </summary>
		/// <param name="variablename">The name of the variable the current value must be returned</param>
		/// <param name="value">The current value of the variable.</param>
		/// <returns>True if the control was found, otherwise false.</returns>
		public bool GetCurrentValue(string variablename, ref object value)
		{
			return GetCurrentValue(this, variablename, ref value);
		}

		/// <summary>
		/// Get/Set the default write value mode. If all controls within this container are derived from IBaseVariable,
		/// the container controls the write behaviour. In this case, All values are written with the specified mode.
		/// Othwerise this property have no effect. All BaseDigitalEditbox, BaseEditbox, BaseNumericEditbox, BaseComplexEditbox and BaseTimeEditbox have an own perpertie to control
		/// how to react when a not accepted value is written. Set this property to UseContainerSetting to controller
		/// the write option always by the container.
		/// </summary>
		public enumWriteValueMode DefaultWriteValueMode
		{
			get
			{
				return m_DefaultWriteValueMode;
			}
			set
			{
				if (value != enumWriteValueMode.UseContainerSetting)
				{
					m_DefaultWriteValueMode = value;
				}
			}
		}
		#endregion
		#region IBaseDisplayManager

		/// <summary>
		/// Set the given tooltip to the given control.
		/// </summary>
		/// <param name="control">The control to that the tooltip should be set.</param>
		/// <param name="text">The tooltip text.</param>
		void IBaseDisplayManager.SetTooltip(Control control, string text)
		{
			BaseToolTip.SetToolTip(control, text);
		}

		/// <summary>
		/// Get the current key enter tooltip content.
		/// </summary>
		string IBaseDisplayManager.KeyEnterTooltip
		{
			get {return m_KeyEnterTooltipText;}
		}

		/// <summary>
		/// Get the tooltipcontroller manager.
		/// </summary>
		CodeWrights.WinForms.Controls.ToolTipManager IBaseDisplayManager.ToolTipManager
		{
			get 
			{
				if (m_TooltipManager == null)
				{
					m_TooltipManager = new ToolTipManager(components);
					m_TooltipManager.AutoPopDelay = 5000;
					m_TooltipManager.InitialDelay = 0;
					m_TooltipManager.IsBalloon = true;
					m_TooltipManager.MaxWidth = 400;
					m_TooltipManager.ReshowDelay = 0;
				}
				return m_TooltipManager;
			}
		}
		#endregion
		#region WriteMenu
		/// <summary>
		/// Read-only. The menu that will be used to write data. Will return the active display if the menu name is not set.
		/// </summary>
		public string WriteMenuName
		{
			get
			{
				return (m_WriteMenuNameSet) ? m_WriteMenuName : m_ActiveDisplay;
			}
		}

		/// <summary>
		/// Set the write menu. If this function is called with a non-null parameter the WriteMenuName property of this object
		/// will always return the specified parameter. If this function is called with null as parameter the WriteMenuName property of
		/// this object will always return the ActiveDisplay property.
		/// </summary>
		/// <param name="menuname">The name of the menu. Or null.</param>
		public void SetWriteMenu(string menuname)
		{
			if (menuname != null)
			{
				m_WriteMenuName = menuname;
				m_WriteMenuNameSet = true;
			}
			else
			{
				m_WriteMenuNameSet = false;
			}
		}
		#endregion
		#region Display Error Message

		/// <summary>
		/// Show an error. This function will try to use the form SDK inteface to do this. If this is not possible a messagebox
		/// will be shown.
		/// </summary>
		/// <param name="text">The error to show.</param>
		void IBaseDisplayManager.ShowErrorMessage(string text)
		{
			ISDKUserInteraction sdkui = SDKManager as ISDKUserInteraction;
			if (sdkui != null)
			{
				sdkui.ErrorMessage(ModuleID, text);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(text, ModuleID);
			}
		}
		#endregion
		#region IBaseVariableWriter Membres

		/// <summary>
		/// Write a value to the specified menu. In the controls of this container, there is no need to implement this functionallity again ...
		/// </summary>
		/// <param name="accesstype">Work/Temp/ScratchPad</param>
		/// <param name="displayname">The path of the menu that contains the variable.</param>
		/// <param name="variablename">The path of the variable.</param>
		/// <param name="newvalue">The value to write. An object-value because of the different data-types supported.</param>
		/// <returns>True when the value is written, false otherwise.</returns>
		public bool WriteVariable(SDKTYPELIBLib.enumSDKAccessType accesstype, string displayname, string variablename, object newvalue)
		{
			return WriteVariable(accesstype, displayname, variablename, newvalue, null);
		}

		/// <summary>
		/// Write a value to the specified menu. In the controls of this container, there is no need to implement this functionallity again ...
		/// </summary>
		/// <param name="accesstype">Work/Temp/ScratchPad</param>
		/// <param name="displayname">The path of the menu that contains the variable.</param>
		/// <param name="variablename">The path of the variable.</param>
		/// <param name="newvalue">The value to write. An object-value because of the different data-types supported.</param>
		/// <param name="status">Optional parameter. Make a asynchronous write operation.</param>
		/// <returns>True when the value is written, false otherwise.</returns>
		public bool WriteVariable(SDKTYPELIBLib.enumSDKAccessType accesstype, string displayname, string variablename, object newvalue, ISDKAsyncStatus status)
		{
			bool returnvalue = false;
			if (SDKManager != null)
			{
				try
				{
					ISDKDDObjectID displayid = null;
					returnvalue = true;
					if (displayname != "")
					{
						displayid = SDKManager.GetObjectID(accesstype, displayname);
						returnvalue = displayid != null;
					}
					if (returnvalue)
					{
						ISDKDDObjectID variableid = SDKManager.GetObjectID(accesstype, variablename);
						if ((variableid != null) && (SDKProcessing != null))
						{
							if (displayid != null)
							{
								SDKProcessing.StartMenu(displayid, null);
								SDKProcessing.EnterMenuObject(displayid, variableid, null);
							}

							try
							{
								SDKProcessing.ExecuteMenuObject(displayid, variableid, newvalue, status);
							}
							finally
							{
								if (displayid != null)
								{
									SDKProcessing.ExitMenuObject(displayid, variableid, null);
									SDKProcessing.ExitMenu(displayid, null);
								}
							}
						}
					}
				}
				catch
				{
					returnvalue = false;
				}
			}
			return returnvalue;
		}
		#endregion
		#region IBaseVariableManager Membres
		/// <summary>
		/// Implementedd from IBaseVariableManager.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="changed">True if the value could be changed, otherwise false.</param>
		public virtual void OnChanged(object sender, bool changed)
		{
		}

		#endregion
		#region Event Handling

		/// <summary>
		/// Will be called when a new display will be shown.
		/// </summary>
		/// <param name="displayname">The name of the new display.</param>
		protected virtual void OnShowDisplay(string displayname)
		{
		}

		/// <summary>
		/// Will be called when the action to discard unsaved changes was executed.
		/// </summary>
		/// <param name="success">True if the action was executed successfullay, otherwise false.</param>
		protected virtual void OnDiscardUnsavedChanges(bool success)
		{			
		}

		/// <summary>
		/// Will make all CWBaseDisplay's invisible. 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_HandleDisplays)
			{
				foreach(Control ctrl in this.Controls)
				{
					if (ctrl is BaseDisplayControl)
					{
						ctrl.Visible = false;
					}	
				}
			}
		}

		/// <summary>
		/// gets called when Communication status changes. 
		/// </summary>
		/// <param name="newstate">psdkOnLine or psdkOffline</param>
		protected override void OnConnectionStateChange(enumSDKConnectionState newstate)
		{
			OnConnectionStateChange(this, newstate);
			base.OnConnectionStateChange(newstate);
		}

		/// <summary>
		/// gets called when Language changes. 
		/// </summary>
		/// <param name="strNewLangId">new language</param>
		protected override void OnLangIDChange(string strNewLangId)
		{
			base.OnLangIDChange(strNewLangId);
			OnLangIDChange(this, strNewLangId);
		}

		/// <summary>
		/// Write all values of the controls in this container
		/// </summary>
		/// <param name="pctrl">The parent control where to search</param>
		/// <returns>True if all regiestered controls have written a value, otherwise false</returns>
		private bool WriteValues(Control pctrl)
		{
			bool returnvalue = true;
			foreach (Control ctrl in pctrl.Controls)
			{
				if (ctrl is IBaseVariable)
				{
					if (!((IBaseVariable)ctrl).WriteValue())
					{
						returnvalue = false;
					}
				}
				else if (ctrl is BaseDisplayControl)
				{
					if (!((BaseDisplayControl)ctrl).WriteValues())
					{
						returnvalue = false;
					}
				}
				if (!WriteValues(ctrl))
				{
					returnvalue = false;
				}
			}
			return returnvalue;
		}

		/// <summary>
		/// Validate the values of all controls in this container. Wait maximal 3000 ms. for an answer.
		/// </summary>
		/// <param name="pctrl">Parent control where to search.</param>
		private void ValidateValues(Control pctrl)
		{
			foreach (Control ctrl in pctrl.Controls)
			{
				if (ctrl is IBaseVariable)
				{
					if (((IBaseVariable)ctrl).ValidateVariable() && (m_LastErrorSDKVariableId != 0))
					{
						string lastvariable = ((IBaseVariable)ctrl).VariableName;
						DateTime dttimeout = DateTime.Now;
						while (m_LastErrorVariable != lastvariable)
						{
							TimeSpan ts = DateTime.Now - dttimeout;
							if (ts.TotalMilliseconds >= 3000)
							{
								// No answer from Dianah ...
								m_LastErrorFail = true;
								break;
							}
							Application.DoEvents();
						}	
					}
					if (m_LastErrorFail)
					{
						break;
					}
				}
				ValidateValues(ctrl);
				if (m_LastErrorFail)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Discard unsaved changes within the childs controls.
		/// </summary>
		/// <param name="pctrl">The parent control where to search</param>
		/// <returns>True if any control have discarded any changes, otherwise false</returns>
		private bool DiscardUnsavedChanges(Control pctrl)
		{
			bool returnvalue = false;
			foreach (Control ctrl in pctrl.Controls)
			{
				if (ctrl is IBaseVariable)
				{
					if (((IBaseVariable)ctrl).DiscardUnsavedChanges())
					{
						returnvalue = true;
					}
				}
				else if (ctrl is BaseDisplayControl)
				{
					if (((BaseDisplayControl)ctrl).DiscardUnsavedChanges())
					{
						returnvalue = true;
					}
				}
				if (DiscardUnsavedChanges(ctrl))
				{
					returnvalue = true;
				}
			}
			return returnvalue;
		}
	
		/// <summary>
		/// Returns the current value of the specified variable name within this container.
		/// The variable must exist within the container.
		/// </summary>
		/// <param name="pctrl">The parent control where to search</param>
		/// <param name="variablename">The name of the variable the current value must be returned</param>
		/// <param name="value">The current value of the variable.</param>
		/// <returns>True if the control was found, otherwise false.</returns>
		private bool GetCurrentValue(Control pctrl, string variablename, ref object value)
		{
			bool returnvalue = false;
			bool recognised = false;

			foreach (Control ctrl in pctrl.Controls)
			{
				if (ctrl is IBaseVariable)
				{
					recognised = ((IBaseVariable)ctrl).VariableName == variablename;
					if (recognised && ctrl is BaseLabel)
					{
						recognised = ((BaseLabel)ctrl).LabelType == EnumBaseLabelType.Value;
					}
					if (recognised && ((IBaseVariable)ctrl).GetValue(ref value))
					{
						returnvalue = true;
						break;
					}
				}
				else if (ctrl is BaseDisplayControl)
				{
					if (((BaseDisplayControl)ctrl).GetCurrentValue(variablename, ref value))
					{
						returnvalue = true;
						break;
					}
				}
				if (GetCurrentValue(ctrl, variablename, ref value))
				{
					returnvalue = true;
					break;
				}
			}
			return returnvalue;
		}

		/// <summary>
		/// Initializes all controls in this container and sets the callback for updates.
		/// </summary>
		/// <param name="ctrlcontainer">The parent control where to search</param>
		private void InitControls(Control ctrlcontainer)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{	
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).InitializeControl(ComponentManager, this);
				}
				if (!(ctrl is BaseControl)) InitControls(ctrl);
			}
		}

		/// <summary>
		/// gets called when Communication status changes
		/// </summary>
		/// <param name="ctrlcontainer">The parent where to search</param>
		/// <param name="newstate">psdkOnLine or psdkOffline</param>
		private void OnConnectionStateChange(Control ctrlcontainer, SDKTYPELIBLib.enumSDKConnectionState newstate)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is IBaseVariableManager)
				{
					((IBaseVariableManager)ctrl).OnConnectionStatusChange(newstate);
				}
				OnConnectionStateChange(ctrl, newstate);
			}
		}

		/// <summary>
		/// gets called when Language changes
		/// </summary>
		/// <param name="ctrlcontainer">The parent where to search</param>
		/// <param name="languageid">The new language id.</param>
		private void OnLangIDChange(Control ctrlcontainer, string languageid)
		{
			foreach (Control ctrl in ctrlcontainer.Controls)
			{
				if (ctrl is IBaseVariableManager2)
				{
					((IBaseVariableManager2)ctrl).OnLanguageIdChange(languageid);
				}
				OnLangIDChange(ctrl, languageid);
			}
		}

		/// <summary>
		/// Gets called when a value is changed by the SDK.
		/// </summary>
		/// <param name="iVariable">The specified SDK-ID.</param>
		/// <param name="enObserver">The attribute-id.</param>
		/// <param name="newValue">The new value.</param>
		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (iVariable == m_LastErrorSDKVariableId)
			{
				switch (enObserver)
				{
					case enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME:
					{
						string error = newValue.ToString();
						if (error != m_LastErrorValue)
						{
							m_LastErrorValue = error;
							m_LastErrorVariable = CToolFunctions.NextString(ref error, ":");
							m_LastErrorFail = error != "+";
						}
						break;
					}
				}
			}
			else if (iVariable == m_KeyEnterTooltipVariableId)
			{
				switch (enObserver)
				{
					case enumSDKStdAttributeObserver.STD_ATTR_OBS_X_TOOLTIP:
					{
						m_KeyEnterTooltipText = newValue.ToString();
						break;
					}
				}
			}
			else if (iVariable == m_HelpfileVariableId)
			{
				switch (enObserver)
				{
					case enumSDKStdAttributeObserver.STD_ATTR_OBS_NAME:
					{
						m_HelpfileName = newValue.ToString();
						break;
					}
				}
			}
		}
		#endregion
		#region Properties on Development Sheet
		/// <summary>
		/// Get/Set the name of the Dianah variable to show the keyenter-helptext. Change the display after setting this property.
		/// </summary>
		[System.ComponentModel.DefaultValue("")] 
		public string VariableKeyEnterTooltip
		{
			get {return m_KeyEnterTooltipVariable;}
			set {m_KeyEnterTooltipVariable = value;}
		}

		/// <summary>
		/// Get/Set the name of the Dianah variable to read the helpfile. Change the display after setting this property.
		/// </summary>
		[System.ComponentModel.DefaultValue("")] 
		public string VariableHelpfile
		{
			get {return m_HelpfileVariable;}
			set {m_HelpfileVariable = value;}
		}
		#endregion

        /// <summary>
        /// Get the dianav localization instance
        /// </summary>
		public DianavLoc DianavLoc
		{
			get 
			{
				lock (m_LockObject)
				{
					if (m_DianavLoc == null)
					{
						m_DianavLoc = new DianavLoc(SDKManager.DDInformation.DataPath);
					}
				}
				return m_DianavLoc;
			}
		}
		/// <summary>
		/// Get the current language id.
		/// </summary>
		public string LanguageId
		{
			get {return CurrentLanguageId;}
		}

		/// <summary>
		/// Get the current connection state.
		/// </summary>
		public enumSDKConnectionState ConnectionState
		{
			get {return CurrentConnectionState;}
		}
	}
}
