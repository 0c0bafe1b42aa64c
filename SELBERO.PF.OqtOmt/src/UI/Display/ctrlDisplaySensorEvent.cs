/*
 * Shows the sensor-event page, where a value is chosen for each of two warnings: measurement
 * invalid and emitter off. Each warning gets a caption label, a drop-down list of the valid enum
 * items and a value-state control. The constructor binds all three to one event variable. Both
 * state controls write through VarWriteValue, so InitializeComponent must run before these
 * bindings are set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[ComVisible(false)]
	public class ctrlDisplaySensorEvent : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;

		private BaseLabel lblCWMeasrurement;

		private BaseLabel lblCWEmitterOff;

		private BaseComboBox cmbWMeasurementInvalid;

		private ctrlDeviceValueState ctrlVSWMeasurementInvalid;

		private ctrlDeviceValueState ctrlVSWEmitterOff;

		private BaseComboBox cmbWEmitterOff;

		public ctrlDisplaySensorEvent()
			: base((VAR.MenuSensorEvent).ToString(), false)
		{
			this.InitializeComponent();
			this.ctrlVSWMeasurementInvalid.WriteVariableName = (VAR.VarWriteValue).ToString();
			this.ctrlVSWEmitterOff.WriteVariableName = (VAR.VarWriteValue).ToString();
			this.lblCWMeasrurement.VariableName = (VAR.VarEventMearsurementInvalid).ToString();
			this.cmbWMeasurementInvalid.VariableName = (VAR.VarEventMearsurementInvalid).ToString();
			this.ctrlVSWMeasurementInvalid.VariableName = (VAR.VarEventMearsurementInvalid).ToString();
			this.lblCWEmitterOff.VariableName = (VAR.VarEventEmitterOff).ToString();
			this.cmbWEmitterOff.VariableName = (VAR.VarEventEmitterOff).ToString();
			this.ctrlVSWEmitterOff.VariableName = (VAR.VarEventEmitterOff).ToString();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The SetChildIndex calls move panelTop to the front first and then each control ahead of
		/// it, so panelTop ends up behind all six.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCWMeasrurement = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCWEmitterOff = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.cmbWMeasurementInvalid = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.cmbWEmitterOff = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.ctrlVSWMeasurementInvalid = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSWEmitterOff = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			base.SuspendLayout();
			this.panelTop.Size = new System.Drawing.Size(305, 36);
			this.lblCWMeasrurement.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblCWMeasrurement.Location = new System.Drawing.Point(36, 39);
			this.lblCWMeasrurement.Name = "lblCWMeasrurement";
			this.lblCWMeasrurement.Size = new System.Drawing.Size(268, 22);
			this.lblCWMeasrurement.TabIndex = 146;
			this.lblCWMeasrurement.Text = "#Warning-MearsurementInvalid#";
			this.lblCWMeasrurement.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCWMeasrurement.UseMnemonic = false;
			this.lblCWMeasrurement.WriteValueMode = enumWriteValueMode.AutoWrite;
			this.lblCWEmitterOff.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblCWEmitterOff.Location = new System.Drawing.Point(36, 105);
			this.lblCWEmitterOff.Name = "lblCWEmitterOff";
			this.lblCWEmitterOff.Size = new System.Drawing.Size(268, 22);
			this.lblCWEmitterOff.TabIndex = 147;
			this.lblCWEmitterOff.Text = "#Warning-EmitterOff#";
			this.lblCWEmitterOff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCWEmitterOff.UseMnemonic = false;
			this.lblCWEmitterOff.WriteValueMode = enumWriteValueMode.AutoWrite;
			this.cmbWMeasurementInvalid.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbWMeasurementInvalid.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbWMeasurementInvalid.Location = new System.Drawing.Point(36, 68);
			this.cmbWMeasurementInvalid.Name = "cmbWMeasurementInvalid";
			this.cmbWMeasurementInvalid.ReadOnlyBackColor = Color.Empty;
			this.cmbWMeasurementInvalid.ShowEnumItems = enumSDKShowEnumItems.ValidItems;
			this.cmbWMeasurementInvalid.Size = new System.Drawing.Size(181, 24);
			this.cmbWMeasurementInvalid.TabIndex = 0;
			this.cmbWEmitterOff.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbWEmitterOff.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbWEmitterOff.Location = new System.Drawing.Point(36, 134);
			this.cmbWEmitterOff.Name = "cmbWEmitterOff";
			this.cmbWEmitterOff.ReadOnlyBackColor = Color.Empty;
			this.cmbWEmitterOff.ShowEnumItems = enumSDKShowEnumItems.ValidItems;
			this.cmbWEmitterOff.Size = new System.Drawing.Size(181, 24);
			this.cmbWEmitterOff.TabIndex = 2;
			this.ctrlVSWMeasurementInvalid.AutoWrite = true;
			this.ctrlVSWMeasurementInvalid.LabelType = EnumBaseLabelType.Unit;
			this.ctrlVSWMeasurementInvalid.LabelUsage = enumSDKLabelUsage.Tooltip;
			this.ctrlVSWMeasurementInvalid.Location = new System.Drawing.Point(6, 68);
			this.ctrlVSWMeasurementInvalid.Name = "ctrlVSWMeasurementInvalid";
			this.ctrlVSWMeasurementInvalid.ShowBorder = false;
			this.ctrlVSWMeasurementInvalid.ShowStatus = false;
			this.ctrlVSWMeasurementInvalid.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSWMeasurementInvalid.TabIndex = 154;
			this.ctrlVSWMeasurementInvalid.UseValidity = true;
			this.ctrlVSWEmitterOff.AutoWrite = true;
			this.ctrlVSWEmitterOff.LabelType = EnumBaseLabelType.Unit;
			this.ctrlVSWEmitterOff.LabelUsage = enumSDKLabelUsage.Tooltip;
			this.ctrlVSWEmitterOff.Location = new System.Drawing.Point(6, 134);
			this.ctrlVSWEmitterOff.Name = "ctrlVSWEmitterOff";
			this.ctrlVSWEmitterOff.ShowBorder = false;
			this.ctrlVSWEmitterOff.ShowStatus = false;
			this.ctrlVSWEmitterOff.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSWEmitterOff.TabIndex = 156;
			this.ctrlVSWEmitterOff.UseValidity = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.Controls.Add(this.ctrlVSWEmitterOff);
			base.Controls.Add(this.ctrlVSWMeasurementInvalid);
			base.Controls.Add(this.cmbWEmitterOff);
			base.Controls.Add(this.cmbWMeasurementInvalid);
			base.Controls.Add(this.lblCWEmitterOff);
			base.Controls.Add(this.lblCWMeasrurement);
			base.Name = "ctrlDisplaySensorEvent";
			base.ShowHeadline = true;
			base.Size = new System.Drawing.Size(305, 217);
			base.Controls.SetChildIndex(this.panelTop, 0);
			base.Controls.SetChildIndex(this.lblCWMeasrurement, 0);
			base.Controls.SetChildIndex(this.lblCWEmitterOff, 0);
			base.Controls.SetChildIndex(this.cmbWMeasurementInvalid, 0);
			base.Controls.SetChildIndex(this.cmbWEmitterOff, 0);
			base.Controls.SetChildIndex(this.ctrlVSWMeasurementInvalid, 0);
			base.Controls.SetChildIndex(this.ctrlVSWEmitterOff, 0);
			base.ResumeLayout(false);
		}
	}
}
