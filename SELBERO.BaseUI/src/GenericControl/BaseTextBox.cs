using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeWrights.WinForms.Controls;
using SDKTYPELIBLib;
using CWGenericSDKModule;
using SELBERO.BaseUI.General;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericControl ;
namespace SELBERO.BaseUI.GenericControl
{
	//**********************************************************************************
	//  Class BaseTextBox
	//----------------------------------------------------------------------------------
	//    This class implements a text box connected to an SDK variable.
	/// <summary>
	///    This class implements a text box connected to an SDK variable.
	///    This control can be viewed as
	///    extension of the windows forms class <see cref="System.Windows.Forms.TextBox"/>.<br/>
	///    This control is especially designed to be used together with the
	///    BaseUI tool.
	/// </summary>
	//----------------------------------------------------------------------------------
	[ComVisible(false)]
	public class  BaseTextBox:  System.Windows.Forms.TextBox, IBaseVariableManager, IBaseVariable, IBaseVariable2, SELBERO.BaseUI.Interfaces.IBaseHelp
	{
		#region variables
		private System.ComponentModel.Container components = null;


		// string with name for SDK variable
		private string m_SDKVariable = "";
		// string with name for SDK validation variable
		private string m_SDKValidateVariable = "";

		// string array with name of additional variables needed for validation
		private string[] m_AdditionalValidateVariables = null;

		// numeric Id for SDK variable
		private int m_SDKVariableId;
		// numeric Id for SDK validation variable
		private int m_ValidateVariableId;

		//access type to SDK variables
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;

		// effective access type to SDK variables
		private SDKTYPELIBLib.enumSDKAccessType m_UsedSDKAccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;

		// component manager object (for InitializeControl)
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
		// display manager object (for InitializeControl)
		private IBaseDisplayManager m_DisplayManager = null;
		// variable writer object (for InitializeControl)
		private IBaseVariableWriter m_VariableWriter = null;

		// flag indicating value has changed
		private bool m_Changed = false;
		// flag indicating value should be validated
		private bool m_Validate = false;
		// flag indicating change events are blocked
		private bool m_ChangeBlocked = false;

		// write value mode option
		private enumWriteValueMode m_WriteValueMode = enumWriteValueMode.UseContainerSetting;

		// flag indicating to show changed state
		private bool m_ShowToBeWrittenState = true;
		// default background color
		private System.Drawing.Color m_DefBackColor;
		// default tab stop property
		private bool m_DefTabStop;
		// default foreground color
		private System.Drawing.Color m_DefForeColor;

		// flag indicating display in read only mode
		private bool m_bReadonly = false;
		// flag indicating display is unavailable
		private bool m_bLocked= false;
		// background color for read only mode (Color.Empty -> use parents color)
		private System.Drawing.Color m_ReadonlyBackColor = System.Drawing.Color.Empty;

		// valid characters
		private string m_ValidCharacters = "";

		//Validity
		private bool m_UseValidity = true;

		//Handling
		private bool m_UseHandling = true;

		//cached text value
		private string m_Value = "";

		//list of sdk component ids
		private System.Collections.ArrayList m_SdkIdList;

		//Observer callback helper
		private ObserverCallbackHelper m_ObserverCallbackHelper;

		//Display controls in readonly mode during timer event
		private enumReadonlyHandlingMode m_ReadonlyHandlingMode = enumReadonlyHandlingMode.Readonly;

		/// <summary>
		///    This delegate is a multicast delegate. Handlers supporting this delegate
		///    needs to have the same signature as <see cref="DelegateOnChanged"/>.
		/// </summary>
		//----------------------------------------------------------------------------------
		public event DelegateOnChanged OnChanged = null;

		//number format string
		private string m_LabelFormat = "";

		//value object
		private object m_ObjectValue = ""; 

		//---Help------

		private string m_HelpContextId = null;
		private string m_HelpAnchor = null;
		#endregion

