/*
 * Builds a scrollable settings page for sensor process data. Each device setting gets a caption
 * label, a drop-down list and a small value-state indicator. The constructor first lets
 * InitializeComponent create and lay out the controls. It then binds each control to its device
 * variable by assigning a name from the VAR enum to VariableName. The page itself adds no event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SDKTYPELIBLib;
using SELBERO.BaseUI.GenericControl;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using DTMTypeLib = SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
    /// <summary>Display page for the sensor process data settings</summary>
    [ComVisible(false)]
  public class ctrlDisplaySensorProcessData : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
  {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Caption labels (lblC...) and drop-downs (cmb...) come in pairs, one pair per setting;
        /// lblCProcessDataOutput is the bold heading above the lower group.
        /// </summary>
        private BaseLabel lblCProcessDataOutput;
        private BaseLabel lblCIQType;
        private BaseLabel lblCInputFunction;
        private BaseLabel lblCEmitterControl;
        private BaseLabel lblCEvaluationHoldControl;
        private BaseComboBox cmbIQType;
        private BaseComboBox cmbOutputFunction;
        private BaseComboBox cmbEmitterControl;
        private SELBERO.PF.OqtOmt.UI.Controls.ctrlOutputType ctrlOutputType;
        private BaseComboBox cmbInputFunction;
        private BaseLabel lblCOutputFunction;
        /// <summary>
        /// The ctrlVS... fields are 24x24 indicators placed left of each drop-down; each is bound
        /// to the same variable as its drop-down and uses VarWriteValue as its write variable.
        /// </summary>
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSIQType;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSOutputFunction;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSInputFunction;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSEmitterControl;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSEvaluationHoldControl;
        private BaseComboBox cmbEvaluationHoldControl;
        /// <summary> 
        /// Konstruktor
        /// </summary>
        public ctrlDisplaySensorProcessData()
            : base(DTMTypeLib.VAR.MenuSensorProcessData.ToString(), false, true, DTMTypeLib.VAR.LabelProcessDataOutput.ToString())
        {
            // This must run first: the fields stay null until it creates them, and it sets Size to
            // 498x362, which the next line copies into AutoScrollMinSize so scroll bars appear
            // when the page is shown smaller than that.
            InitializeComponent();
            // AutoScroll verwenden => Dimensionen setzen
            this.AutoScrollMinSize = this.Size;
            this.ctrlVSIQType.WriteVariableName = DTMTypeLib.VAR.VarWriteValue.ToString();
            this.ctrlVSOutputFunction.WriteVariableName = DTMTypeLib.VAR.VarWriteValue.ToString();
            this.ctrlVSInputFunction.WriteVariableName = DTMTypeLib.VAR.VarWriteValue.ToString();
            this.ctrlVSEmitterControl.WriteVariableName = DTMTypeLib.VAR.VarWriteValue.ToString();
            this.ctrlVSEvaluationHoldControl.WriteVariableName = DTMTypeLib.VAR.VarWriteValue.ToString();
            this.lblCIQType.VariableName = DTMTypeLib.VAR.VarIQType.ToString();
            this.cmbIQType.VariableName = DTMTypeLib.VAR.VarIQType.ToString();
            this.ctrlVSIQType.VariableName = DTMTypeLib.VAR.VarIQType.ToString();
            this.lblCOutputFunction.VariableName = DTMTypeLib.VAR.VarOutputFunction.ToString();
            this.cmbOutputFunction.VariableName = DTMTypeLib.VAR.VarOutputFunction.ToString();
            this.ctrlVSOutputFunction.VariableName = DTMTypeLib.VAR.VarOutputFunction.ToString();
            this.lblCInputFunction.VariableName = DTMTypeLib.VAR.VarInputFunction.ToString();
            this.cmbInputFunction.VariableName = DTMTypeLib.VAR.VarInputFunction.ToString();
            this.ctrlVSInputFunction.VariableName = DTMTypeLib.VAR.VarInputFunction.ToString();
            // Bound to the same IQType variable as cmbIQType; the designer marks it read-only with
            // an empty VariableName, and this later assignment replaces that name.
            this.ctrlOutputType.VariableName = DTMTypeLib.VAR.VarIQType.ToString();
            // The heading label takes the IOConfiguration label variable rather than a setting
            // variable.
            this.lblCProcessDataOutput.VariableName = DTMTypeLib.VAR.LabelIOConfiguration.ToString();
            this.lblCEmitterControl.VariableName = DTMTypeLib.VAR.VarEmitterControl.ToString();
            this.cmbEmitterControl.VariableName = DTMTypeLib.VAR.VarEmitterControl.ToString();
            this.ctrlVSEmitterControl.VariableName = DTMTypeLib.VAR.VarEmitterControl.ToString();
            this.lblCEvaluationHoldControl.VariableName = DTMTypeLib.VAR.VarEvaluationHoldControl.ToString();
            this.cmbEvaluationHoldControl.VariableName = DTMTypeLib.VAR.VarEvaluationHoldControl.ToString();
            this.ctrlVSEvaluationHoldControl.VariableName = DTMTypeLib.VAR.VarEvaluationHoldControl.ToString();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        delegate void DoOnUpdateLabelModuleDelegate(int iVariable, enumLabelModuleObserverType enObserver, System.Object newValue);
        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// The input function and output function rows sit at the same positions: labels at 44,280,
        /// lists at 44,309 and indicators at 14,309. Each SetChildIndex(x, 0) call at the end moves
        /// x to the front, so the last call leaves ctrlVSEvaluationHoldControl frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCProcessDataOutput = new BaseLabel();
            this.lblCIQType = new BaseLabel();
            this.lblCInputFunction = new BaseLabel();
            this.lblCEmitterControl = new BaseLabel();
            this.lblCEvaluationHoldControl = new BaseLabel();
            this.cmbIQType = new BaseComboBox();
            this.cmbOutputFunction = new BaseComboBox();
            this.cmbEmitterControl = new BaseComboBox();
            this.cmbEvaluationHoldControl = new BaseComboBox();
            this.cmbInputFunction = new BaseComboBox();
            this.lblCOutputFunction = new BaseLabel();
            this.ctrlVSIQType = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSOutputFunction = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSInputFunction = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSEmitterControl = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSEvaluationHoldControl = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlOutputType = new SELBERO.PF.OqtOmt.UI.Controls.ctrlOutputType();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(498, 36);
            // 
            // lblCProcessDataOutput
            // 
            this.lblCProcessDataOutput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCProcessDataOutput.Location = new System.Drawing.Point(12, 184);
            this.lblCProcessDataOutput.Name = "lblCProcessDataOutput";
            this.lblCProcessDataOutput.Size = new System.Drawing.Size(268, 28);
            this.lblCProcessDataOutput.TabIndex = 144;
            this.lblCProcessDataOutput.Text = "#ProcessDataOutput#";
            this.lblCProcessDataOutput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCProcessDataOutput.UseMnemonic = false;
            this.lblCProcessDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCIQType
            // 
            this.lblCIQType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCIQType.Location = new System.Drawing.Point(44, 222);
            this.lblCIQType.Name = "lblCIQType";
            this.lblCIQType.Size = new System.Drawing.Size(200, 22);
            this.lblCIQType.TabIndex = 145;
            this.lblCIQType.Text = "#I/QType#";
            this.lblCIQType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCIQType.UseMnemonic = false;
            this.lblCIQType.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCInputFunction
            // 
            this.lblCInputFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCInputFunction.Location = new System.Drawing.Point(44, 280);
            this.lblCInputFunction.Name = "lblCInputFunction";
            this.lblCInputFunction.Size = new System.Drawing.Size(200, 22);
            this.lblCInputFunction.TabIndex = 146;
            this.lblCInputFunction.Text = "#InputFunction#";
            this.lblCInputFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCInputFunction.UseMnemonic = false;
            this.lblCInputFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCEmitterControl
            // 
            this.lblCEmitterControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCEmitterControl.Location = new System.Drawing.Point(44, 50);
            this.lblCEmitterControl.Name = "lblCEmitterControl";
            this.lblCEmitterControl.Size = new System.Drawing.Size(200, 22);
            this.lblCEmitterControl.TabIndex = 147;
            this.lblCEmitterControl.Text = "#EmitterControl#";
            this.lblCEmitterControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCEmitterControl.UseMnemonic = false;
            this.lblCEmitterControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCEvaluationHoldControl
            // 
            this.lblCEvaluationHoldControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCEvaluationHoldControl.Location = new System.Drawing.Point(44, 108);
            this.lblCEvaluationHoldControl.Name = "lblCEvaluationHoldControl";
            this.lblCEvaluationHoldControl.Size = new System.Drawing.Size(200, 22);
            this.lblCEvaluationHoldControl.TabIndex = 148;
            this.lblCEvaluationHoldControl.Text = "#EvaluationHoldControl#";
            this.lblCEvaluationHoldControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCEvaluationHoldControl.UseMnemonic = false;
            this.lblCEvaluationHoldControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // cmbIQType
            // 
            this.cmbIQType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIQType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIQType.Location = new System.Drawing.Point(44, 251);
            this.cmbIQType.Name = "cmbIQType";
            this.cmbIQType.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbIQType.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbIQType.Size = new System.Drawing.Size(197, 24);
            this.cmbIQType.TabIndex = 0;
            // 
            // cmbOutputFunction
            // 
            this.cmbOutputFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOutputFunction.Location = new System.Drawing.Point(44, 309);
            this.cmbOutputFunction.Name = "cmbOutputFunction";
            this.cmbOutputFunction.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbOutputFunction.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbOutputFunction.Size = new System.Drawing.Size(197, 24);
            this.cmbOutputFunction.TabIndex = 1;
            // 
            // cmbEmitterControl
            // 
            this.cmbEmitterControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmitterControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEmitterControl.Location = new System.Drawing.Point(44, 79);
            this.cmbEmitterControl.Name = "cmbEmitterControl";
            this.cmbEmitterControl.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbEmitterControl.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbEmitterControl.Size = new System.Drawing.Size(197, 24);
            this.cmbEmitterControl.TabIndex = 2;
            // 
            // cmbEvaluationHoldControl
            // 
            this.cmbEvaluationHoldControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvaluationHoldControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEvaluationHoldControl.Location = new System.Drawing.Point(44, 137);
            this.cmbEvaluationHoldControl.Name = "cmbEvaluationHoldControl";
            this.cmbEvaluationHoldControl.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbEvaluationHoldControl.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbEvaluationHoldControl.Size = new System.Drawing.Size(197, 24);
            this.cmbEvaluationHoldControl.TabIndex = 3;
            // 
            // cmbInputFunction
            // 
            this.cmbInputFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInputFunction.Location = new System.Drawing.Point(44, 309);
            this.cmbInputFunction.Name = "cmbInputFunction";
            this.cmbInputFunction.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbInputFunction.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbInputFunction.Size = new System.Drawing.Size(197, 24);
            this.cmbInputFunction.TabIndex = 150;
            // 
            // lblCOutputFunction
            // 
            this.lblCOutputFunction.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputFunction.Location = new System.Drawing.Point(44, 280);
            this.lblCOutputFunction.Name = "lblCOutputFunction";
            this.lblCOutputFunction.Size = new System.Drawing.Size(200, 22);
            this.lblCOutputFunction.TabIndex = 151;
            this.lblCOutputFunction.Text = "#OutputFunction#";
            this.lblCOutputFunction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCOutputFunction.UseMnemonic = false;
            this.lblCOutputFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlVSIQType
            // 
            this.ctrlVSIQType.AutoWrite = true;
            this.ctrlVSIQType.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSIQType.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSIQType.Location = new System.Drawing.Point(14, 251);
            this.ctrlVSIQType.Name = "ctrlVSIQType";
            this.ctrlVSIQType.ShowBorder = false;
            this.ctrlVSIQType.ShowStatus = false;
            this.ctrlVSIQType.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSIQType.TabIndex = 152;
            this.ctrlVSIQType.UseValidity = true;
            // 
            // ctrlVSOutputFunction
            // 
            this.ctrlVSOutputFunction.AutoWrite = true;
            this.ctrlVSOutputFunction.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSOutputFunction.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSOutputFunction.Location = new System.Drawing.Point(14, 309);
            this.ctrlVSOutputFunction.Name = "ctrlVSOutputFunction";
            this.ctrlVSOutputFunction.ShowBorder = false;
            this.ctrlVSOutputFunction.ShowStatus = false;
            this.ctrlVSOutputFunction.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSOutputFunction.TabIndex = 153;
            this.ctrlVSOutputFunction.UseValidity = true;
            // 
            // ctrlVSInputFunction
            // 
            this.ctrlVSInputFunction.AutoWrite = true;
            this.ctrlVSInputFunction.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSInputFunction.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSInputFunction.Location = new System.Drawing.Point(14, 309);
            this.ctrlVSInputFunction.Name = "ctrlVSInputFunction";
            this.ctrlVSInputFunction.ShowBorder = false;
            this.ctrlVSInputFunction.ShowStatus = false;
            this.ctrlVSInputFunction.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSInputFunction.TabIndex = 154;
            this.ctrlVSInputFunction.UseValidity = true;
            // 
            // ctrlVSEmitterControl
            // 
            this.ctrlVSEmitterControl.AutoWrite = true;
            this.ctrlVSEmitterControl.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSEmitterControl.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSEmitterControl.Location = new System.Drawing.Point(14, 79);
            this.ctrlVSEmitterControl.Name = "ctrlVSEmitterControl";
            this.ctrlVSEmitterControl.ShowBorder = false;
            this.ctrlVSEmitterControl.ShowStatus = false;
            this.ctrlVSEmitterControl.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSEmitterControl.TabIndex = 155;
            this.ctrlVSEmitterControl.UseValidity = true;
            // 
            // ctrlVSEvaluationHoldControl
            // 
            this.ctrlVSEvaluationHoldControl.AutoWrite = true;
            this.ctrlVSEvaluationHoldControl.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSEvaluationHoldControl.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSEvaluationHoldControl.Location = new System.Drawing.Point(14, 137);
            this.ctrlVSEvaluationHoldControl.Name = "ctrlVSEvaluationHoldControl";
            this.ctrlVSEvaluationHoldControl.ShowBorder = false;
            this.ctrlVSEvaluationHoldControl.ShowStatus = false;
            this.ctrlVSEvaluationHoldControl.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSEvaluationHoldControl.TabIndex = 156;
            this.ctrlVSEvaluationHoldControl.UseValidity = true;
            // 
            // ctrlOutputType
            // 
            this.ctrlOutputType.AccessType = enumSDKAccessType.enumSDKRead;
            this.ctrlOutputType.AutoWrite = true;
            this.ctrlOutputType.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlOutputType.Location = new System.Drawing.Point(250, 241);
            this.ctrlOutputType.Name = "ctrlOutputType";
            this.ctrlOutputType.Scope = "GLOBAL";
            this.ctrlOutputType.ShowStatus = false;
            this.ctrlOutputType.Size = new System.Drawing.Size(228, 88);
            this.ctrlOutputType.TabIndex = 149;
            this.ctrlOutputType.UseValidity = true;
            this.ctrlOutputType.Value = 0;
            this.ctrlOutputType.VariableName = "";
            // 
            // ctrlDisplaySensorProcessData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlVSEvaluationHoldControl);
            this.Controls.Add(this.ctrlVSEmitterControl);
            this.Controls.Add(this.ctrlVSInputFunction);
            this.Controls.Add(this.ctrlVSOutputFunction);
            this.Controls.Add(this.ctrlVSIQType);
            this.Controls.Add(this.lblCOutputFunction);
            this.Controls.Add(this.ctrlOutputType);
            this.Controls.Add(this.lblCEvaluationHoldControl);
            this.Controls.Add(this.lblCInputFunction);
            this.Controls.Add(this.lblCIQType);
            this.Controls.Add(this.lblCProcessDataOutput);
            this.Controls.Add(this.cmbInputFunction);
            this.Controls.Add(this.cmbIQType);
            this.Controls.Add(this.cmbOutputFunction);
            this.Controls.Add(this.cmbEmitterControl);
            this.Controls.Add(this.lblCEmitterControl);
            this.Controls.Add(this.cmbEvaluationHoldControl);
            this.Name = "ctrlDisplaySensorProcessData";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(498, 362);
            this.Controls.SetChildIndex(this.cmbEvaluationHoldControl, 0);
            this.Controls.SetChildIndex(this.lblCEmitterControl, 0);
            this.Controls.SetChildIndex(this.cmbEmitterControl, 0);
            this.Controls.SetChildIndex(this.cmbOutputFunction, 0);
            this.Controls.SetChildIndex(this.cmbIQType, 0);
            this.Controls.SetChildIndex(this.cmbInputFunction, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCProcessDataOutput, 0);
            this.Controls.SetChildIndex(this.lblCIQType, 0);
            this.Controls.SetChildIndex(this.lblCInputFunction, 0);
            this.Controls.SetChildIndex(this.lblCEvaluationHoldControl, 0);
            this.Controls.SetChildIndex(this.ctrlOutputType, 0);
            this.Controls.SetChildIndex(this.lblCOutputFunction, 0);
            this.Controls.SetChildIndex(this.ctrlVSIQType, 0);
            this.Controls.SetChildIndex(this.ctrlVSOutputFunction, 0);
            this.Controls.SetChildIndex(this.ctrlVSInputFunction, 0);
            this.Controls.SetChildIndex(this.ctrlVSEmitterControl, 0);
            this.Controls.SetChildIndex(this.ctrlVSEvaluationHoldControl, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
