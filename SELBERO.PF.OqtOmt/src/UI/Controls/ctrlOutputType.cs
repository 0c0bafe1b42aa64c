/*
 * Shows one of two overlapping images for an integer device variable and hides both while the
 * device reports the variable invalid. InitializeControl registers a single observer for both the
 * Value and Valid attributes under one id. OnUpdate marshals each callback to the UI thread and
 * into DoOnUpdate. A Value update sets Value directly, while a Valid update stores the flag in
 * m_Valid and reassigns the current value. Either path reaches the Value setter, which first sets
 * visibility from UseValidity and m_Valid and then brings the matching image forward. The
 * remaining interface members are constant stubs.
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
	public class ctrlOutputType : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager;
		private String m_SDKVariable = "";
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKAccessTypeReadWrite;
		private string m_Scope = "GLOBAL";
		private int m_Value = 0;
		private int m_SDKVariableId;
		private bool m_UseValidity = true;
		/// <summary>
		/// Last validity reported by the device; it starts true, so images show before any Valid
		/// update arrives.
		/// </summary>
		private bool m_Valid = true;
		/// <summary>
		/// Both boxes are 228x91 and overlap, so the front one is what the user sees. picData0 is
		/// added first and so starts on top, which matches the initial m_Value of 0.
		/// </summary>
		private PictureBox picData1;
		private PictureBox picData0;

		public ctrlOutputType()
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

			// The manager references are cleared on both the disposing and the finalizer path.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOutputType));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picData1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picData0)).BeginInit();
			this.SuspendLayout();
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 1);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(228, 91);
			this.picData1.TabIndex = 6;
			this.picData1.TabStop = false;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(228, 91);
			this.picData0.TabIndex = 7;
			this.picData0.TabStop = false;
			this.Controls.Add(this.picData0);
			this.Controls.Add(this.picData1);
			this.Name = "ctrlOutputType";
			this.Size = new System.Drawing.Size(228, 92);
			((System.ComponentModel.ISupportInitialize)(this.picData1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picData0)).EndInit();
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
			// Only the first call with a non-null manager registers; later calls are ignored.
			if(m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager   = displaymanager;

				// An empty VariableName means no observer, so neither value nor validity updates
				// ever arrive.
				if(m_SDKVariable != "")
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();

					// Requesting both attributes under one id means DoOnUpdate must tell the two
					// apart by enObserver, not by iVariable.
					componentmanager.AddComponent(m_SDKVariableId.ToString(),
						new CWGenericSDKModule.CWSingleObserver(
						m_SDKAccessType,
						m_SDKVariable,
						this,
						m_SDKVariableId,
						enumSDKStdAttributeObserver.SDKOBSERVER_VALUE,
						enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE
						));
				}
			}
		}

		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch(enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VALUE:
					// Updates carrying any other id are dropped.
					if(iVariable==m_SDKVariableId)
					{
						this.Value= ToolFunctions.ToInt(newValue);
					}
					break;

				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					if(iVariable==m_SDKVariableId)
					{
						// newValue must be a boxed bool; any other type makes this cast throw
						// inside the UI-thread call.
						m_Valid = (bool) newValue;
						// Reassigning the stored value reruns the setter, which recomputes
						// visibility while keeping the same image choice.
						this.Value = m_Value;
					}
					break;
			}
		}

		delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Callbacks arriving after disposal are dropped.
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					// BeginInvoke queues the update on the UI thread and returns without waiting.
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
					return;
				}

				DoOnUpdate(iVariable, enObserver, newValue);
			}
		}


		#endregion

		#region IBaseVariable Members

		/// <summary>
		/// The getter returns the DefaultValue constant and the setter discards input, so nothing
		/// is serialized; the other constant stubs follow this pattern.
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
		/// Handlers are discarded, so OnChanged never fires.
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
		/// ValidateVariable, DiscardUnsavedChanges, GetValue and SetValue return false and
		/// WriteValue returns true, so no value is read or written through this interface.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

		/// <summary>
		/// Read only during InitializeControl, so it must be set before that call.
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

		/// <summary>
		/// Read on every Value assignment, so a change takes effect at the next Value or Valid
		/// update, not at once.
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
				// Images are hidden only when UseValidity is true and the last Valid update was
				// false; with UseValidity false, validity is ignored.
				bool bValid = true;
				if (m_UseValidity)
				{
					if (!m_Valid) bValid = false;
				}
				// Visibility is applied before the image is chosen, and the value is still stored
				// while hidden. For example, with UseValidity true, Valid false and Value 3, both
				// images are hidden, m_Value is 3 and picData1 is in front; a later Valid true
				// then shows picData1.
				picData0.Visible = bValid;
				picData1.Visible = bValid;
				m_Value = value;
				// 0 selects picData0; any other value, such as 1, 2 or -1, selects picData1.
				switch(m_Value)
				{
					case 0:
						picData0.BringToFront();
						break;
					default:
						picData1.BringToFront();
						break;
				}
			}
		}
	}
}