		#region constructors
		//----------------------------------------------------------------------------------
		//
		public BaseTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_DefForeColor = this.ForeColor;
			m_DefBackColor = this.BackColor;
			m_DefTabStop = this.TabStop;

			m_SdkIdList = new System.Collections.ArrayList();
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(this.OnObserverUpdate));
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region public methods
		/// <summary>
		///    Overloaded dispose function.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if((m_VariableWriter!=null)&&(ControlWriteValueMode==enumWriteValueMode.AutoWrite))
				{
					WriteValue();
				}

				if((m_ComponentManager!=null)&&(m_SdkIdList!=null))
				{
					for(int i =0; i < m_SdkIdList.Count; i++)
					{

						m_ComponentManager.RemoveComponent((string)m_SdkIdList[i]);
					}
				}
				if(m_ObserverCallbackHelper!=null)
				{
					m_ObserverCallbackHelper.Dispose();
				}

				if( components != null )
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

		//----------------------------------------------------------------------------------
		//    Updates the display independent of events.
		/// <summary>
		///    Updates the display independent of events.
		///    Use this function display computed values.
		/// </summary>
		//----------------------------------------------------------------------------------
		private void UpdateValue()
		{
			string toDisplay = "";
			m_ChangeBlocked = true;
			if ((m_LabelFormat!="")&&(m_ObjectValue.GetType()!=typeof(String)))
			{	
				toDisplay = String.Format("{0:"+m_LabelFormat+"}", m_ObjectValue);
			}
			else
			{
				toDisplay = m_ObjectValue.ToString();
			}
			Text = TranslateReadValue(toDisplay);
			m_ChangeBlocked = false;
			m_Value = this.Text;
		}

		//----------------------------------------------------------------------------------
		//    Adds an observer to the IXPComponentManager
		/// <summary>
		///    Adds an observer to the IXPComponentManager and remembers its name.
		/// </summary>
		/// <param name="comp">
		///    pointer to <see cref="CWGenericSDKModule.IXPComponent"/> interface to
		///    the observer to be added.
		/// </param>
		//----------------------------------------------------------------------------------
		private void AddObserver(int id ,CWGenericSDKModule.IXPComponent comp)
		{
			string SDKComponentID = id.ToString();
			m_SdkIdList.Add(SDKComponentID);
			m_ComponentManager.AddComponent(SDKComponentID,comp);
		}

		//----------------------------------------------------------------------------------
		//    Sets the changed flag
		/// <summary>
		///    Sets the changed flag and notifies the listeners.
		/// </summary>
		//----------------------------------------------------------------------------------
		private void SetChanged(bool changed)
		{
			if (m_Changed!=changed)
			{
				m_Changed=changed;
				if(OnChanged!=null)
				{
					OnChanged(this, m_Changed);
				}
				if(m_VariableWriter !=null)
				{
					m_VariableWriter.OnChanged(this, m_Changed);
				}
			}
		}
		#endregion

