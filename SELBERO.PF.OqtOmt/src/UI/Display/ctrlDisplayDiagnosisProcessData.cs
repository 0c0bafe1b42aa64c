/*
 * Shows the sensor's input and output process data in two bit-level process data controls under a
 * label, and lets the user toggle two of the output bits. The constructor binds each control and
 * its bit labels to DTM variable names once InitializeComponent has created them: five labels for
 * the input control and four for the output control. A click on an output bit reaches
 * ctrlProcessDataOutput_BitClicked. That handler flips one bit of the single output byte, shows
 * the new byte and writes it back through the base class's WriteVariable.
 */
namespace SELBERO.PF.OqtOmt.UI.Display
{
    using System;
    using System.Runtime.InteropServices;
    using SELBERO.DTM.General;

    [ComVisible(false)]
    public class ctrlDisplayDiagnosisProcessData : BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        private System.ComponentModel.Container components = null;
        private UI.Controls.ctrlProcessData ctrlProcessDataInput;
        private UI.Controls.ctrlProcessData ctrlProcessDataOutput;
        private BaseUI.GenericControl.BaseLabel lblCProcessDataOutput;

        public ctrlDisplayDiagnosisProcessData() :
            base(Dtm.VAR.MenuDiagnosisProcessData.ToString(), false, true,Dtm.VAR.LabelProcessDataInput.ToString())
        {
            // This must run first, because every following line dereferences a control that
            // InitializeComponent creates.
            InitializeComponent();

            this.lblCProcessDataOutput.VariableName = Dtm.VAR.LabelDiagnosisProcessDataOutput.ToString();
          
            // input
            this.ctrlProcessDataInput.NumberRangeVariableName = Dtm.VAR.LabelMeasurementValue.ToString();
            this.ctrlProcessDataInput.NotUsedVariableName = Dtm.VAR.LabelNotUsed.ToString();
            this.ctrlProcessDataInput.Value1VariableName = Dtm.VAR.LabelSwitchSignal1.ToString();
            this.ctrlProcessDataInput.Value2VariableName = Dtm.VAR.LabelSwitchSignal2.ToString();
            // The designer sets Value3VariableName to "Test"; this line replaces it, since the
            // constructor runs after InitializeComponent.
            this.ctrlProcessDataInput.Value3VariableName = Dtm.VAR.LabelSignalQuality.ToString();
            this.ctrlProcessDataInput.VariableName = Dtm.VAR.VarProcessDataInput.ToString();

            // output
            this.ctrlProcessDataOutput.NumberRangeVariableName = Dtm.VAR.LabelMeasurementValue.ToString();
            this.ctrlProcessDataOutput.NotUsedVariableName = Dtm.VAR.LabelNotUsed.ToString();
            // The output control gets labels only for Value1 and Value2, with no Value3.
            this.ctrlProcessDataOutput.Value1VariableName = Dtm.VAR.LabelEmitterOff.ToString();
            this.ctrlProcessDataOutput.Value2VariableName = Dtm.VAR.LabelHoldMode.ToString();
            this.ctrlProcessDataOutput.VariableName = Dtm.VAR.VarProcessDataOutput.ToString();

            // BitClicked Event
            this.ctrlProcessDataOutput.BitClicked+=new EventHandler<BaseEventArgs<int>>(ctrlProcessDataOutput_BitClicked);

            // Use this property to enable auto scrolling
            AutoScrollMinSize = Size;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCProcessDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlProcessDataOutput = new SELBERO.PF.OqtOmt.UI.Controls.ctrlProcessData();
            this.ctrlProcessDataInput = new SELBERO.PF.OqtOmt.UI.Controls.ctrlProcessData();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(812, 36);
            // 
            // lblCProcessDataOutput
            // 
            this.lblCProcessDataOutput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCProcessDataOutput.Location = new System.Drawing.Point(12, 217);
            this.lblCProcessDataOutput.Name = "lblCProcessDataOutput";
            this.lblCProcessDataOutput.Size = new System.Drawing.Size(268, 36);
            this.lblCProcessDataOutput.TabIndex = 142;
            this.lblCProcessDataOutput.Text = "#ProcessDataOutput#";
            this.lblCProcessDataOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCProcessDataOutput.UseMnemonic = false;
            this.lblCProcessDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlProcessDataOutput
            // 
            this.ctrlProcessDataOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.ctrlProcessDataOutput.AutoWrite = true;
            this.ctrlProcessDataOutput.BitNotUsedRange = 6;
            this.ctrlProcessDataOutput.BitNumberRange = ((uint)(0u));
            this.ctrlProcessDataOutput.BitRange = 8;
            this.ctrlProcessDataOutput.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
            this.ctrlProcessDataOutput.Location = new System.Drawing.Point(16, 256);
            this.ctrlProcessDataOutput.Name = "ctrlProcessDataOutput";
            this.ctrlProcessDataOutput.Scope = "GLOBAL";
            this.ctrlProcessDataOutput.ShowBorder = false;
            this.ctrlProcessDataOutput.ShowStatus = false;
            this.ctrlProcessDataOutput.Size = new System.Drawing.Size(342, 138);
            this.ctrlProcessDataOutput.TabIndex = 144;
            this.ctrlProcessDataOutput.UseValidity = true;
            this.ctrlProcessDataOutput.Value = null;
            // 
            // ctrlProcessDataInput
            // 
            this.ctrlProcessDataInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.ctrlProcessDataInput.AutoWrite = true;
            this.ctrlProcessDataInput.BitNotUsedRange = 4;
            this.ctrlProcessDataInput.BitNumberRange = ((uint)(16u));
            this.ctrlProcessDataInput.BitRange = 24;
            this.ctrlProcessDataInput.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
            this.ctrlProcessDataInput.Location = new System.Drawing.Point(16, 42);
            this.ctrlProcessDataInput.Name = "ctrlProcessDataInput";
            this.ctrlProcessDataInput.Scope = "GLOBAL";
            this.ctrlProcessDataInput.ShowBorder = false;
            this.ctrlProcessDataInput.ShowStatus = false;
            this.ctrlProcessDataInput.Size = new System.Drawing.Size(767, 172);
            this.ctrlProcessDataInput.TabIndex = 143;
            this.ctrlProcessDataInput.UseValidity = true;
            this.ctrlProcessDataInput.Value = null;
            this.ctrlProcessDataInput.Value3VariableName = "Test";
            // 
            // ctrlDisplayDiagnosisProcessData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlProcessDataOutput);
            this.Controls.Add(this.ctrlProcessDataInput);
            this.Controls.Add(this.lblCProcessDataOutput);
            this.Name = "ctrlDisplayDiagnosisProcessData";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(812, 402);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCProcessDataOutput, 0);
            this.Controls.SetChildIndex(this.ctrlProcessDataInput, 0);
            this.Controls.SetChildIndex(this.ctrlProcessDataOutput, 0);
            this.ResumeLayout(false);

        }
        #endregion

        private void ctrlProcessDataOutput_BitClicked(object sender, BaseEventArgs<int> e)
        {
            // The handler only acts on a single-byte output value; a null value or one of any
            // other length is ignored.
            if (ctrlProcessDataOutput.Value != null && 
                ctrlProcessDataOutput.Value.Length == 1)
            {
                // Only bits 6 and 7 respond to a click, and every other bit index is ignored.
                if (e.Value == 6 || e.Value == 7)
                {
                    byte val = ctrlProcessDataOutput.Value[0];
                    // The clicked index and the bit passed to GetBit/PutBit run in opposite
                    // directions: a click on 7 uses bit 0 and a click on 6 uses bit 1.
                    byte bitNum = (byte)(e.Value == 7 ? 0 : 1);
                    byte bitVal = DTM.General.ToolFunctions.GetBit(val, bitNum);
                    // The bit is inverted, so a bit read as 1 is written as 0 and any other
                    // reading is written as 1.
                    if (bitVal == 1)
                    {
                        bitVal = 0;
                    }
                    else
                    {
                        bitVal = 1;
                    }
                    // The bit is written into the local copy of the byte, so the control's value
                    // is unchanged until the next lines.
                    DTM.General.ToolFunctions.PutBit(ref val, bitNum, bitVal);

                    byte[] ret = new byte[] { val };

                    // A new array is assigned so that the control receives a new value rather than
                    // an altered old one.
                    ctrlProcessDataOutput.Value = ret;
                    // The device variable gets the same single byte, converted to its string form
                    // and written under this display's name.
                    base.WriteVariable(SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite, this.DisplayName, this.ctrlProcessDataOutput.VariableName, DTM.General.ToolFunctions.ConvertByteArrayToString(ret));
                }
            }
        }
    }
}
