/*
 * Displays one of three stacked images, chosen by an integer device variable. The host calls
 * InitializeControl once. That call registers a single observer for the variable's value under a
 * freshly issued id. The component manager then reports changes through OnUpdate, possibly from a
 * non-UI thread, and they are marshalled to DoOnUpdate. DoOnUpdate converts the value to int and
 * assigns Value, whose setter brings the matching image to the front. The other interface members
 * are fixed stubs, so the control only displays and never writes, validates or raises change
 * events.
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
	public class ctrlMenuButton : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		/// <summary>
		/// All three boxes sit at (0,0) with the control's 56x45 size, so only the topmost in
		/// z-order is visible. WinForms places the first-added control on top, so picData2 shows
		/// until the first Value assignment even though m_Value starts at 0.
		/// </summary>
		private System.Windows.Forms.PictureBox picData0;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null until InitializeControl runs; it also serves as that method's once-only guard.
		/// </summary>
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager;
		private String m_SDKVariable = "";
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKAccessTypeReadWrite;
		private string m_Scope = "GLOBAL";
		private int m_Value = 0;
		/// <summary>
		/// Issued by GetNextId at registration and used both as the component key and to match
		/// incoming updates to this control.
		/// </summary>
		private int m_SDKVariableId;
		private bool m_UseValidity = true;

		public ctrlMenuButton()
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

			// The manager references are cleared whether or not disposing is true.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlMenuButton));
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
			this.Controls.Add(this.picData2);
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Name = "ctrlMenuButton";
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
			// Only the first call with a non-null manager takes effect; later calls are ignored,
			// while a null manager leaves the guard open for the next call.
			if(m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager   = displaymanager;

				// With an empty VariableName nothing is registered, so OnUpdate never fires and
				// the designer's z-order decides the image.
				if(m_SDKVariable != "")
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();

					// The observer is asked only for the Value attribute, so this control's
					// callbacks carry only that kind.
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
					// Updates carrying any id other than the one registered here are ignored.
					if(iVariable==m_SDKVariableId)
					{
						// Goes through the Value setter so the image follows; for example, a
						// device value of 1 brings picData1 forward.
						this.Value= ToolFunctions.ToInt(newValue);
					}
					break;
			}
		}

		delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Callbacks arriving after disposal are dropped rather than touching a disposed
			// control.
			if(!this.IsDisposed)
			{
				if(this.InvokeRequired)
				{
					// BeginInvoke queues DoOnUpdate on the UI thread and returns at once, so the
					// calling thread does not wait for the redraw.
					this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[]{iVariable, enObserver, newValue});
					return;
				}

				DoOnUpdate(iVariable, enObserver, newValue);
			}
		}

		#endregion

		#region IBaseVariable Members

		/// <summary>
		/// The getter always returns the DefaultValue constant and the setter discards input, so
		/// the designer never serializes it; the other constant stubs below behave the same way.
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
		/// Handlers are discarded, so OnChanged subscribers are never called.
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
		/// Through this interface the control never validates or exchanges values:
		/// ValidateVariable, DiscardUnsavedChanges, GetValue and SetValue return false, while
		/// WriteValue returns true.
		/// </summary>
		public bool ValidateVariable()
		{
			return false;
		}

		/// <summary>
		/// Read only inside InitializeControl, so it must be set before that call; later changes do
		/// not affect the registered observer.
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
		/// Passed to the observer at registration, so like VariableName it must be set beforehand.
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
				// The raw number is kept even when it falls to the default branch, so the getter
				// can return 7 while picData0 is shown.
				m_Value = value;
				// 2 shows picData2 and 1 shows picData1; every other value, including 0, negatives
				// and 3, shows picData0.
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
