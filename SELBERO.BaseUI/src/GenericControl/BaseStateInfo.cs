/*
 * Shows a status icon for one SDK variable, and optionally for the unsaved-change state of another
 * linked control. InitializeControl registers a status and visibility observer; callbacks are
 * moved to the UI thread by OnObserverUpdate and stored by DoOnUpdate in both m_Value and
 * m_BaseCodeValue, and SetStatus maps m_Value to an image. AddChangeBaseObject subscribes to
 * another IBaseVariable's OnChanged: while that control reports a change, the icon shows
 * to-be-written, and when the change clears, the last SDK status returns. The control writes
 * nothing, so most IBaseVariable members return fixed values or ignore their input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI.Classes;
using SDKTYPELIBLib;
using CWGenericSDKModule;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// B-Control BaseStateInfo
	/// </summary>
	[ComVisible(false)]
	public class BaseStateInfo : BaseControl, IBaseVariableManager, IBaseVariable
	{
		#region Member
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private bool m_UseValidity = true;
		private enumSDKLabelUsage m_SDKLabelUsage = enumSDKLabelUsage.Text;
		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		private IBaseVariableWriter m_VariableWriter = null;
		private bool m_bReadonly = false;
		private bool m_bLocked = false;
		/// <summary>
		/// Status currently shown; may be overridden by the linked control or SetValue.
		/// </summary>
		private SDKTYPELIBLib.enumSDKObserverStatusType m_Value = SDKTYPELIBLib.enumSDKObserverStatusType.eSDKObsStatusInvalidStatus;
		/// <summary>
		/// Last status received from the SDK, restored when the linked control's change is cleared.
		/// </summary>
		private SDKTYPELIBLib.enumSDKObserverStatusType m_BaseCodeValue = SDKTYPELIBLib.enumSDKObserverStatusType.eSDKObsStatusInvalidStatus;
		private ArrayList m_SdkIdList;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		private System.Windows.Forms.ImageList imglstStatusIcon;
		private System.Windows.Forms.PictureBox picState;
		/// <summary>
		/// Linked control whose OnChanged event drives the to-be-written icon.
		/// </summary>
		IBaseVariable m_BaseChangeObject = null;
		#endregion
		#region Construction and destruction
		/// <summary>
		/// Der Konstruktor.
		/// </summary>
		public BaseStateInfo()
		{
			// Required for designer support.
			InitializeComponent();
			m_SdkIdList = new ArrayList();
			// Only the standard attribute callback is needed; this control registers no label
			// observers.
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// <para>Free all used IDisplayObserver-Objects. </para>	
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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

				if (m_BaseChangeObject != null)
				{
					// Unsubscribing with a new delegate instance works because delegates compare
					// by target and method; it keeps the linked control from calling into a
					// disposed control.
					m_BaseChangeObject.OnChanged -= new DelegateOnChanged(OnBaseObjectChange);
				}
			}

			m_SdkIdList = null;
			m_ObserverCallbackHelper = null;
			m_VariableWriter = null;
			m_ComponentManager = null;
			m_DisplayManager = null;
			m_BaseChangeObject = null;
			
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseStateInfo));
			this.imglstStatusIcon = new System.Windows.Forms.ImageList(this.components);
			this.picState = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// imglstStatusIcon
			// 
			this.imglstStatusIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.imglstStatusIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStatusIcon.ImageStream")));
			this.imglstStatusIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// picState
			// 
			this.picState.BackColor = System.Drawing.Color.Transparent;
			this.picState.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picState.Location = new System.Drawing.Point(0, 0);
			this.picState.Name = "picState";
			this.picState.Size = new System.Drawing.Size(64, 56);
			this.picState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picState.TabIndex = 0;
			this.picState.TabStop = false;
			this.Controls.Add(this.picState);
			this.Name = "BaseStateInfo";
			this.Size = new System.Drawing.Size(64, 56);
			this.ResumeLayout(false);
		}
		#endregion
		#region IBaseVariableManager-Member
		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
			// this control needs nothing to be done on connection status change
		}

		/// <summary>
		/// Must run before any status arrives; stores the managers and registers the observer when
		/// a variable name is set.
		/// </summary>
		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			m_ComponentManager = componentmanager;
			m_DisplayManager = displaymanager;
			m_VariableWriter = GetVariableWriter(this.Parent);
			// -1 makes the control take the access type from its container.
			if ((int) m_UsedSDKAccessType == -1)
			{
				m_UsedSDKAccessType = GetContainerAccessType(this.Parent);
			}

			if (m_SDKVariable != "") 
			{
				int iId = 0;
				iId = SDKComponentObserverDesc.GetNextId();
				// Only status and visibility are observed; the variable's value itself is never
				// displayed.
				AddObserver(iId, new CWSingleObserver(m_UsedSDKAccessType ,m_SDKVariable , m_ObserverCallbackHelper, iId
					, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS
					, enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE
					));
			}
		}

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
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					// Both fields are updated so a later cleared change on the linked control
					// returns to this status.
					m_Value = (enumSDKObserverStatusType)newValue;
					m_BaseCodeValue = m_Value;
					SetStatus();
					break;
				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					if (m_UseValidity)
					{
						this.Visible = Convert.ToBoolean(newValue);
					}
					break;
			}
		}
	
		private delegate void DoOnLabelUpdateDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
		/// <summary>
		/// Callbacks may come from another thread; BeginInvoke queues the update, and callbacks
		/// after disposal are dropped.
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

		#endregion
		#region IBaseVariable-Member
		/// <summary>
		/// Festlegung ob Handling aktiv ist oder nicht
		/// </summary>
		[DefaultValue(true)]
		bool IBaseVariable.UseHandling
		{
			// Fixed to true; assignments are ignored.
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// Status der Eingabemöglichkeiten des Controls.
		/// </summary>		
		[DefaultValue(enumHandling.ReadWrite)]
		enumHandling IBaseVariable.Handling
		{
			get
			{
				return enumHandling.ReadWrite;
			}
			set
			{
			}
		}

		/// <summary>
		/// UserEvent bei veraenderungen an dieser Variablen
		/// </summary>		
		event DelegateOnChanged IBaseVariable.OnChanged
		{
			// Empty accessors: handlers added through the interface are neither stored nor ever
			// called.
			add
			{
			}
			remove
			{
			}
		}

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
		public enumSDKAccessType AccessType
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

		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get
			{
				// Fixed; the control never writes, so the setting has no effect.
				return enumWriteValueMode.UseContainerSetting;
			}
			set
			{
			}
		}

		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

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

		/// <summary>
		/// Methode, um den Wert zu schreiben
		/// </summary>
		public bool WriteValue()
		{
			// Nothing to write, so the call always reports success.
			return true;
		}

		/// <summary>
		/// Festlegung ob Validity aktiv ist oder nicht
		/// </summary>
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
			return false;
		}

		public bool GetValue(ref object value)
		{
			// Returns the displayed status, which may be the linked-control override rather than
			// the SDK status.
			value = m_Value;
			return true;
		}
		public bool SetValue(object value)
		{
			bool bRval = false;
			// Only a status enum value is accepted; m_BaseCodeValue is left alone, so a later
			// cleared change on the linked control shows the SDK status again.
			if (value is SDKTYPELIBLib.enumSDKObserverStatusType)
			{
				m_Value = (SDKTYPELIBLib.enumSDKObserverStatusType) value;
				SetStatus();
				bRval = true;
			}
			return bRval;
		}
		#endregion
		#region Helper
		private void AddObserver(int id, IXPComponent comp)
		{
			string strId = id.ToString();
			m_SdkIdList.Add(strId);
			m_ComponentManager.AddComponent(strId, comp);
		}
		/// <summary>
		/// Enabled follows the Lock and Unlock calls.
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

		/// <summary>
		/// Den Status updaten
		/// </summary>
		private void SetStatus()
		{
			System.Drawing.Image img = null;

			// Only the to-be-written status shows an image (index 1 of the image list); every
			// other status clears the picture.
			switch (m_Value)
			{
				case enumSDKObserverStatusType.eSDKObsStatusToBeWritten:
					img = imglstStatusIcon.Images[1];
					break;
			}
			picState.Image = img;
		}

		/// <summary>
		/// Ein Base Control hinzufügen um Changed-Zustände von diesem Control zu berucksichtigen
		/// </summary>		
		public void AddChangeBaseObject(IBaseVariable obj)
		{
			// Replacing the link first detaches the old control, so only one control drives the
			// icon at a time; passing null just detaches.
			if (m_BaseChangeObject != null)
			{
				m_BaseChangeObject.OnChanged -= new DelegateOnChanged(OnBaseObjectChange);
			}
			m_BaseChangeObject = obj;
			if (m_BaseChangeObject != null)
			{
				m_BaseChangeObject.OnChanged += new DelegateOnChanged(OnBaseObjectChange);
			}
		}

		/// <summary>
		/// Eventroutine wenn ein angegebenes Control geändert wurde
		/// </summary>
		private void OnBaseObjectChange(object source, bool changeflag)
		{
			// A set flag forces the to-be-written icon; a cleared flag falls back to the last SDK
			// status.
			if (changeflag)
			{
				m_Value = SDKTYPELIBLib.enumSDKObserverStatusType.eSDKObsStatusToBeWritten;
			}
			else
			{
				m_Value = m_BaseCodeValue;
			}
			SetStatus();
		}
		#endregion
	}
}
