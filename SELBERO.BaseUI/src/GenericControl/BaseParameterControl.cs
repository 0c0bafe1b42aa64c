/*
 * Combines a caption label, a state indicator and a value label into one row bound to a single SDK
 * variable. Setting VariableName or AccessType copies the value to all three children, so they
 * observe the same variable. Text reads and writes the caption, while GetValue and SetValue work
 * on the value label's displayed text. On every resize the children are laid out left to right:
 * caption, state indicator, value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CWBaseSDKControl;
using SDKTYPELIBLib;
using System.Runtime.InteropServices;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Summary description for BaseParameterControl.
	/// </summary>
	[ComVisible(false)]
	public class BaseParameterControl : BaseControl, IBaseVariable
	{
		private System.ComponentModel.Container components = null;
		private BaseLabel lblVarValue;
		private BaseLabel lblVarLabel;
		private EnumBaseLabelType m_SDKLabelType;

		//SDK Properties
		public EnumBaseLabelType LabelType 
		{
			get {return m_SDKLabelType;}
			set {m_SDKLabelType = value;}
		}

		private BaseStateInfo stateInfo;
		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private enumSDKAccessType m_UsedSDKAccessType = enumSDKAccessType.enumSDKRead;
		private bool m_UseValidity = true;

		public BaseParameterControl():base()
		{
			// InitializeComponent must run first, because the settings below override values the
			// designer code assigns, such as the value label's LabelType and the caption's empty
			// Supplement.
			InitializeComponent();
			lblVarLabel.LabelType = EnumBaseLabelType.Label;
			lblVarLabel.Supplement = ":";
			lblVarValue.LabelType = EnumBaseLabelType.Value;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblVarLabel = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblVarValue = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.stateInfo = new SELBERO.BaseUI.GenericControl.BaseStateInfo();
            this.SuspendLayout();
            // 
            // lblVarLabel
            // 
            this.lblVarLabel.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblVarLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVarLabel.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Label;
            this.lblVarLabel.LabelUsage = enumSDKLabelUsage.Text;
            this.lblVarLabel.Location = new System.Drawing.Point(8, 0);
            this.lblVarLabel.Name = "lblVarLabel";
            this.lblVarLabel.Size = new System.Drawing.Size(192, 24);
            this.lblVarLabel.Supplement = "";
            this.lblVarLabel.TabIndex = 0;
            this.lblVarLabel.Text = "TEST";
            this.lblVarLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVarLabel.UseValidity = true;
            this.lblVarLabel.VariableName = "";
            // 
            // lblVarValue
            // 
            this.lblVarValue.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblVarValue.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Label;
            this.lblVarValue.LabelUsage = enumSDKLabelUsage.Text;
            this.lblVarValue.Location = new System.Drawing.Point(260, 0);
            this.lblVarValue.Name = "lblVarValue";
            this.lblVarValue.Size = new System.Drawing.Size(136, 24);
            this.lblVarValue.Supplement = "";
            this.lblVarValue.TabIndex = 1;
            this.lblVarValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVarValue.UseValidity = true;
            this.lblVarValue.VariableName = "";
            // 
            // stateInfo
            // 
            this.stateInfo.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.stateInfo.LabelUsage = enumSDKLabelUsage.Text;
            this.stateInfo.Location = new System.Drawing.Point(216, 0);
            this.stateInfo.Name = "stateInfo";
            this.stateInfo.Size = new System.Drawing.Size(24, 24);
            this.stateInfo.TabIndex = 2;
            this.stateInfo.UseValidity = true;
            this.stateInfo.VariableName = "";
            // 
            // BaseParameterControl
            // 
            this.Controls.Add(this.stateInfo);
            this.Controls.Add(this.lblVarValue);
            this.Controls.Add(this.lblVarLabel);
            this.Name = "BaseParameterControl";
            this.Size = new System.Drawing.Size(400, 24);
            this.ResumeLayout(false);

        }
		#endregion

		//-----------------------------------------------------------------------------
		//IBaseVariable implementation
		//-----------------------------------------------------------------------------
		#region IBaseVariable implementation

		[DefaultValue(true)]
		bool IBaseVariable.UseHandling
		{
			get { return true; }
			set {}
		}

		[DefaultValue(enumHandling.ReadWrite)]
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

		/// <summary>
		/// Underlying sdk variable is valid
		/// </summary>
		public bool ValidateVariable()
		{
			return (false);
		}

		/// <summary>
		/// Variablenamen
		/// </summary>
		public string VariableName
		{
			get
			{
				return (m_SDKVariable);
			}
			set
			{
				// Each child receives the name so all of them refer to the same variable; the
				// composite keeps its own copy only for the getter.
				m_SDKVariable = value;
				lblVarLabel.VariableName = value;
				lblVarValue.VariableName = value;
				stateInfo.VariableName = value;
			}
		}

		/// <summary>
		/// Access Type der Variable
		/// </summary>
		public enumSDKAccessType AccessType
		{
			get
			{
				return (m_SDKAccessType);
			}
			set
			{
				// The configured and the used access type are reset together, and the value is
				// pushed to every child control.
				m_SDKAccessType = value;
				m_UsedSDKAccessType = value;
				lblVarLabel.AccessType = value;
				lblVarValue.AccessType = value;
				stateInfo.AccessType = value;
			}
		}

		/// <summary>
		/// Indicates if the "to be written" state should be displayed
		/// </summary>
		[DefaultValue(true)]
		public bool ShowToBeWrittenState
		{
			get { return true;	}
			set	{}
		}

		/// <summary>
		/// BezeichnungsTyp
		/// </summary>
		public enumSDKLabelUsage LabelUsage
		{
			// Only the value label's usage is exposed; the caption label keeps the usage set in
			// InitializeComponent.
			get {return lblVarValue.LabelUsage;}
			set
			{
				lblVarValue.LabelUsage = value;
			}
		}
		/// <summary>
		/// How the control writes its value
		/// </summary>
		[DefaultValue(enumWriteValueMode.UseContainerSetting)]
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.AutoWrite; }
			set {}
		}

		/// <summary>
		/// Writes the variable to the device
		/// </summary>
		public bool WriteValue()
		{
			return true;
		}

		/// <summary>
		/// Setzt Variable - EventHandling mit und ohne Gültigkeit(Valid)
		/// </summary>
		public bool UseValidity
		{
			get	{ return m_UseValidity;	}
			set	{ m_UseValidity = value; }
		}

		/// <summary>
		/// Liegt hier eine ungeschriebene Änderung vor.
		/// </summary>
		public bool DiscardUnsavedChanges()
		{
			return false;
		}

		/// <summary>
		/// Return the underlying value as object
		/// </summary>
		public bool GetValue(ref object value)
		{
			// Returns the text currently shown, not a value read from the device, and reports
			// success in every case.
			value = lblVarValue.Text;
			return true;
		}
		/// <summary>
		/// Set the value as object
		/// </summary>
		public bool SetValue(object value)
		{
			// Changes only the displayed text of the value label; nothing is written to the
			// device.
			lblVarValue.Text = value.ToString();
			return true;
		}
		#endregion // IBaseVariable implementation

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			// Skips layout when a resize arrives before InitializeComponent has created the child
			// controls.
			if(stateInfo != null)
			{
				// distribute width between the 3 labels
				int iBlockWidth = (Width - stateInfo.Width) / 10;

				// adapt height
				stateInfo.Height = Height;
				lblVarLabel.Height = Height;
				lblVarValue.Height = Height;

				// adapt horizontal sizes
				lblVarLabel.Left = 0;
				// Worked example: Width 400 and stateInfo.Width 24 give iBlockWidth (400-24)/10 =
				// 37, so the caption is 111 wide, the value 259, the indicator starts at 111 and
				// the value at 135; integer division leaves the last 6 pixels unused.
				lblVarLabel.Width = 3 * iBlockWidth;
				lblVarValue.Width = 7 * iBlockWidth;

				stateInfo.Left = lblVarLabel.Width;
				lblVarValue.Left = stateInfo.Left + stateInfo.Width;

			}
		}

		public override string Text
		{
			// Text addresses the caption label, so the control's own Text is never shown.
			get { return lblVarLabel.Text;}
			set 
			{
				lblVarLabel.Text = value;
			}
		}
	}
}