		#region IBaseVariableManager implementation
		//----------------------------------------------------------------------------------
		//    Implementation of OnConnectionStatusChanged
		/// <summary>IBaseVariableManager
		///    Implementation of <see cref="IBaseVariableManager.OnConnectionStatusChange"/>.
		///    Currently unused in this control.
		/// </summary>
		//----------------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
		}


		//----------------------------------------------------------------------------------
		//    Implementation of InitializeControl
		/// <summary>IBaseVariableManager
		///    Implementation of <see cref="IBaseVariableManager.InitializeControl"/>.
		/// </summary>
		//----------------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			int newID=0;
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = BaseControl.GetVariableWriter(Parent);
			if(m_UsedSDKAccessType==(SDKTYPELIBLib.enumSDKAccessType)(-1))
			{
				m_UsedSDKAccessType = BaseControl.GetContainerAccessType(Parent);
			}

			if(m_SDKVariable!="")
			{
				newID = SDKComponentObserverDesc.GetNextId();
				m_SDKVariableId= newID;
				AddObserver(newID, new CWSingleObserver( m_UsedSDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, newID, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY,enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE,enumSDKStdAttributeObserver.SDKOBSERVER_STATUS));
			}
			if (m_SDKValidateVariable!="")
			{
				m_ValidateVariableId = SDKComponentObserverDesc.GetNextId();
				AddObserver(m_ValidateVariableId, new CWSingleObserver( m_UsedSDKAccessType, m_SDKValidateVariable, m_ObserverCallbackHelper, m_ValidateVariableId,enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
			}
		}


		//----------------------------------------------------------------------------------
		//    Implementation of Lock
		/// <summary>IBaseVariableManager
		///    Implementation of <see cref="IBaseVariableManager.Lock"/>.
		/// </summary>
		//----------------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.Lock()
		{
			m_bLocked = true;
			UpdateLockStatus();
		}

		//----------------------------------------------------------------------------------
		//    Implementation of Unlock
		/// <summary>IBaseVariableManager
		///    Implementation of <see cref="IBaseVariableManager.Unlock"/>.
		/// </summary>
		//----------------------------------------------------------------------------------
		void SELBERO.BaseUI.IBaseVariableManager.Unlock()
		{
			m_bLocked = false;
			UpdateLockStatus();
		}
		#endregion

		#region Private delegates
		private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
		#endregion

		#region Private Function DoOnUpdate
		//----------------------------------------------------------------------------------
		//    Change display based on attribute changed.
		/// <summary>
		///    This function changes the control's display according to the state
		///    of certain observed attributes.
		/// </summary>
		/// <param name="iVariable">
		///    Id of observed attribute.
		/// </param>
		/// <param name="enObserver">
		///    Kind of changed attribute. See <see cref="SDKTYPELIBLib.enumSDKStdAttributeObserver"/>
		///    for valid values
		/// </param>
		/// <param name="newValue">
		///    New value of observed atribute.
		/// </param>
		//----------------------------------------------------------------------------------
		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (iVariable== m_SDKVariableId)
			{
				switch (enObserver)		// check which attribute has changed
				{
					case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:		// the displayed value: change display
					{
						m_ChangeBlocked = true;	
						DiscardUnsavedChanges();
						m_ChangeBlocked = false;
						m_ObjectValue = newValue;
						UpdateValue();
						break;
					}
					case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:	// the handling mode (read/write)?
					{
						if (m_UseHandling)
						{
							if((int)newValue == 1)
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
					}
					case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:		// the validity: change display
					{
						if(m_UseValidity)
						{
							this.Visible =Convert.ToBoolean(newValue);
						}
						break;
					}
					case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:	// flag indicating value has been changed
					{
						if (ControlWriteValueMode!=enumWriteValueMode.EnterKeyTrigger)
						{
							if(m_ShowToBeWrittenState && ((enumSDKObserverStatusType)newValue==enumSDKObserverStatusType.eSDKObsStatusToBeWritten))
							{
								this.ForeColor =CConsts.CCOLOR_TOBEWRITTEN;
							}
							else
							{
								this.ForeColor =m_DefForeColor;
							}
						}
					}
						break;
				}
			}
			else if ((iVariable == m_ValidateVariableId))
			{
				string returnstring =newValue.ToString();
				if (CToolFunctions.NextString(ref returnstring,":")=="UPDATE")
				{
					if (CToolFunctions.NextString(ref returnstring,"=")==m_SDKVariable)
					{
						m_ChangeBlocked = true;
						Text = returnstring;
						m_ChangeBlocked = false;
						if((ControlWriteValueMode==enumWriteValueMode.AutoWrite)||(ControlWriteValueMode==enumWriteValueMode.EnterKeyTrigger))
						{
							m_Changed = true;
							WriteValue();
						}
					}
				}
			}
		}
		#endregion

		#region private stuff

		//----------------------------------------------------------------------------------
		//    Calls <see cref="DoOnUpdate">DoOnUpdate</see>, asynchronously if needed.
		//----------------------------------------------------------------------------------
		void OnObserverUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired != true)
				{				
					DoOnUpdate(iVariable,enObserver,newValue);
				}
				else
				{
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate),new object[]{iVariable, enObserver, newValue});
				}
			}
		}
		#endregion

		#region properties
		//----------------------------------------------------------------------------------
		//    Implementation of property UseHandling
		/// <summary>
		///    Flag to set whether the handling mode of the variable is used or not.
		/// </summary>
		//----------------------------------------------------------------------------------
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

		//----------------------------------------------------------------------------------
		//    Implementation of property Handling
		/// <summary>
		///    Read/write handling of the control.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue(enumHandling.ReadWrite)]
		public enumHandling Handling
		{
			get
			{
				if(m_bReadonly)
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
				if (value == enumHandling.ReadOnly)
				{
					m_bReadonly = true;
				}
				else
				{
					m_bReadonly = false;
				}
				UpdateLockStatus();
			}
		}
		#endregion

		#region public methods
		//----------------------------------------------------------------------------------
		//    Performs variable validations needed by modulegen
		/// <summary>
		///    Performs variable validations needed by modulegen.
		/// </summary>
		//----------------------------------------------------------------------------------
		public bool ValidateVariable()
		{
			bool returnvalue = false;
			if(m_SDKValidateVariable!="")
			{
				string validateString= "VALIDATE:"+m_SDKVariable+"="+this.Text;
				if(m_AdditionalValidateVariables !=null)
				{
					object aRetvalue = null;
					for(int i=0; i<m_AdditionalValidateVariables.Length; i++)
					{
						if(m_DisplayManager.GetCurrentValue(m_AdditionalValidateVariables[i],ref aRetvalue))
						{
							validateString +="|"+ m_AdditionalValidateVariables[i]+"="+aRetvalue.ToString();
						}
					}
				}
				m_VariableWriter.WriteVariable(m_UsedSDKAccessType,m_DisplayManager.WriteMenuName,m_SDKValidateVariable,validateString);
				returnvalue = true;
			}
			return returnvalue;
		}

		//----------------------------------------------------------------------------------
		//    Implementation of property VariableName
		/// <summary>
		///    Name of the variable this control is connected to.
		/// </summary>
		//----------------------------------------------------------------------------------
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
	
		//----------------------------------------------------------------------------------
		//    Implementation of property LabelUsage
		/// <summary>
		///    Not supperted here; always enumSDKLabelUsage.Text.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get
			{
				return enumSDKLabelUsage.Text;
			}
			set
			{
			}
		}

		//----------------------------------------------------------------------------------
		//    Implementation of property AccessType
		/// <summary>
		///    Access type to SDK.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead)]
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			get
			{
				return m_SDKAccessType;
			}
			set
			{
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
			}
		}

		//----------------------------------------------------------------------------------
		//    Implementation of property ShowToBeWrittenState
		/// <summary>
		///    Flag to set wether changed state should be visualized or not.
		/// </summary>
		//----------------------------------------------------------------------------------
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

		//----------------------------------------------------------------------------------
		//    Implementation of property ValidCharacters
		//    String with characters to be used as filter for display entering.
		/// <summary>
		///    String with characters to be used as filter for display entering.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue("")]
		public string ValidCharacters
		{
			get
			{
				return m_ValidCharacters;
			}
			set
			{
				m_ValidCharacters = value;
			}
		}


		//----------------------------------------------------------------------------------
		//    Implementation of property WriteValueMode
		/// <summary>
		///    Mode used to write the current value.
		/// </summary>
		//----------------------------------------------------------------------------------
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

		//----------------------------------------------------------------------------------
		//    Implementation of WriteValue
		/// <summary>
		///    Triggers writing of current value.
		/// </summary>
		//----------------------------------------------------------------------------------
		public bool WriteValue()
		{
			bool bOk = false;
			if((m_Changed==true)&&(m_VariableWriter!=null))
			{
				bOk = m_VariableWriter.WriteVariable(m_UsedSDKAccessType,(m_DisplayManager!=null ? m_DisplayManager.WriteMenuName : ""),m_SDKVariable,TranslateWriteValue(Text)); 
				if(ControlWriteValueMode==enumWriteValueMode.EnterKeyTrigger)
				{
					if((m_DisplayManager!=null)&&(m_DisplayManager.ToolTipManager!=null))
					{
						m_DisplayManager.ToolTipManager.SetStaticToolTip(this,ToolTipInfo.Empty, ToolTipStaticPosition.BottomRight);
					}
				}
				else 
				{
					Font = new Font(Font, FontStyle.Regular);
				}
				SetChanged(false);
			}
			else
			{
				bOk=true;
			}

			return bOk;
		}

		//Validity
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
		//----------------------------------------------------------------------------------
		//    Implementation of DiscardUnsavedChanges
		/// <summary>
		///    Triggers discarding of unsaved changes.
		/// </summary>
		//----------------------------------------------------------------------------------
		public bool DiscardUnsavedChanges()
		{
			bool bOk = false;

			if(((ControlWriteValueMode!=enumWriteValueMode.AutoWrite)&&(m_Changed)))
			{
				if(this.Text!=m_Value)
				{	
					m_ChangeBlocked = true;
					this.Text = m_Value;
					m_ChangeBlocked = false;
				}
				if(ControlWriteValueMode==enumWriteValueMode.EnterKeyTrigger)
				{
					if((m_DisplayManager!=null)&&(m_DisplayManager.ToolTipManager!=null))
					{
						m_DisplayManager.ToolTipManager.SetStaticToolTip(this,ToolTipInfo.Empty, ToolTipStaticPosition.BottomRight);
					}
				}
				else 
				{
					Font = new Font(Font, FontStyle.Regular);
				}
				SetChanged(false);
				m_Validate = false;
				bOk = true;
			}

			return bOk;
		}

		//----------------------------------------------------------------------------------
		//    Implementation of GetValue
		/// <summary>
		///    Returns the contents of the textbox.
		/// </summary>
		//----------------------------------------------------------------------------------
		public bool GetValue(ref object value)
		{
			value = Text;
			return true;
		}

		//----------------------------------------------------------------------------------
		//    Implementation of SetValue
		/// <summary>
		///     Sets the control to the value.
		/// </summary>
		//----------------------------------------------------------------------------------
		public bool SetValue(object value)
		{
			m_Value = value.ToString();
			Text = m_Value;
			return true;
		}

		#endregion
		#region properties

		//----------------------------------------------------------------------------------
		//    Implementation of property ReadonlyHandlingMode
		///////
		/// <summary>
		///    Defines the way the display is controlled when in read-only mode.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue(enumReadonlyHandlingMode.Readonly)]
		public enumReadonlyHandlingMode ReadonlyHandlingMode
		{
			get
			{
				return m_ReadonlyHandlingMode;
			}
			set
			{
				m_ReadonlyHandlingMode = value;
				UpdateLockStatus();
			}
		}
		
		//----------------------------------------------------------------------------------
		//    Implementation of property LabelFormat
		/// <summary>
		///    Format string for values displayed. Uses .NET String.Format conventions.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue("")]
		public string LabelFormat
		{
			get
			{
				return m_LabelFormat;
			}
			set
			{
				if(m_LabelFormat!=value)
				{
					m_LabelFormat = value;
					UpdateValue();
				}
			}
		}

		public string HelpContextId
		{
			get
			{
				return m_HelpContextId;
			}
			set
			{
				m_HelpContextId = value;
			}
		}

		[DefaultValue(null)]
		public string HelpAnchor
		{
			get
			{
				return m_HelpAnchor;
			}
			set
			{
				m_HelpAnchor = value;
			}
		}
		
		[DefaultValue(typeof(Color), "")]
		public Color ReadOnlyBackColor
		{
			get
			{
				return m_ReadonlyBackColor;
			}
			set
			{
				m_ReadonlyBackColor = value;
			}
		}

		//----------------------------------------------------------------------------------
		//    Implementation of property ValidationVariableName
		/// <summary>
		///    Name of the validation variable this control is connected to.
		/// </summary>
		//----------------------------------------------------------------------------------
		[DefaultValue("")]
		public string ValidationVariableName
		{
			get
			{
				return m_SDKValidateVariable;
			}
			set
			{
				m_SDKValidateVariable = value;
			}
		}
		#endregion
		#region Public function SetAdditionalValidationVariables
		//----------------------------------------------------------------------------------
		//    Define additional variables which are needed for validation
		/// <summary>
		///    Some variables are necessary for validation. This functions takes a string
		///    array and stores it. The current values of these variables are
		///    transported together with the value of this control to the
		///    validation variable.
		/// </summary>
		//----------------------------------------------------------------------------------
		public void SetAdditionalValidationVariables(string[] variables)
		{
			m_AdditionalValidateVariables = variables;
		}

		#endregion
		#region OnLeave
		//----------------------------------------------------------------------------------
		//    Overloaded function OnLeave
		/// <summary>
		///    Overloaded function.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected override void OnLeave(EventArgs e)
		{
			//validate and write value
			ValidateAndWriteValue(false);
			base.OnLeave (e);
		}
		#endregion

		#region wndproc
		//----------------------------------------------------------------------------------
		//    Overloaded function WndProc
		/// <summary>
		///    Overloaded function WndProc.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected override void WndProc(ref Message m)
		{
			switch(m.Msg) 
			{ 
				case 0x08 : //WM_KILLFOCUS
					ValidateAndWriteValue(false);
					break; 

				default: 
					break; 
			}
			base.WndProc (ref m);
		}
		#endregion

		#region OnTextChanged
		//----------------------------------------------------------------------------------
		//    Overloaded function OnTextChanged
		/// <summary>
		///    Overloaded function.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected override void OnTextChanged (EventArgs e)
		{
			if(m_ChangeBlocked==false)
			{

				bool bValid = true;
				if( m_ValidCharacters!="")
				{
					m_ChangeBlocked = true;
					bValid=CToolFunctions.ValidateControlText(this,m_ValidCharacters); 
					if(!bValid)
					{
						this.SelectionStart=this.Text.Length;
					}
					m_ChangeBlocked = false;
				}
				if(bValid)
				{
					if(m_Changed==false)
					{
						SetChanged(true);
						if(ControlWriteValueMode==enumWriteValueMode.EnterKeyTrigger)
						{
							if((m_DisplayManager!=null)&&(m_DisplayManager.ToolTipManager!=null))
							{
								m_DisplayManager.ToolTipManager.SetStaticToolTip(this,new ToolTipInfo(m_DisplayManager.KeyEnterTooltip), ToolTipStaticPosition.BottomRight);
							}
						}
						else 
						{
							Font = new Font(Font, FontStyle.Bold);
						}
					}
					else if(m_Value==Text)
					{
						DiscardUnsavedChanges();
					}
					m_Validate=true;
				}
			}
			base.OnTextChanged(e);
		}
		#endregion

		#region OnKeyPress
		//----------------------------------------------------------------------------------
		//    Overloaded function OnKeyPress
		/// <summary>
		///    Overloaded function.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected override void OnKeyPress (KeyPressEventArgs e)
		{

			switch (e.KeyChar )
			{
				case '\x0D':	//enter key
				{
					ValidateAndWriteValue(true);
					switch(ControlWriteValueMode)
					{
						case enumWriteValueMode.AutoWrite:
						case enumWriteValueMode.EnterKeyTrigger:
							e.Handled = true;
							break;
					}
						break;
				}
				case '\x1B':	//escape key
				{
					if(ControlWriteValueMode == enumWriteValueMode.EnterKeyTrigger)
					{
						DiscardUnsavedChanges();
						e.Handled = true;
					}
					break;
				}
			}
			base.OnKeyPress (e);
		}
		#endregion

		#region onParentBackColorChanged
		//----------------------------------------------------------------------------------
		//    Overloaded function OnParentBackColorChanged
		/// <summary>
		///    Overloaded function used to update display in read-only mode.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected override void OnParentBackColorChanged(EventArgs e)
		{
			UpdateLockStatus();
		}
		#endregion

		#region Private protected properties
		//----------------------------------------------------------------------------------
		//    Implementation of ControlWriteValueMode
		/// <summary>
		///    Returns the write parameter to use.
		/// </summary>
		//----------------------------------------------------------------------------------
		private enumWriteValueMode ControlWriteValueMode
		{
			get
			{
				enumWriteValueMode aWriteValueMode = m_WriteValueMode; 
				if(m_WriteValueMode ==enumWriteValueMode.UseContainerSetting)
				{
				
					if(m_DisplayManager!=null)
					{
						aWriteValueMode = m_DisplayManager.DefaultWriteValueMode;
					}
					else // no control container, fall back to safe mode.
					{
						aWriteValueMode = enumWriteValueMode.AutoWrite;
					}
				}

				return aWriteValueMode;
			}
		}
		#endregion

		#region Private functions
		//----------------------------------------------------------------------------------
		//    Validate and Write value
		/// <summary>
		///    Performs validation and value writing.
		/// </summary>
		//----------------------------------------------------------------------------------
		private void ValidateAndWriteValue(bool enterkeyflag)
		{

			enumWriteValueMode RealWriteValueMode = ControlWriteValueMode;

			if(m_Validate==true)
			{
				if((m_VariableWriter!=null))
				{
					if(!((RealWriteValueMode==enumWriteValueMode.EnterKeyTrigger)&&(enterkeyflag==false)))
					{
						m_Validate = false;
						//write validate variables
						ValidateVariable();
					}
				}
			}
			
			switch(RealWriteValueMode)
			{
				case enumWriteValueMode.AutoWrite:
					WriteValue();
					break;
				case enumWriteValueMode.EnterKeyTrigger:
					if(enterkeyflag==true)
					{
						WriteValue();
					}
					else
					{
						DiscardUnsavedChanges();
					}
					break;
			}
		}


		//----------------------------------------------------------------------------------
		//    Update display to reflect new lock status
		/// <summary>
		///    Update display to reflect new lock status
		/// </summary>
		//----------------------------------------------------------------------------------
		private void UpdateLockStatus()
		{
			if(m_bReadonly || m_bLocked)
			{
				if(m_ReadonlyHandlingMode == enumReadonlyHandlingMode.Readonly)
				{
					if(m_ReadonlyBackColor==System.Drawing.Color.Empty)
					{
						BackColor = (Parent != null) ? Parent.BackColor : BackColor;
					}
					else
					{
						BackColor = m_ReadonlyBackColor;
					}
					TabStop = false;
					this.ReadOnly = true;
				}
				else
				{
					Enabled = false;
				}
			}
			else
			{
				if (m_ReadonlyHandlingMode == enumReadonlyHandlingMode.Readonly)
				{
					BackColor = m_DefBackColor;
					TabStop = m_DefTabStop;
					this.ReadOnly = false;
				}
				else
				{
					Enabled = true;
				}
			}
		}

		//----------------------------------------------------------------------------------
		//    Virtual function to translate write value
		/// <summary>
		///    Virtual function to translate write value.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected virtual string TranslateWriteValue(string text)
		{
			return text;
		}

		//----------------------------------------------------------------------------------
		//    Virtual function to translate read value
		/// <summary>
		///    Virtual function to translate read value.
		/// </summary>
		//----------------------------------------------------------------------------------
		protected virtual string TranslateReadValue(string text)
		{
			return text;
		}
		#endregion
	}
}
