/*
 * A WinForms display panel that shows a sensor's details: sensing range maximum and minimum with
 * units, hardware and firmware revision, and the configurable input/output and input settings. The
 * constructor first builds the layout in InitializeComponent, then binds each label to a device
 * variable by setting VariableName. A caption, a unit label and a value label can share one
 * variable name, and only the value labels get the read-only background. Dispose frees the
 * designer container before handing off to the base control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using C1.Win.C1FlexGrid;

using SDKTYPELIBLib;

using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
    /// <summary>
    /// Summary description for ctrlDisplayServiceSensorDetails.
    /// </summary>
    [ComVisible(false)]
    public class ctrlDisplayServiceSensorDetails : ctrlBaseDisplayControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Labels come in sets per quantity: lblC... is the bold caption, lblCUnit... has LabelType
        /// Unit, and the plain lbl... shows the value (LabelType Value or ValueEnum).
        /// </summary>
        private BaseLabel lblSensorRangeMax;
        private BaseLabel lblCSensorRangeMax;
        private BaseLabel lblSensorRangeMin;
        private BaseLabel lblCSensorRangeMin;
        private BaseLabel lblHardwareRevision;
        private BaseLabel lblCHardwareRevision;
        private BaseLabel lblMenuDeviceFeatures;
        private BaseLabel lblMenuDeviceRevision;
        private BaseLabel lblFirmwareRevision;
        private BaseLabel lblCFirmwareRevision;
        private BaseLabel lblConfigurableInOutput;
        private BaseLabel lblCConfigurableInOutput;
        /// <summary>
        /// This pair is created hidden in InitializeComponent and never gets a VariableName, so it
        /// stays unbound.
        /// </summary>
        private BaseLabel lblAnalogOutput;
        private BaseLabel lblCAnalogOutput;
        private BaseLabel lblConfigurabelInput;
        private BaseLabel lblCConfigurabelInput;
        private BaseLabel lblCUnitSensorRangeMax;
        private BaseLabel lblCUnitSensorRangeMin;
        /// <summary>
        /// Gets no VariableName, so it keeps its designer text.
        /// </summary>
        private BaseLabel lblMenuTestFunction;

        /// <summary>
        /// The base control receives the menu name and headline name as the string forms of VAR
        /// members.
        /// </summary>
        public ctrlDisplayServiceSensorDetails() 
            : base(VAR.MenuServiceSensorDetails.ToString(), false, true, VAR.LabelDeviceCharacteristic.ToString())
        {
            // Must run first: the label fields are null until InitializeComponent creates them,
            // and the assignments below would throw.
            InitializeComponent();

            // The same name goes to caption, unit and value label; they differ only in the
            // LabelType set in InitializeComponent.
            lblCSensorRangeMax.VariableName = VAR.VarSensingRangeMax.ToString();
            lblCUnitSensorRangeMax.VariableName = VAR.VarSensingRangeMax.ToString();
            lblSensorRangeMax.VariableName = VAR.VarSensingRangeMax.ToString();
            // Only value labels get the read-only background, even though the designer marks them
            // ReadWrite.
            lblSensorRangeMax.BackColor = UiConsts.CCOLOR_READONLY;

            lblCSensorRangeMin.VariableName = VAR.VarSensingRangeMin.ToString();
            lblCUnitSensorRangeMin.VariableName = VAR.VarSensingRangeMin.ToString();
            lblSensorRangeMin.VariableName = VAR.VarSensingRangeMin.ToString();
            lblSensorRangeMin.BackColor = UiConsts.CCOLOR_READONLY;
            
            // A heading with no caption or value label of its own.
            lblMenuDeviceRevision.VariableName = VAR.LabelDeviceRevision.ToString();

            lblCHardwareRevision.VariableName = VAR.VarHardwareRevision.ToString();
            lblHardwareRevision.VariableName = VAR.VarHardwareRevision.ToString();
            lblHardwareRevision.BackColor = UiConsts.CCOLOR_READONLY;

            lblCFirmwareRevision.VariableName = VAR.VarFirmwareRevision.ToString();
            lblFirmwareRevision.VariableName = VAR.VarFirmwareRevision.ToString();
            lblFirmwareRevision.BackColor = UiConsts.CCOLOR_READONLY;

            lblMenuDeviceFeatures.VariableName = VAR.LabelDeviceFeatures.ToString();

            // Both input/output value labels use LabelType ValueEnum rather than Value.
            lblCConfigurableInOutput.VariableName = VAR.VarConfigurableInOutput.ToString();
            lblConfigurableInOutput.VariableName = VAR.VarConfigurableInOutput.ToString();
            lblConfigurableInOutput.BackColor = UiConsts.CCOLOR_READONLY;
            
            lblCConfigurabelInput.VariableName = VAR.VarConfigurableInput.ToString();
            lblConfigurabelInput.VariableName = VAR.VarConfigurableInput.ToString();
            lblConfigurabelInput.BackColor = UiConsts.CCOLOR_READONLY;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit dispose, not on the finalizer path.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the base control frees its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenuTestFunction = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSensorRangeMax = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSensorRangeMax = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSensorRangeMin = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSensorRangeMin = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblHardwareRevision = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCHardwareRevision = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMenuDeviceRevision = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMenuDeviceFeatures = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblFirmwareRevision = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCFirmwareRevision = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblConfigurableInOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCConfigurableInOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblAnalogOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCAnalogOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblConfigurabelInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCConfigurabelInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitSensorRangeMax = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitSensorRangeMin = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblMenuDeviceFeatures);
            this.panelTop.Size = new System.Drawing.Size(536, 36);
            this.panelTop.Controls.SetChildIndex(this.lblMenuDeviceFeatures, 0);
            // 
            // lblMenuTestFunction
            // 
            this.lblMenuTestFunction.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuTestFunction.Location = new System.Drawing.Point(8, 6);
            this.lblMenuTestFunction.Name = "lblMenuTestFunction";
            this.lblMenuTestFunction.Size = new System.Drawing.Size(252, 28);
            this.lblMenuTestFunction.TabIndex = 82;
            this.lblMenuTestFunction.Text = "#TestFunction#";
            this.lblMenuTestFunction.UseMnemonic = false;
            this.lblMenuTestFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblSensorRangeMax
            // 
            this.lblSensorRangeMax.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblSensorRangeMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensorRangeMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSensorRangeMax.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblSensorRangeMax.Location = new System.Drawing.Point(36, 68);
            this.lblSensorRangeMax.Name = "lblSensorRangeMax";
            this.lblSensorRangeMax.Size = new System.Drawing.Size(159, 22);
            this.lblSensorRangeMax.TabIndex = 110;
            this.lblSensorRangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSensorRangeMax.UseMnemonic = false;
            this.lblSensorRangeMax.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSensorRangeMax
            // 
            this.lblCSensorRangeMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCSensorRangeMax.Location = new System.Drawing.Point(36, 39);
            this.lblCSensorRangeMax.Name = "lblCSensorRangeMax";
            this.lblCSensorRangeMax.Size = new System.Drawing.Size(184, 22);
            this.lblCSensorRangeMax.TabIndex = 109;
            this.lblCSensorRangeMax.Text = "#SensorRangeMax#";
            this.lblCSensorRangeMax.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSensorRangeMax.UseMnemonic = false;
            this.lblCSensorRangeMax.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblSensorRangeMin
            // 
            this.lblSensorRangeMin.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblSensorRangeMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensorRangeMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSensorRangeMin.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblSensorRangeMin.Location = new System.Drawing.Point(36, 126);
            this.lblSensorRangeMin.Name = "lblSensorRangeMin";
            this.lblSensorRangeMin.Size = new System.Drawing.Size(159, 22);
            this.lblSensorRangeMin.TabIndex = 112;
            this.lblSensorRangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSensorRangeMin.UseMnemonic = false;
            this.lblSensorRangeMin.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSensorRangeMin
            // 
            this.lblCSensorRangeMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCSensorRangeMin.Location = new System.Drawing.Point(36, 97);
            this.lblCSensorRangeMin.Name = "lblCSensorRangeMin";
            this.lblCSensorRangeMin.Size = new System.Drawing.Size(184, 22);
            this.lblCSensorRangeMin.TabIndex = 111;
            this.lblCSensorRangeMin.Text = "#SensorRangeMin#";
            this.lblCSensorRangeMin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSensorRangeMin.UseMnemonic = false;
            this.lblCSensorRangeMin.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblHardwareRevision
            // 
            this.lblHardwareRevision.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblHardwareRevision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHardwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblHardwareRevision.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblHardwareRevision.Location = new System.Drawing.Point(36, 237);
            this.lblHardwareRevision.Name = "lblHardwareRevision";
            this.lblHardwareRevision.Size = new System.Drawing.Size(159, 22);
            this.lblHardwareRevision.TabIndex = 114;
            this.lblHardwareRevision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHardwareRevision.UseMnemonic = false;
            this.lblHardwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCHardwareRevision
            // 
            this.lblCHardwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCHardwareRevision.Location = new System.Drawing.Point(36, 208);
            this.lblCHardwareRevision.Name = "lblCHardwareRevision";
            this.lblCHardwareRevision.Size = new System.Drawing.Size(184, 22);
            this.lblCHardwareRevision.TabIndex = 113;
            this.lblCHardwareRevision.Text = "#HardwareRevision#";
            this.lblCHardwareRevision.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCHardwareRevision.UseMnemonic = false;
            this.lblCHardwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblMenuDeviceRevision
            // 
            this.lblMenuDeviceRevision.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuDeviceRevision.Location = new System.Drawing.Point(12, 179);
            this.lblMenuDeviceRevision.Name = "lblMenuDeviceRevision";
            this.lblMenuDeviceRevision.Size = new System.Drawing.Size(377, 28);
            this.lblMenuDeviceRevision.TabIndex = 115;
            this.lblMenuDeviceRevision.Text = "#DeviceRevision#";
            this.lblMenuDeviceRevision.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMenuDeviceRevision.UseMnemonic = false;
            this.lblMenuDeviceRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblMenuDeviceFeatures
            // 
            this.lblMenuDeviceFeatures.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMenuDeviceFeatures.Location = new System.Drawing.Point(296, 8);
            this.lblMenuDeviceFeatures.Name = "lblMenuDeviceFeatures";
            this.lblMenuDeviceFeatures.Size = new System.Drawing.Size(310, 28);
            this.lblMenuDeviceFeatures.TabIndex = 116;
            this.lblMenuDeviceFeatures.Text = "#DeviceFeatures#";
            this.lblMenuDeviceFeatures.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMenuDeviceFeatures.UseMnemonic = false;
            this.lblMenuDeviceFeatures.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblFirmwareRevision
            // 
            this.lblFirmwareRevision.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblFirmwareRevision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFirmwareRevision.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblFirmwareRevision.Location = new System.Drawing.Point(36, 295);
            this.lblFirmwareRevision.Name = "lblFirmwareRevision";
            this.lblFirmwareRevision.Size = new System.Drawing.Size(159, 22);
            this.lblFirmwareRevision.TabIndex = 117;
            this.lblFirmwareRevision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFirmwareRevision.UseMnemonic = false;
            this.lblFirmwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCFirmwareRevision
            // 
            this.lblCFirmwareRevision.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCFirmwareRevision.Location = new System.Drawing.Point(36, 266);
            this.lblCFirmwareRevision.Name = "lblCFirmwareRevision";
            this.lblCFirmwareRevision.Size = new System.Drawing.Size(184, 22);
            this.lblCFirmwareRevision.TabIndex = 116;
            this.lblCFirmwareRevision.Text = "#FirmwareRevision#";
            this.lblCFirmwareRevision.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCFirmwareRevision.UseMnemonic = false;
            this.lblCFirmwareRevision.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblConfigurableInOutput
            // 
            this.lblConfigurableInOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblConfigurableInOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConfigurableInOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblConfigurableInOutput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblConfigurableInOutput.Location = new System.Drawing.Point(297, 68);
            this.lblConfigurableInOutput.Name = "lblConfigurableInOutput";
            this.lblConfigurableInOutput.Size = new System.Drawing.Size(159, 22);
            this.lblConfigurableInOutput.TabIndex = 119;
            this.lblConfigurableInOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfigurableInOutput.UseMnemonic = false;
            this.lblConfigurableInOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCConfigurableInOutput
            // 
            this.lblCConfigurableInOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCConfigurableInOutput.Location = new System.Drawing.Point(297, 39);
            this.lblCConfigurableInOutput.Name = "lblCConfigurableInOutput";
            this.lblCConfigurableInOutput.Size = new System.Drawing.Size(226, 22);
            this.lblCConfigurableInOutput.TabIndex = 118;
            this.lblCConfigurableInOutput.Text = "#CinfigurableInOutput#";
            this.lblCConfigurableInOutput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCConfigurableInOutput.UseMnemonic = false;
            this.lblCConfigurableInOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblAnalogOutput
            // 
            this.lblAnalogOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblAnalogOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAnalogOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAnalogOutput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblAnalogOutput.Location = new System.Drawing.Point(308, 271);
            this.lblAnalogOutput.Name = "lblAnalogOutput";
            this.lblAnalogOutput.Size = new System.Drawing.Size(159, 22);
            this.lblAnalogOutput.TabIndex = 121;
            this.lblAnalogOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAnalogOutput.UseMnemonic = false;
            this.lblAnalogOutput.UseValidity = false;
            this.lblAnalogOutput.Visible = false;
            this.lblAnalogOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCAnalogOutput
            // 
            this.lblCAnalogOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCAnalogOutput.Location = new System.Drawing.Point(308, 242);
            this.lblCAnalogOutput.Name = "lblCAnalogOutput";
            this.lblCAnalogOutput.Size = new System.Drawing.Size(159, 22);
            this.lblCAnalogOutput.TabIndex = 120;
            this.lblCAnalogOutput.Text = "#AnalogOutput#";
            this.lblCAnalogOutput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCAnalogOutput.UseMnemonic = false;
            this.lblCAnalogOutput.UseValidity = false;
            this.lblCAnalogOutput.Visible = false;
            this.lblCAnalogOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblConfigurabelInput
            // 
            this.lblConfigurabelInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblConfigurabelInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblConfigurabelInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblConfigurabelInput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblConfigurabelInput.Location = new System.Drawing.Point(297, 126);
            this.lblConfigurabelInput.Name = "lblConfigurabelInput";
            this.lblConfigurabelInput.Size = new System.Drawing.Size(159, 22);
            this.lblConfigurabelInput.TabIndex = 123;
            this.lblConfigurabelInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfigurabelInput.UseMnemonic = false;
            this.lblConfigurabelInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCConfigurabelInput
            // 
            this.lblCConfigurabelInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCConfigurabelInput.Location = new System.Drawing.Point(297, 97);
            this.lblCConfigurabelInput.Name = "lblCConfigurabelInput";
            this.lblCConfigurabelInput.Size = new System.Drawing.Size(226, 22);
            this.lblCConfigurabelInput.TabIndex = 122;
            this.lblCConfigurabelInput.Text = "#ConfigurabelInput#";
            this.lblCConfigurabelInput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCConfigurabelInput.UseMnemonic = false;
            this.lblCConfigurabelInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitSensorRangeMax
            // 
            this.lblCUnitSensorRangeMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCUnitSensorRangeMax.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitSensorRangeMax.Location = new System.Drawing.Point(201, 68);
            this.lblCUnitSensorRangeMax.Name = "lblCUnitSensorRangeMax";
            this.lblCUnitSensorRangeMax.Size = new System.Drawing.Size(70, 22);
            this.lblCUnitSensorRangeMax.TabIndex = 124;
            this.lblCUnitSensorRangeMax.Text = "#mm#";
            this.lblCUnitSensorRangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitSensorRangeMax.UseMnemonic = false;
            this.lblCUnitSensorRangeMax.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitSensorRangeMin
            // 
            this.lblCUnitSensorRangeMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCUnitSensorRangeMin.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitSensorRangeMin.Location = new System.Drawing.Point(201, 126);
            this.lblCUnitSensorRangeMin.Name = "lblCUnitSensorRangeMin";
            this.lblCUnitSensorRangeMin.Size = new System.Drawing.Size(70, 22);
            this.lblCUnitSensorRangeMin.TabIndex = 125;
            this.lblCUnitSensorRangeMin.Text = "#mm#";
            this.lblCUnitSensorRangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitSensorRangeMin.UseMnemonic = false;
            this.lblCUnitSensorRangeMin.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlDisplayServiceSensorDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.lblCUnitSensorRangeMin);
            this.Controls.Add(this.lblCUnitSensorRangeMax);
            this.Controls.Add(this.lblConfigurabelInput);
            this.Controls.Add(this.lblCConfigurabelInput);
            this.Controls.Add(this.lblAnalogOutput);
            this.Controls.Add(this.lblCAnalogOutput);
            this.Controls.Add(this.lblConfigurableInOutput);
            this.Controls.Add(this.lblCConfigurableInOutput);
            this.Controls.Add(this.lblFirmwareRevision);
            this.Controls.Add(this.lblCFirmwareRevision);
            this.Controls.Add(this.lblMenuDeviceRevision);
            this.Controls.Add(this.lblHardwareRevision);
            this.Controls.Add(this.lblCHardwareRevision);
            this.Controls.Add(this.lblSensorRangeMin);
            this.Controls.Add(this.lblCSensorRangeMin);
            this.Controls.Add(this.lblSensorRangeMax);
            this.Controls.Add(this.lblCSensorRangeMax);
            this.Controls.Add(this.lblMenuTestFunction);
            this.Name = "ctrlDisplayServiceSensorDetails";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(536, 336);
            this.Controls.SetChildIndex(this.lblMenuTestFunction, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCSensorRangeMax, 0);
            this.Controls.SetChildIndex(this.lblSensorRangeMax, 0);
            this.Controls.SetChildIndex(this.lblCSensorRangeMin, 0);
            this.Controls.SetChildIndex(this.lblSensorRangeMin, 0);
            this.Controls.SetChildIndex(this.lblCHardwareRevision, 0);
            this.Controls.SetChildIndex(this.lblHardwareRevision, 0);
            this.Controls.SetChildIndex(this.lblMenuDeviceRevision, 0);
            this.Controls.SetChildIndex(this.lblCFirmwareRevision, 0);
            this.Controls.SetChildIndex(this.lblFirmwareRevision, 0);
            this.Controls.SetChildIndex(this.lblCConfigurableInOutput, 0);
            this.Controls.SetChildIndex(this.lblConfigurableInOutput, 0);
            this.Controls.SetChildIndex(this.lblCAnalogOutput, 0);
            this.Controls.SetChildIndex(this.lblAnalogOutput, 0);
            this.Controls.SetChildIndex(this.lblCConfigurabelInput, 0);
            this.Controls.SetChildIndex(this.lblConfigurabelInput, 0);
            this.Controls.SetChildIndex(this.lblCUnitSensorRangeMax, 0);
            this.Controls.SetChildIndex(this.lblCUnitSensorRangeMin, 0);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
