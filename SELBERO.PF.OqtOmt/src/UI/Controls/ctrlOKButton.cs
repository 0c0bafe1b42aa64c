/*
 * Displays one of three stacked images selected by an integer device variable. InitializeControl,
 * effective only on its first call, registers one value observer for VariableName under a new id.
 * OnUpdate may be called from another thread; it marshals to DoOnUpdate, which converts the value
 * to int and stores it through Value. Value then brings the matching picture to the front. All
 * other interface members are constant stubs, leaving the control display-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CWGenericSDKModule;
using SDKTYPELIBLib;

using SELBERO.BaseUI;
using SELBERO.DTM.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	[ComVisible(false)]
	public class ctrlOKButton : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		/// <summary>
		/// The three boxes overlap exactly at (0,0), 56x45, so the z-order alone decides the
		/// visible image. Because picData1 is added first it starts on top, and it stays shown
		/// until Value is first assigned, even though m_Value starts at 0.
		/// </summary>
		private System.Windows.Forms.PictureBox picData0;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null until InitializeControl; its null check makes registration happen at most
		/// once.
		/// </summary>
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager;
		private String m_SDKVariable = "";
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKAccessTypeReadWrite;
		private string m_Scope = "GLOBAL";
		private int m_Value = 0;
		/// <summary>
		/// Id from GetNextId, used as the AddComponent key and compared against the id of each
		/// update.
		/// </summary>
		private int m_SDKVariableId;
		private bool m_UseValidity = true;

		public ctrlOKButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			// The references are released on both the disposing and the finalizer path.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOKButton));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.picData2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picData1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picData0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picData2)).BeginInit();
			this.SuspendLayout();
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(56, 45);
			this.picData1.TabIndex = 4;
			this.picData1.TabStop = false;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(56, 45);
			this.picData0.TabIndex = 5;
			this.picData0.TabStop = false;
			this.picData2.Image = ((System.Drawing.Image)(resources.GetObject("picData2.Image")));
			this.picData2.Location = new System.Drawing.Point(0, 0);
			this.picData2.Name = "picData2";
			this.picData2.Size = new System.Drawing.Size(56, 45);
			this.picData2.TabIndex = 6;
			this.picData2.TabStop = false;
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Controls.Add(this.picData2);
			this.Name = "ctrlOKButton";
			this.Size = new System.Drawing.Size(56, 45);
			((System.ComponentModel.ISupportInitialize)(this.picData1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picData0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picData2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region IBaseVariableManager Members

		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
			// nothing to do here
		}

		void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
		{
			// A second call is ignored once a manager is stored; a null manager leaves the guard
			// open for a later call.
			if(m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager   = displaymanager;

				// If VariableName is empty no observer is created, so Value is never driven from
				// the device.
				if(m_SDKVariable != "")
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();

					// Only the Value attribute is requested, so DoOnUpdate sees only that observer
					// kind from this registration.
					componentmanager.AddComponent(m_SDKVariableId.ToString(),
						new CWGenericSDKModule.CWSingleObserver(
						m_SDKAccessType,
						m_SDKVariable,
						this,
						m_SDKVariableId,
						enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
				}
			}
		}

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch(enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
					// Updates tagged with a different id are ignored.
					if(iVariable==m_SDKVariableId)
					{
						// Assigning through the property selects the image; for example, a device
						// value of 2 raises picData2.
						this.Value= ToolFunctions.ToInt(newValue);
					}
					break;
			}
		}

		delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// A callback that arrives after disposal does nothing.
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					// BeginInvoke posts the update to the UI thread without blocking the caller;
					// the direct call below handles callers already on that thread.
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
					return;
				}

				DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		#endregion

		#region IBaseVariable Members

		/// <summary>
		/// The DefaultValue matches the constant getter, and the setter ignores input, so
		/// designer-set values are never kept; the following stubs work the same way.
		/// </summary>
		[DefaultValue(SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting)]
		public SELBERO.BaseUI.enumWriteValueMode WriteValueMode
		{
			get
			{
				return SELBERO.BaseUI.enumWriteValueMode.UseContainerSetting;
			}
			set
			{
			}
		}

		[DefaultValue(false)]
		public bool ShowToBeWrittenState
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Added handlers are dropped, so nothing is ever raised to OnChanged subscribers.
		/// </summary>
		event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
		{
			add
			{
			}
			remove
			{
			}
		}

		[DefaultValue(true)]
		public bool UseHandling
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[DefaultValue(SELBERO.BaseUI.enumHandling.ReadWrite)]
		public SELBERO.BaseUI.enumHandling Handling
		{
			get
			{
				return SELBERO.BaseUI.enumHandling.ReadWrite;
			}
			set
			{
			}
		}

		/// <summary>
		/// ValidateVariable, DiscardUnsavedChanges, GetValue and SetValue all return false and
		/// WriteValue returns true, so no value passes through this interface.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

		/// <summary>
		/// Consumed only when InitializeControl registers the observer; set it before that call.
		/// </summary>
		public String VariableName
		{
			set
			{
				m_SDKVariable = value;
			}
			get
			{
				return m_SDKVariable;
			}
		}

		/// <summary>
		/// Also consumed only at registration time.
		/// </summary>
		public SDKTYPELIBLib.enumSDKAccessType AccessType
		{
			set
			{
				m_SDKAccessType = value;
			}
			get
			{
				return m_SDKAccessType;
			}
		}

		public bool ShowStatus
		{
			set
			{
			}
			get
			{
				return false;
			}
		}

		public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage
		{
			set
			{
				// NOP
			}
			get
			{
				return SELBERO.BaseUI.enumSDKLabelUsage.None;
			}
		}


		public bool AutoWrite
		{
			set
			{
			}
			get
			{
				return true;
			}
		}

		public bool WriteValue()
		{
			return true;
		}

		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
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
			return false;
		}

		public bool SetValue(object value)
		{
			return false;
		}

		#endregion

		#region IGenericControl Members

		public string Scope
		{
			get
			{
				return m_Scope;
			}
			set
			{
				m_Scope = value;
			}
		}

		#endregion

		public int Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// The raw value is stored unchanged, so the getter may return a number such as 9
				// that matches no image.
				m_Value = value;
				// 2 raises picData2 and 1 raises picData1; 0 and any other number, such as -1 or
				// 3, raises picData0.
				switch(m_Value)
				{
					case 2:
						picData2.BringToFront();
						break;
					case 1:
						picData1.BringToFront();
						break;
					default:
						picData0.BringToFront();
						break;
				}
			}
		}
	}
}
