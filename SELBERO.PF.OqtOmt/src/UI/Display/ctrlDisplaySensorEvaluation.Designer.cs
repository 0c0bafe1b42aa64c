namespace SELBERO.PF.OqtOmt.UI.Display
{
  partial class ctrlDisplaySensorEvaluation
  {
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows-Formular-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.cmbSignalFilterAveraging = new SELBERO.BaseUI.GenericControl.BaseComboBox();
      this.lblCSignalFilterAveraging = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.lblCMeasurementOffset = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.txtMeasurementOffset = new SELBERO.BaseUI.GenericControl.BaseTextBox();
      this.lblCUnitMeasurementOffset = new SELBERO.BaseUI.GenericControl.BaseLabel();
      this.ctrlVSSignalFilterAveraging = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
      this.ctrlVSMeasurementOffset = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
      this.ctrlVSSignalFilterAveragingOQT = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
      this.cmbSignalFilterAveragingOQT = new SELBERO.BaseUI.GenericControl.BaseComboBox();
      
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.Size = new System.Drawing.Size(257, 36);
      // 
      // cmbSignalFilterAveraging
      // 
      this.cmbSignalFilterAveraging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSignalFilterAveraging.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbSignalFilterAveraging.Location = new System.Drawing.Point(36, 68);
      this.cmbSignalFilterAveraging.Name = "cmbSignalFilterAveraging";
      this.cmbSignalFilterAveraging.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbSignalFilterAveraging.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
      this.cmbSignalFilterAveraging.Size = new System.Drawing.Size(136, 24);
      this.cmbSignalFilterAveraging.TabIndex = 0;
      // 
      // lblCSignalFilterAveraging
      // 
      this.lblCSignalFilterAveraging.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCSignalFilterAveraging.Location = new System.Drawing.Point(36, 39);
      this.lblCSignalFilterAveraging.Name = "lblCSignalFilterAveraging";
      this.lblCSignalFilterAveraging.Size = new System.Drawing.Size(202, 22);
      this.lblCSignalFilterAveraging.TabIndex = 125;
      this.lblCSignalFilterAveraging.Text = "#SignalFilterAveraging#";
      this.lblCSignalFilterAveraging.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCSignalFilterAveraging.UseMnemonic = false;
      this.lblCSignalFilterAveraging.UseValidity = false;
      this.lblCSignalFilterAveraging.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // lblCMeasurementOffset
      // 
      this.lblCMeasurementOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCMeasurementOffset.Location = new System.Drawing.Point(36, 97);
      this.lblCMeasurementOffset.Name = "lblCMeasurementOffset";
      this.lblCMeasurementOffset.Size = new System.Drawing.Size(202, 22);
      this.lblCMeasurementOffset.TabIndex = 126;
      this.lblCMeasurementOffset.Text = "#MeasurementOffset#";
      this.lblCMeasurementOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCMeasurementOffset.UseMnemonic = false;
      this.lblCMeasurementOffset.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // txtMeasurementOffset
      // 
      this.txtMeasurementOffset.BackColor = System.Drawing.SystemColors.Window;
      this.txtMeasurementOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtMeasurementOffset.HelpContextId = null;
      this.txtMeasurementOffset.Location = new System.Drawing.Point(36, 126);
      this.txtMeasurementOffset.MaxLength = 6;
      this.txtMeasurementOffset.Name = "txtMeasurementOffset";
      this.txtMeasurementOffset.Size = new System.Drawing.Size(133, 22);
      this.txtMeasurementOffset.TabIndex = 1;
      this.txtMeasurementOffset.TabStop = false;
      // 
      // lblCUnitMeasurementOffset
      // 
      this.lblCUnitMeasurementOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCUnitMeasurementOffset.Location = new System.Drawing.Point(175, 126);
      this.lblCUnitMeasurementOffset.Name = "lblCUnitMeasurementOffset";
      this.lblCUnitMeasurementOffset.Size = new System.Drawing.Size(70, 22);
      this.lblCUnitMeasurementOffset.TabIndex = 128;
      this.lblCUnitMeasurementOffset.Text = "#mm#";
      this.lblCUnitMeasurementOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblCUnitMeasurementOffset.UseMnemonic = false;
      this.lblCUnitMeasurementOffset.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
      // 
      // ctrlVSSignalFilterAveraging
      // 
      this.ctrlVSSignalFilterAveraging.AutoWrite = true;
      this.ctrlVSSignalFilterAveraging.BackColor = System.Drawing.Color.Transparent;
      this.ctrlVSSignalFilterAveraging.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
      this.ctrlVSSignalFilterAveraging.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
      this.ctrlVSSignalFilterAveraging.Location = new System.Drawing.Point(6, 68);
      this.ctrlVSSignalFilterAveraging.Name = "ctrlVSSignalFilterAveraging";
      this.ctrlVSSignalFilterAveraging.ShowBorder = false;
      this.ctrlVSSignalFilterAveraging.ShowStatus = false;
      this.ctrlVSSignalFilterAveraging.Size = new System.Drawing.Size(24, 24);
      this.ctrlVSSignalFilterAveraging.TabIndex = 137;
      this.ctrlVSSignalFilterAveraging.UseValidity = true;
      // 
      // ctrlVSMeasurementOffset
      // 
      this.ctrlVSMeasurementOffset.AutoWrite = true;
      this.ctrlVSMeasurementOffset.BackColor = System.Drawing.Color.Transparent;
      this.ctrlVSMeasurementOffset.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
      this.ctrlVSMeasurementOffset.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
      this.ctrlVSMeasurementOffset.Location = new System.Drawing.Point(6, 124);
      this.ctrlVSMeasurementOffset.Name = "ctrlVSMeasurementOffset";
      this.ctrlVSMeasurementOffset.ShowBorder = false;
      this.ctrlVSMeasurementOffset.ShowStatus = false;
      this.ctrlVSMeasurementOffset.Size = new System.Drawing.Size(24, 24);
      this.ctrlVSMeasurementOffset.TabIndex = 138;
      this.ctrlVSMeasurementOffset.UseValidity = true;
      // 
      // ctrlVSSignalFilterAveragingOQT
      // 
      this.ctrlVSSignalFilterAveragingOQT.AutoWrite = true;
      this.ctrlVSSignalFilterAveragingOQT.BackColor = System.Drawing.Color.Transparent;
      this.ctrlVSSignalFilterAveragingOQT.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
      this.ctrlVSSignalFilterAveragingOQT.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
      this.ctrlVSSignalFilterAveragingOQT.Location = new System.Drawing.Point(6, 68);
      this.ctrlVSSignalFilterAveragingOQT.Name = "ctrlVSSignalFilterAveragingOQT";
      this.ctrlVSSignalFilterAveragingOQT.ShowBorder = false;
      this.ctrlVSSignalFilterAveragingOQT.ShowStatus = false;
      this.ctrlVSSignalFilterAveragingOQT.Size = new System.Drawing.Size(24, 24);
      this.ctrlVSSignalFilterAveragingOQT.TabIndex = 140;
      this.ctrlVSSignalFilterAveragingOQT.UseValidity = true;
      // 
      // cmbSignalFilterAveragingOQT
      // 
      this.cmbSignalFilterAveragingOQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSignalFilterAveragingOQT.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbSignalFilterAveragingOQT.Location = new System.Drawing.Point(36, 68);
      this.cmbSignalFilterAveragingOQT.Name = "cmbSignalFilterAveragingOQT";
      this.cmbSignalFilterAveragingOQT.ReadOnlyBackColor = System.Drawing.Color.Empty;
      this.cmbSignalFilterAveragingOQT.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
      this.cmbSignalFilterAveragingOQT.Size = new System.Drawing.Size(136, 24);
      this.cmbSignalFilterAveragingOQT.TabIndex = 139;
      

      // 
      // ctrlDisplaySensorEvaluation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.Controls.Add(this.cmbSignalFilterAveragingOQT);
      this.Controls.Add(this.ctrlVSMeasurementOffset);
      this.Controls.Add(this.lblCUnitMeasurementOffset);
      this.Controls.Add(this.txtMeasurementOffset);
      this.Controls.Add(this.lblCMeasurementOffset);
      this.Controls.Add(this.cmbSignalFilterAveraging);
      this.Controls.Add(this.lblCSignalFilterAveraging);
      this.Controls.Add(this.ctrlVSSignalFilterAveragingOQT);
      this.Controls.Add(this.ctrlVSSignalFilterAveraging);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "ctrlDisplaySensorEvaluation";
      this.ShowHeadline = true;
      this.Size = new System.Drawing.Size(257, 167);
      this.Controls.SetChildIndex(this.ctrlVSSignalFilterAveraging, 0);
      this.Controls.SetChildIndex(this.ctrlVSSignalFilterAveragingOQT, 0);
      this.Controls.SetChildIndex(this.panelTop, 0);
      this.Controls.SetChildIndex(this.lblCSignalFilterAveraging, 0);
      this.Controls.SetChildIndex(this.cmbSignalFilterAveraging, 0);
      this.Controls.SetChildIndex(this.lblCMeasurementOffset, 0);
      this.Controls.SetChildIndex(this.txtMeasurementOffset, 0);
      this.Controls.SetChildIndex(this.lblCUnitMeasurementOffset, 0);
      this.Controls.SetChildIndex(this.ctrlVSMeasurementOffset, 0);
      this.Controls.SetChildIndex(this.cmbSignalFilterAveragingOQT , 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
