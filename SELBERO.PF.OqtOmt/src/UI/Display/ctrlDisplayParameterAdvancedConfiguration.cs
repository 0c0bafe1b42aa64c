/*
 * Builds a parameter page for two switching signals and a local-control toggle. Two mirrored
 * columns, one per signal, each hold a hysteresis drop-down, a delay-mode drop-down, on- and
 * off-delay time fields with unit labels, a delay-mode control and small value-state indicators.
 * InitializeComponent creates and places the controls. The constructor then keys each parameter's
 * label, input and indicator to the same VAR variable name, and points every indicator at one
 * shared write variable.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CWGenericSDKModule;
using SELBERO.PF.BaseUi.General;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.UI.Controls;
using System.Drawing;




namespace SELBERO.PF.OqtOmt.UI.Display
{
	[ComVisible(false)]
	public class ctrlDisplayParameterAdvancedConfiguration : ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components;

		private BaseLabel lblCSwitchingSignal1;

		private BaseLabel lblCSwitchingSignal2;

		private BaseLabel lblCLocalControlHeadline;

		private BaseLabel lblCHysteresis;

		private BaseLabel lblCHysteresis2;

		private BaseLabel lblCDelayMode;

		private BaseLabel lblCDelayMode2;

		private BaseLabel lblCOnDelayTime;

		private BaseLabel lblCOnDelayTime2;

		private BaseLabel lblCOffDelayTime;

		private BaseLabel lblCOffDelayTime2;

		private BaseLabel lblCLocalControl;

		private BaseComboBox cmbHysteresis1;

		private BaseComboBox cmbHysteresis2;

		private BaseComboBox cmbDelayMode1;

		private BaseComboBox cmbDelayMode2;

		private BaseLabel lblCUnitOnDelayTime1;

		private BaseTextBox txtOnDelayTime1;

		private BaseLabel lblCUnitOnDelayTime2;

		private BaseTextBox txtOnDelayTime2;

		private BaseLabel lblCUnitOffDelayTime1;

		private BaseTextBox txtOffDelayTime1;

		private BaseLabel lblCUnitOffDelayTime2;

		private BaseTextBox txtOffDelayTime2;

		/// <summary>
		/// The designer leaves VariableName empty on both delay-mode controls; the constructor
		/// gives each the same delay-mode variable as the drop-down in its column.
		/// </summary>
		private ctrlDelayMode ctrlDelayMode1;

		private ctrlDelayMode ctrlDelayMode2;

		private BaseCheckBox chkLocalControl;

		/// <summary>
		/// These are 24x24 indicators, each placed left of its input row (x=6 in column one, x=268
		/// in column two). AutoWrite is on and their label text appears as a tooltip.
		/// </summary>
		private ctrlDeviceValueState ctrlVSHysteresis1;

		private ctrlDeviceValueState ctrlVSDelayMode1;

		private ctrlDeviceValueState ctrlVSOnDelayTime1;

		private ctrlDeviceValueState ctrlVSOffDelayTime1;

		private ctrlDeviceValueState ctrlVSHysteresis2;

		private ctrlDeviceValueState ctrlVSDelayMode2;

		private ctrlDeviceValueState ctrlVSOnDelayTime2;

		/// <summary>
		/// Keyed to the local-control variable, but the designer sets Visible to false, so it stays
		/// hidden.
		/// </summary>
		private ctrlDeviceValueState ctrlVSLocalControl;

		private ctrlDeviceValueState ctrlVSOffDelayTime2;

		public ctrlDisplayParameterAdvancedConfiguration()
			: base(VAR.MenuParameterAdvancedConfiguration.ToString(), false)
		{
			InitializeComponent();
			// This runs after InitializeComponent, so it copies the designed 832x544 size. The
			// page then scrolls when its host is smaller.
			base.AutoScrollMinSize = base.Size;
			// All nine indicators share VarWriteValue as their write variable; each gets its own
			// VariableName further down.
			ctrlVSHysteresis1.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSDelayMode1.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSOnDelayTime1.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSOffDelayTime1.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSHysteresis2.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSDelayMode2.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSOnDelayTime2.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSOffDelayTime2.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSLocalControl.WriteVariableName = VAR.VarWriteValue.ToString();
			lblCSwitchingSignal1.VariableName = VAR.LabelSwitchingSignal1.ToString();
			lblCHysteresis.VariableName = VAR.VarHysteresis1.ToString();
			cmbHysteresis1.VariableName = VAR.VarHysteresis1.ToString();
			ctrlVSHysteresis1.VariableName = VAR.VarHysteresis1.ToString();
			lblCDelayMode.VariableName = VAR.VarDelayMode1.ToString();
			cmbDelayMode1.VariableName = VAR.VarDelayMode1.ToString();
			ctrlDelayMode1.VariableName = VAR.VarDelayMode1.ToString();
			ctrlVSDelayMode1.VariableName = VAR.VarDelayMode1.ToString();
			lblCOnDelayTime.VariableName = VAR.VarOnDelayTime1.ToString();
			txtOnDelayTime1.VariableName = VAR.VarOnDelayTime1.ToString();
			// Together with the designer's MaxLength of 6, each delay field accepts at most six
			// characters, all from CVALIDINTCHARS.
			txtOnDelayTime1.ValidCharacters = UiConsts.CVALIDINTCHARS;
			// Unit labels take the variable of the time field beside them and are switched to
			// LabelType Unit.
			lblCUnitOnDelayTime1.LabelType = EnumBaseLabelType.Unit;
			lblCUnitOnDelayTime1.VariableName = VAR.VarOnDelayTime1.ToString();
			ctrlVSOnDelayTime1.VariableName = VAR.VarOnDelayTime1.ToString();
			lblCOffDelayTime.VariableName = VAR.VarOffDelayTime1.ToString();
			txtOffDelayTime1.VariableName = VAR.VarOffDelayTime1.ToString();
			txtOffDelayTime1.ValidCharacters = UiConsts.CVALIDINTCHARS;
			lblCUnitOffDelayTime1.LabelType = EnumBaseLabelType.Unit;
			lblCUnitOffDelayTime1.VariableName = VAR.VarOffDelayTime1.ToString();
			ctrlVSOffDelayTime1.VariableName = VAR.VarOffDelayTime1.ToString();
			lblCSwitchingSignal2.VariableName = VAR.LabelSwitchingSignal2.ToString();
			lblCHysteresis2.VariableName = VAR.VarHysteresis2.ToString();
			cmbHysteresis2.VariableName = VAR.VarHysteresis2.ToString();
			ctrlVSHysteresis2.VariableName = VAR.VarHysteresis2.ToString();
			lblCDelayMode2.VariableName = VAR.VarDelayMode2.ToString();
			cmbDelayMode2.VariableName = VAR.VarDelayMode2.ToString();
			ctrlDelayMode2.VariableName = VAR.VarDelayMode2.ToString();
			ctrlVSDelayMode2.VariableName = VAR.VarDelayMode2.ToString();
			lblCOnDelayTime2.VariableName = VAR.VarOnDelayTime2.ToString();
			txtOnDelayTime2.VariableName = VAR.VarOnDelayTime2.ToString();
			txtOnDelayTime2.ValidCharacters = UiConsts.CVALIDINTCHARS;
			lblCUnitOnDelayTime2.LabelType = EnumBaseLabelType.Unit;
			lblCUnitOnDelayTime2.VariableName = VAR.VarOnDelayTime2.ToString();
			ctrlVSOnDelayTime2.VariableName = VAR.VarOnDelayTime2.ToString();
			lblCOffDelayTime2.VariableName = VAR.VarOffDelayTime2.ToString();
			txtOffDelayTime2.VariableName = VAR.VarOffDelayTime2.ToString();
			txtOffDelayTime2.ValidCharacters = UiConsts.CVALIDINTCHARS;
			lblCUnitOffDelayTime2.LabelType = EnumBaseLabelType.Unit;
			lblCUnitOffDelayTime2.VariableName = VAR.VarOffDelayTime2.ToString();
			ctrlVSOffDelayTime2.VariableName = VAR.VarOffDelayTime2.ToString();
			lblCLocalControlHeadline.VariableName = VAR.LabelLocalControl.ToString();
			lblCLocalControl.VariableName = VAR.VarLocalControl.ToString();
			chkLocalControl.VariableName = VAR.VarLocalControl.ToString();
			// Local control is switched in the device at once (not a downloaded parameter).
			chkLocalControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// These are set after InitializeComponent, which assigns Color.Empty to both colours,
			// so these values take effect: yellow when checked, light grey when unchecked.
			chkLocalControl.CheckedBackColor = Color.FromArgb(250, 250, 0);
			chkLocalControl.UncheckedBackColor = Color.FromArgb(220, 220, 220);
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose and only when it exists,
		/// then defers to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Column one sits at x=36, column two at x=298 and the local control near x=570, with rows
		/// about 58 px apart. Tab order runs through column one (0-3), then column two (4-7), then
		/// the toggle (8). Each SetChildIndex call moves a child to index 0, so the last one called
		/// ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			lblCSwitchingSignal1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCSwitchingSignal2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCLocalControlHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCHysteresis = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCHysteresis2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDelayMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDelayMode2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCOnDelayTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCOnDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCOffDelayTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCOffDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCLocalControl = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.cmbHysteresis1 = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.cmbHysteresis2 = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.cmbDelayMode1 = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.cmbDelayMode2 = new SELBERO.BaseUI.GenericControl.BaseComboBox();
			this.lblCUnitOnDelayTime1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtOnDelayTime1 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCUnitOnDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtOnDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCUnitOffDelayTime1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtOffDelayTime1 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCUnitOffDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtOffDelayTime2 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.chkLocalControl = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
			this.ctrlVSHysteresis1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSDelayMode1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSOnDelayTime1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSOffDelayTime1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSHysteresis2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSDelayMode2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSOnDelayTime2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSOffDelayTime2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSLocalControl = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlDelayMode2 = new SELBERO.PF.OqtOmt.UI.Controls.ctrlDelayMode();
			this.ctrlDelayMode1 = new SELBERO.PF.OqtOmt.UI.Controls.ctrlDelayMode();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Size = new System.Drawing.Size(832, 36);
			// 
			// lblCSwitchingSignal1
			// 
			this.lblCSwitchingSignal1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCSwitchingSignal1.Location = new System.Drawing.Point(12, 68);
			this.lblCSwitchingSignal1.Name = "lblCSwitchingSignal1";
			this.lblCSwitchingSignal1.Size = new System.Drawing.Size(255, 26);
			this.lblCSwitchingSignal1.TabIndex = 98;
			this.lblCSwitchingSignal1.Text = "#SwitchingSignal1#";
			this.lblCSwitchingSignal1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSwitchingSignal1.UseMnemonic = false;
			this.lblCSwitchingSignal1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCSwitchingSignal2
			// 
			this.lblCSwitchingSignal2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCSwitchingSignal2.Location = new System.Drawing.Point(274, 68);
			this.lblCSwitchingSignal2.Name = "lblCSwitchingSignal2";
			this.lblCSwitchingSignal2.Size = new System.Drawing.Size(255, 26);
			this.lblCSwitchingSignal2.TabIndex = 99;
			this.lblCSwitchingSignal2.Text = "#SwitchingSignal2#";
			this.lblCSwitchingSignal2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSwitchingSignal2.UseMnemonic = false;
			this.lblCSwitchingSignal2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCLocalControlHeadline
			// 
			this.lblCLocalControlHeadline.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCLocalControlHeadline.Location = new System.Drawing.Point(536, 68);
			this.lblCLocalControlHeadline.Name = "lblCLocalControlHeadline";
			this.lblCLocalControlHeadline.Size = new System.Drawing.Size(255, 26);
			this.lblCLocalControlHeadline.TabIndex = 100;
			this.lblCLocalControlHeadline.Text = "#LocalControl#";
			this.lblCLocalControlHeadline.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCLocalControlHeadline.UseMnemonic = false;
			this.lblCLocalControlHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCHysteresis
			// 
			this.lblCHysteresis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCHysteresis.Location = new System.Drawing.Point(36, 97);
			this.lblCHysteresis.Name = "lblCHysteresis";
			this.lblCHysteresis.Size = new System.Drawing.Size(189, 22);
			this.lblCHysteresis.TabIndex = 101;
			this.lblCHysteresis.Text = "#Hysteresis#";
			this.lblCHysteresis.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCHysteresis.UseMnemonic = false;
			this.lblCHysteresis.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCHysteresis2
			// 
			this.lblCHysteresis2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCHysteresis2.Location = new System.Drawing.Point(298, 97);
			this.lblCHysteresis2.Name = "lblCHysteresis2";
			this.lblCHysteresis2.Size = new System.Drawing.Size(189, 22);
			this.lblCHysteresis2.TabIndex = 102;
			this.lblCHysteresis2.Text = "#Hysteresis#";
			this.lblCHysteresis2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCHysteresis2.UseMnemonic = false;
			this.lblCHysteresis2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCDelayMode
			// 
			this.lblCDelayMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCDelayMode.Location = new System.Drawing.Point(36, 155);
			this.lblCDelayMode.Name = "lblCDelayMode";
			this.lblCDelayMode.Size = new System.Drawing.Size(189, 22);
			this.lblCDelayMode.TabIndex = 103;
			this.lblCDelayMode.Text = "#DelayMode#";
			this.lblCDelayMode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDelayMode.UseMnemonic = false;
			this.lblCDelayMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCDelayMode2
			// 
			this.lblCDelayMode2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCDelayMode2.Location = new System.Drawing.Point(298, 155);
			this.lblCDelayMode2.Name = "lblCDelayMode2";
			this.lblCDelayMode2.Size = new System.Drawing.Size(189, 22);
			this.lblCDelayMode2.TabIndex = 104;
			this.lblCDelayMode2.Text = "#DelayMode#";
			this.lblCDelayMode2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDelayMode2.UseMnemonic = false;
			this.lblCDelayMode2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCOnDelayTime
			// 
			this.lblCOnDelayTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCOnDelayTime.Location = new System.Drawing.Point(36, 213);
			this.lblCOnDelayTime.Name = "lblCOnDelayTime";
			this.lblCOnDelayTime.Size = new System.Drawing.Size(199, 22);
			this.lblCOnDelayTime.TabIndex = 105;
			this.lblCOnDelayTime.Text = "#OnDelayTime#";
			this.lblCOnDelayTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOnDelayTime.UseMnemonic = false;
			this.lblCOnDelayTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCOnDelayTime2
			// 
			this.lblCOnDelayTime2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCOnDelayTime2.Location = new System.Drawing.Point(298, 213);
			this.lblCOnDelayTime2.Name = "lblCOnDelayTime2";
			this.lblCOnDelayTime2.Size = new System.Drawing.Size(189, 22);
			this.lblCOnDelayTime2.TabIndex = 106;
			this.lblCOnDelayTime2.Text = "#OnDelayTime#";
			this.lblCOnDelayTime2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOnDelayTime2.UseMnemonic = false;
			this.lblCOnDelayTime2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCOffDelayTime
			// 
			this.lblCOffDelayTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCOffDelayTime.Location = new System.Drawing.Point(36, 271);
			this.lblCOffDelayTime.Name = "lblCOffDelayTime";
			this.lblCOffDelayTime.Size = new System.Drawing.Size(199, 22);
			this.lblCOffDelayTime.TabIndex = 107;
			this.lblCOffDelayTime.Text = "#OffDelayTime#";
			this.lblCOffDelayTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOffDelayTime.UseMnemonic = false;
			this.lblCOffDelayTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCOffDelayTime2
			// 
			this.lblCOffDelayTime2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCOffDelayTime2.Location = new System.Drawing.Point(298, 271);
			this.lblCOffDelayTime2.Name = "lblCOffDelayTime2";
			this.lblCOffDelayTime2.Size = new System.Drawing.Size(196, 22);
			this.lblCOffDelayTime2.TabIndex = 108;
			this.lblCOffDelayTime2.Text = "#OffDelayTime#";
			this.lblCOffDelayTime2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOffDelayTime2.UseMnemonic = false;
			this.lblCOffDelayTime2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCLocalControl
			// 
			this.lblCLocalControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCLocalControl.Location = new System.Drawing.Point(570, 97);
			this.lblCLocalControl.Name = "lblCLocalControl";
			this.lblCLocalControl.Size = new System.Drawing.Size(211, 22);
			this.lblCLocalControl.TabIndex = 109;
			this.lblCLocalControl.Text = "#LocalParameterization#";
			this.lblCLocalControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCLocalControl.UseMnemonic = false;
			this.lblCLocalControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// cmbHysteresis1
			// 
			this.cmbHysteresis1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHysteresis1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmbHysteresis1.Location = new System.Drawing.Point(36, 126);
			this.cmbHysteresis1.Name = "cmbHysteresis1";
			this.cmbHysteresis1.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbHysteresis1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
			this.cmbHysteresis1.Size = new System.Drawing.Size(185, 24);
			this.cmbHysteresis1.TabIndex = 0;
			// 
			// cmbHysteresis2
			// 
			this.cmbHysteresis2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHysteresis2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmbHysteresis2.Location = new System.Drawing.Point(298, 126);
			this.cmbHysteresis2.Name = "cmbHysteresis2";
			this.cmbHysteresis2.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbHysteresis2.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
			this.cmbHysteresis2.Size = new System.Drawing.Size(185, 24);
			this.cmbHysteresis2.TabIndex = 4;
			// 
			// cmbDelayMode1
			// 
			this.cmbDelayMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDelayMode1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmbDelayMode1.Location = new System.Drawing.Point(36, 184);
			this.cmbDelayMode1.Name = "cmbDelayMode1";
			this.cmbDelayMode1.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbDelayMode1.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
			this.cmbDelayMode1.Size = new System.Drawing.Size(185, 24);
			this.cmbDelayMode1.TabIndex = 1;
			// 
			// cmbDelayMode2
			// 
			this.cmbDelayMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDelayMode2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmbDelayMode2.Location = new System.Drawing.Point(298, 184);
			this.cmbDelayMode2.Name = "cmbDelayMode2";
			this.cmbDelayMode2.ReadOnlyBackColor = System.Drawing.Color.Empty;
			this.cmbDelayMode2.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
			this.cmbDelayMode2.Size = new System.Drawing.Size(185, 24);
			this.cmbDelayMode2.TabIndex = 5;
			// 
			// lblCUnitOnDelayTime1
			// 
			this.lblCUnitOnDelayTime1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCUnitOnDelayTime1.Location = new System.Drawing.Point(170, 242);
			this.lblCUnitOnDelayTime1.Name = "lblCUnitOnDelayTime1";
			this.lblCUnitOnDelayTime1.Size = new System.Drawing.Size(70, 22);
			this.lblCUnitOnDelayTime1.TabIndex = 115;
			this.lblCUnitOnDelayTime1.Text = "#ms#";
			this.lblCUnitOnDelayTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCUnitOnDelayTime1.UseMnemonic = false;
			this.lblCUnitOnDelayTime1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtOnDelayTime1
			// 
			this.txtOnDelayTime1.BackColor = System.Drawing.SystemColors.Window;
			this.txtOnDelayTime1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtOnDelayTime1.Location = new System.Drawing.Point(36, 242);
			this.txtOnDelayTime1.MaxLength = 6;
			this.txtOnDelayTime1.Name = "txtOnDelayTime1";
			this.txtOnDelayTime1.Size = new System.Drawing.Size(133, 22);
			this.txtOnDelayTime1.TabIndex = 2;
			this.txtOnDelayTime1.TabStop = false;
			// 
			// lblCUnitOnDelayTime2
			// 
			this.lblCUnitOnDelayTime2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCUnitOnDelayTime2.Location = new System.Drawing.Point(431, 238);
			this.lblCUnitOnDelayTime2.Name = "lblCUnitOnDelayTime2";
			this.lblCUnitOnDelayTime2.Size = new System.Drawing.Size(70, 26);
			this.lblCUnitOnDelayTime2.TabIndex = 117;
			this.lblCUnitOnDelayTime2.Text = "#ms#";
			this.lblCUnitOnDelayTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCUnitOnDelayTime2.UseMnemonic = false;
			this.lblCUnitOnDelayTime2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtOnDelayTime2
			// 
			this.txtOnDelayTime2.BackColor = System.Drawing.SystemColors.Window;
			this.txtOnDelayTime2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtOnDelayTime2.Location = new System.Drawing.Point(298, 242);
			this.txtOnDelayTime2.MaxLength = 6;
			this.txtOnDelayTime2.Name = "txtOnDelayTime2";
			this.txtOnDelayTime2.Size = new System.Drawing.Size(133, 22);
			this.txtOnDelayTime2.TabIndex = 6;
			this.txtOnDelayTime2.TabStop = false;
			// 
			// lblCUnitOffDelayTime1
			// 
			this.lblCUnitOffDelayTime1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCUnitOffDelayTime1.Location = new System.Drawing.Point(170, 296);
			this.lblCUnitOffDelayTime1.Name = "lblCUnitOffDelayTime1";
			this.lblCUnitOffDelayTime1.Size = new System.Drawing.Size(70, 26);
			this.lblCUnitOffDelayTime1.TabIndex = 119;
			this.lblCUnitOffDelayTime1.Text = "#ms#";
			this.lblCUnitOffDelayTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCUnitOffDelayTime1.UseMnemonic = false;
			this.lblCUnitOffDelayTime1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtOffDelayTime1
			// 
			this.txtOffDelayTime1.BackColor = System.Drawing.SystemColors.Window;
			this.txtOffDelayTime1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtOffDelayTime1.Location = new System.Drawing.Point(36, 300);
			this.txtOffDelayTime1.MaxLength = 6;
			this.txtOffDelayTime1.Name = "txtOffDelayTime1";
			this.txtOffDelayTime1.Size = new System.Drawing.Size(133, 22);
			this.txtOffDelayTime1.TabIndex = 3;
			this.txtOffDelayTime1.TabStop = false;
			// 
			// lblCUnitOffDelayTime2
			// 
			this.lblCUnitOffDelayTime2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblCUnitOffDelayTime2.Location = new System.Drawing.Point(431, 296);
			this.lblCUnitOffDelayTime2.Name = "lblCUnitOffDelayTime2";
			this.lblCUnitOffDelayTime2.Size = new System.Drawing.Size(70, 26);
			this.lblCUnitOffDelayTime2.TabIndex = 121;
			this.lblCUnitOffDelayTime2.Text = "#ms#";
			this.lblCUnitOffDelayTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCUnitOffDelayTime2.UseMnemonic = false;
			this.lblCUnitOffDelayTime2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtOffDelayTime2
			// 
			this.txtOffDelayTime2.BackColor = System.Drawing.SystemColors.Window;
			this.txtOffDelayTime2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.txtOffDelayTime2.Location = new System.Drawing.Point(298, 300);
			this.txtOffDelayTime2.MaxLength = 6;
			this.txtOffDelayTime2.Name = "txtOffDelayTime2";
			this.txtOffDelayTime2.Size = new System.Drawing.Size(133, 22);
			this.txtOffDelayTime2.TabIndex = 7;
			this.txtOffDelayTime2.TabStop = false;
			// 
			// chkLocalControl
			// 
			this.chkLocalControl.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkLocalControl.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.chkLocalControl.CheckedBackColor = System.Drawing.Color.Empty;
			this.chkLocalControl.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
			this.chkLocalControl.Location = new System.Drawing.Point(573, 124);
			this.chkLocalControl.Name = "chkLocalControl";
			this.chkLocalControl.Size = new System.Drawing.Size(90, 26);
			this.chkLocalControl.TabIndex = 8;
			this.chkLocalControl.Text = "#Disabled#";
			this.chkLocalControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkLocalControl.UncheckedBackColor = System.Drawing.Color.Empty;
			this.chkLocalControl.UseVisualStyleBackColor = false;
			// 
			// ctrlVSHysteresis1
			// 
			this.ctrlVSHysteresis1.AutoWrite = true;
			this.ctrlVSHysteresis1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSHysteresis1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSHysteresis1.Location = new System.Drawing.Point(6, 126);
			this.ctrlVSHysteresis1.Name = "ctrlVSHysteresis1";
			this.ctrlVSHysteresis1.ShowBorder = false;
			this.ctrlVSHysteresis1.ShowStatus = false;
			this.ctrlVSHysteresis1.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSHysteresis1.TabIndex = 136;
			this.ctrlVSHysteresis1.UseValidity = true;
			// 
			// ctrlVSDelayMode1
			// 
			this.ctrlVSDelayMode1.AutoWrite = true;
			this.ctrlVSDelayMode1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSDelayMode1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSDelayMode1.Location = new System.Drawing.Point(6, 184);
			this.ctrlVSDelayMode1.Name = "ctrlVSDelayMode1";
			this.ctrlVSDelayMode1.ShowBorder = false;
			this.ctrlVSDelayMode1.ShowStatus = false;
			this.ctrlVSDelayMode1.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSDelayMode1.TabIndex = 137;
			this.ctrlVSDelayMode1.UseValidity = true;
			// 
			// ctrlVSOnDelayTime1
			// 
			this.ctrlVSOnDelayTime1.AutoWrite = true;
			this.ctrlVSOnDelayTime1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSOnDelayTime1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSOnDelayTime1.Location = new System.Drawing.Point(6, 242);
			this.ctrlVSOnDelayTime1.Name = "ctrlVSOnDelayTime1";
			this.ctrlVSOnDelayTime1.ShowBorder = false;
			this.ctrlVSOnDelayTime1.ShowStatus = false;
			this.ctrlVSOnDelayTime1.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSOnDelayTime1.TabIndex = 139;
			this.ctrlVSOnDelayTime1.UseValidity = true;
			// 
			// ctrlVSOffDelayTime1
			// 
			this.ctrlVSOffDelayTime1.AutoWrite = true;
			this.ctrlVSOffDelayTime1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSOffDelayTime1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSOffDelayTime1.Location = new System.Drawing.Point(6, 298);
			this.ctrlVSOffDelayTime1.Name = "ctrlVSOffDelayTime1";
			this.ctrlVSOffDelayTime1.ShowBorder = false;
			this.ctrlVSOffDelayTime1.ShowStatus = false;
			this.ctrlVSOffDelayTime1.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSOffDelayTime1.TabIndex = 140;
			this.ctrlVSOffDelayTime1.UseValidity = true;
			// 
			// ctrlVSHysteresis2
			// 
			this.ctrlVSHysteresis2.AutoWrite = true;
			this.ctrlVSHysteresis2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSHysteresis2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSHysteresis2.Location = new System.Drawing.Point(268, 126);
			this.ctrlVSHysteresis2.Name = "ctrlVSHysteresis2";
			this.ctrlVSHysteresis2.ShowBorder = false;
			this.ctrlVSHysteresis2.ShowStatus = false;
			this.ctrlVSHysteresis2.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSHysteresis2.TabIndex = 141;
			this.ctrlVSHysteresis2.UseValidity = true;
			// 
			// ctrlVSDelayMode2
			// 
			this.ctrlVSDelayMode2.AutoWrite = true;
			this.ctrlVSDelayMode2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSDelayMode2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSDelayMode2.Location = new System.Drawing.Point(268, 184);
			this.ctrlVSDelayMode2.Name = "ctrlVSDelayMode2";
			this.ctrlVSDelayMode2.ShowBorder = false;
			this.ctrlVSDelayMode2.ShowStatus = false;
			this.ctrlVSDelayMode2.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSDelayMode2.TabIndex = 142;
			this.ctrlVSDelayMode2.UseValidity = true;
			// 
			// ctrlVSOnDelayTime2
			// 
			this.ctrlVSOnDelayTime2.AutoWrite = true;
			this.ctrlVSOnDelayTime2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSOnDelayTime2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSOnDelayTime2.Location = new System.Drawing.Point(268, 242);
			this.ctrlVSOnDelayTime2.Name = "ctrlVSOnDelayTime2";
			this.ctrlVSOnDelayTime2.ShowBorder = false;
			this.ctrlVSOnDelayTime2.ShowStatus = false;
			this.ctrlVSOnDelayTime2.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSOnDelayTime2.TabIndex = 143;
			this.ctrlVSOnDelayTime2.UseValidity = true;
			// 
			// ctrlVSOffDelayTime2
			// 
			this.ctrlVSOffDelayTime2.AutoWrite = true;
			this.ctrlVSOffDelayTime2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSOffDelayTime2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSOffDelayTime2.Location = new System.Drawing.Point(268, 296);
			this.ctrlVSOffDelayTime2.Name = "ctrlVSOffDelayTime2";
			this.ctrlVSOffDelayTime2.ShowBorder = false;
			this.ctrlVSOffDelayTime2.ShowStatus = false;
			this.ctrlVSOffDelayTime2.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSOffDelayTime2.TabIndex = 144;
			this.ctrlVSOffDelayTime2.UseValidity = true;
			// 
			// ctrlVSLocalControl
			// 
			this.ctrlVSLocalControl.AutoWrite = true;
			this.ctrlVSLocalControl.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.ctrlVSLocalControl.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSLocalControl.Location = new System.Drawing.Point(540, 126);
			this.ctrlVSLocalControl.Name = "ctrlVSLocalControl";
			this.ctrlVSLocalControl.ShowBorder = false;
			this.ctrlVSLocalControl.ShowStatus = false;
			this.ctrlVSLocalControl.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSLocalControl.TabIndex = 145;
			this.ctrlVSLocalControl.UseValidity = true;
			this.ctrlVSLocalControl.Visible = false;
			// 
			// ctrlDelayMode2
			// 
			this.ctrlDelayMode2.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.ctrlDelayMode2.AutoWrite = true;
			this.ctrlDelayMode2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlDelayMode2.Location = new System.Drawing.Point(298, 340);
			this.ctrlDelayMode2.Name = "ctrlDelayMode2";
			this.ctrlDelayMode2.Scope = "GLOBAL";
			this.ctrlDelayMode2.ShowStatus = false;
			this.ctrlDelayMode2.Size = new System.Drawing.Size(193, 124);
			this.ctrlDelayMode2.TabIndex = 123;
			this.ctrlDelayMode2.UseValidity = true;
			this.ctrlDelayMode2.Value = 0;
			this.ctrlDelayMode2.VariableName = "";
			// 
			// ctrlDelayMode1
			// 
			this.ctrlDelayMode1.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.ctrlDelayMode1.AutoWrite = true;
			this.ctrlDelayMode1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlDelayMode1.Location = new System.Drawing.Point(36, 340);
			this.ctrlDelayMode1.Name = "ctrlDelayMode1";
			this.ctrlDelayMode1.Scope = "GLOBAL";
			this.ctrlDelayMode1.ShowStatus = false;
			this.ctrlDelayMode1.Size = new System.Drawing.Size(193, 124);
			this.ctrlDelayMode1.TabIndex = 122;
			this.ctrlDelayMode1.UseValidity = true;
			this.ctrlDelayMode1.Value = 0;
			this.ctrlDelayMode1.VariableName = "";
			// 
			// ctrlDisplayParameterAdvancedConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlVSLocalControl);
			this.Controls.Add(this.ctrlVSOffDelayTime2);
			this.Controls.Add(this.ctrlVSOnDelayTime2);
			this.Controls.Add(this.ctrlVSDelayMode2);
			this.Controls.Add(this.ctrlVSHysteresis2);
			this.Controls.Add(this.ctrlVSOffDelayTime1);
			this.Controls.Add(this.ctrlVSOnDelayTime1);
			this.Controls.Add(this.ctrlVSDelayMode1);
			this.Controls.Add(this.ctrlVSHysteresis1);
			this.Controls.Add(this.chkLocalControl);
			this.Controls.Add(this.ctrlDelayMode2);
			this.Controls.Add(this.ctrlDelayMode1);
			this.Controls.Add(this.lblCUnitOffDelayTime2);
			this.Controls.Add(this.txtOffDelayTime2);
			this.Controls.Add(this.lblCUnitOffDelayTime1);
			this.Controls.Add(this.txtOffDelayTime1);
			this.Controls.Add(this.lblCUnitOnDelayTime2);
			this.Controls.Add(this.txtOnDelayTime2);
			this.Controls.Add(this.lblCUnitOnDelayTime1);
			this.Controls.Add(this.txtOnDelayTime1);
			this.Controls.Add(this.cmbDelayMode2);
			this.Controls.Add(this.cmbDelayMode1);
			this.Controls.Add(this.cmbHysteresis2);
			this.Controls.Add(this.cmbHysteresis1);
			this.Controls.Add(this.lblCLocalControl);
			this.Controls.Add(this.lblCOffDelayTime2);
			this.Controls.Add(this.lblCOffDelayTime);
			this.Controls.Add(this.lblCOnDelayTime2);
			this.Controls.Add(this.lblCOnDelayTime);
			this.Controls.Add(this.lblCDelayMode2);
			this.Controls.Add(this.lblCDelayMode);
			this.Controls.Add(this.lblCHysteresis2);
			this.Controls.Add(this.lblCHysteresis);
			this.Controls.Add(this.lblCLocalControlHeadline);
			this.Controls.Add(this.lblCSwitchingSignal2);
			this.Controls.Add(this.lblCSwitchingSignal1);
			this.Name = "ctrlDisplayParameterAdvancedConfiguration";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(832, 544);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.lblCSwitchingSignal1, 0);
			this.Controls.SetChildIndex(this.lblCSwitchingSignal2, 0);
			this.Controls.SetChildIndex(this.lblCLocalControlHeadline, 0);
			this.Controls.SetChildIndex(this.lblCHysteresis, 0);
			this.Controls.SetChildIndex(this.lblCHysteresis2, 0);
			this.Controls.SetChildIndex(this.lblCDelayMode, 0);
			this.Controls.SetChildIndex(this.lblCDelayMode2, 0);
			this.Controls.SetChildIndex(this.lblCOnDelayTime, 0);
			this.Controls.SetChildIndex(this.lblCOnDelayTime2, 0);
			this.Controls.SetChildIndex(this.lblCOffDelayTime, 0);
			this.Controls.SetChildIndex(this.lblCOffDelayTime2, 0);
			this.Controls.SetChildIndex(this.lblCLocalControl, 0);
			this.Controls.SetChildIndex(this.cmbHysteresis1, 0);
			this.Controls.SetChildIndex(this.cmbHysteresis2, 0);
			this.Controls.SetChildIndex(this.cmbDelayMode1, 0);
			this.Controls.SetChildIndex(this.cmbDelayMode2, 0);
			this.Controls.SetChildIndex(this.txtOnDelayTime1, 0);
			this.Controls.SetChildIndex(this.lblCUnitOnDelayTime1, 0);
			this.Controls.SetChildIndex(this.txtOnDelayTime2, 0);
			this.Controls.SetChildIndex(this.lblCUnitOnDelayTime2, 0);
			this.Controls.SetChildIndex(this.txtOffDelayTime1, 0);
			this.Controls.SetChildIndex(this.lblCUnitOffDelayTime1, 0);
			this.Controls.SetChildIndex(this.txtOffDelayTime2, 0);
			this.Controls.SetChildIndex(this.lblCUnitOffDelayTime2, 0);
			this.Controls.SetChildIndex(this.ctrlDelayMode1, 0);
			this.Controls.SetChildIndex(this.ctrlDelayMode2, 0);
			this.Controls.SetChildIndex(this.chkLocalControl, 0);
			this.Controls.SetChildIndex(this.ctrlVSHysteresis1, 0);
			this.Controls.SetChildIndex(this.ctrlVSDelayMode1, 0);
			this.Controls.SetChildIndex(this.ctrlVSOnDelayTime1, 0);
			this.Controls.SetChildIndex(this.ctrlVSOffDelayTime1, 0);
			this.Controls.SetChildIndex(this.ctrlVSHysteresis2, 0);
			this.Controls.SetChildIndex(this.ctrlVSDelayMode2, 0);
			this.Controls.SetChildIndex(this.ctrlVSOnDelayTime2, 0);
			this.Controls.SetChildIndex(this.ctrlVSOffDelayTime2, 0);
			this.Controls.SetChildIndex(this.ctrlVSLocalControl, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, object newValue);
	}
}
