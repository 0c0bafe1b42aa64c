/*
 * The always visible online values under the pages: the distance, the states of the two switching
 * signals as lamps and the signal quality.
 */
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// Display for the online values.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayOnlineView : ctrlBaseDisplayControl
	{
		#region Member
		/// <summary>
		/// The container is released in Dispose only when it is not null; InitializeComponent here
		/// leaves it null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BaseLabel lblCDistance;
		private BaseLabel lblDistance;
		private BaseLabel lblDistanceUnit;
		private ctrlLED ctrlLEDSSC1;
		private BaseLabel lblCSSC1;
		private ctrlLED ctrlLEDSSC2;
		private BaseLabel lblCSSC2;
		private BaseLabel lblCQuality;
		private BaseLabel lblQuality;
		#endregion

		#region Constructor / Destructor
		/// <summary>
		/// The bindings are set after InitializeComponent because the labels only exist once it has
		/// run.
		/// </summary>
		public ctrlDisplayOnlineView() : base("", false, false)
		{
			InitializeComponent();

			// The caption and the unit both bind VarDistance, while the bordered value field binds
			// VarDistanceText.
			lblCDistance.VariableName = VAR.VarDistance.ToString();
			lblDistance.VariableName = VAR.VarDistanceText.ToString();
			lblDistance.BackColor = UiConsts.CCOLOR_READONLY;
			lblDistanceUnit.VariableName = VAR.VarDistance.ToString();

			// Each switching signal gets a lamp and a caption, both bound to the same variable.
			ctrlLEDSSC1.VariableName = VAR.VarSSC1.ToString();
			lblCSSC1.VariableName = VAR.VarSSC1.ToString();

			ctrlLEDSSC2.VariableName = VAR.VarSSC2.ToString();
			lblCSSC2.VariableName = VAR.VarSSC2.ToString();

			lblCQuality.VariableName = VAR.VarSignalQualitySmall.ToString();
			lblQuality.VariableName = VAR.VarSignalQualitySmall.ToString();
			lblQuality.BackColor = UiConsts.CCOLOR_READONLY;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated
		/// <summary>
		/// Lays the nine controls out in one row in a 664 by 44 strip, from x 8 to 622 (572 + 50),
		/// with the lamps 2 pixels lower than the labels.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblDistanceUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlLEDSSC1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
			this.lblCSSC1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlLEDSSC2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
			this.lblCSSC2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCQuality = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblQuality = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.SuspendLayout();
			// 
			// lblCDistance
			// 
			this.lblCDistance.AutoEllipsis = true;
			this.lblCDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDistance.Location = new System.Drawing.Point(8, 11);
			this.lblCDistance.Name = "lblCDistance";
			this.lblCDistance.Size = new System.Drawing.Size(70, 22);
			this.lblCDistance.TabIndex = 1;
			this.lblCDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCDistance.UseValidity = false;
			// 
			// lblDistance
			// 
			this.lblDistance.AutoEllipsis = true;
			this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblDistance.Location = new System.Drawing.Point(84, 11);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(70, 22);
			this.lblDistance.TabIndex = 2;
			this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDistance.UseValidity = false;
			// 
			// lblDistanceUnit
			// 
			this.lblDistanceUnit.AutoEllipsis = true;
			this.lblDistanceUnit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDistanceUnit.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.lblDistanceUnit.Location = new System.Drawing.Point(160, 11);
			this.lblDistanceUnit.Name = "lblDistanceUnit";
			this.lblDistanceUnit.Size = new System.Drawing.Size(40, 22);
			this.lblDistanceUnit.TabIndex = 3;
			this.lblDistanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDistanceUnit.UseValidity = false;
			// 
			// ctrlLEDSSC1
			// 
			this.ctrlLEDSSC1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDSSC1.Location = new System.Drawing.Point(206, 13);
			this.ctrlLEDSSC1.Name = "ctrlLEDSSC1";
			this.ctrlLEDSSC1.TabIndex = 4;
			// 
			// lblCSSC1
			// 
			this.lblCSSC1.AutoEllipsis = true;
			this.lblCSSC1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCSSC1.Location = new System.Drawing.Point(230, 11);
			this.lblCSSC1.Name = "lblCSSC1";
			this.lblCSSC1.Size = new System.Drawing.Size(120, 22);
			this.lblCSSC1.TabIndex = 5;
			this.lblCSSC1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCSSC1.UseValidity = false;
			// 
			// ctrlLEDSSC2
			// 
			this.ctrlLEDSSC2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDSSC2.Location = new System.Drawing.Point(356, 13);
			this.ctrlLEDSSC2.Name = "ctrlLEDSSC2";
			this.ctrlLEDSSC2.TabIndex = 6;
			// 
			// lblCSSC2
			// 
			this.lblCSSC2.AutoEllipsis = true;
			this.lblCSSC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCSSC2.Location = new System.Drawing.Point(380, 11);
			this.lblCSSC2.Name = "lblCSSC2";
			this.lblCSSC2.Size = new System.Drawing.Size(120, 22);
			this.lblCSSC2.TabIndex = 7;
			this.lblCSSC2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCSSC2.UseValidity = false;
			// 
			// lblCQuality
			// 
			this.lblCQuality.AutoEllipsis = true;
			this.lblCQuality.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCQuality.Location = new System.Drawing.Point(506, 11);
			this.lblCQuality.Name = "lblCQuality";
			this.lblCQuality.Size = new System.Drawing.Size(60, 22);
			this.lblCQuality.TabIndex = 8;
			this.lblCQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCQuality.UseValidity = false;
			// 
			// lblQuality
			// 
			this.lblQuality.AutoEllipsis = true;
			this.lblQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblQuality.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQuality.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblQuality.Location = new System.Drawing.Point(572, 11);
			this.lblQuality.Name = "lblQuality";
			this.lblQuality.Size = new System.Drawing.Size(50, 22);
			this.lblQuality.TabIndex = 9;
			this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblQuality.UseValidity = false;
			// 
			// ctrlDisplayOnlineView
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblCDistance);
			this.Controls.Add(this.lblDistance);
			this.Controls.Add(this.lblDistanceUnit);
			this.Controls.Add(this.ctrlLEDSSC1);
			this.Controls.Add(this.lblCSSC1);
			this.Controls.Add(this.ctrlLEDSSC2);
			this.Controls.Add(this.lblCSSC2);
			this.Controls.Add(this.lblCQuality);
			this.Controls.Add(this.lblQuality);
			this.Name = "ctrlDisplayOnlineView";
			this.Size = new System.Drawing.Size(664, 44);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
