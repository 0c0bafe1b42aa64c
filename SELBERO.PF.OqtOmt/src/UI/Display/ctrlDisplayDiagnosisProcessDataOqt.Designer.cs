namespace SELBERO.PF.OqtOmt.UI.Display
{
    partial class ctrlDisplayDiagnosisProcessDataOqt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            this.panelTop.Size = new System.Drawing.Size(760, 36);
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
            this.ctrlProcessDataOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.ctrlProcessDataOutput.AutoWrite = true;
            this.ctrlProcessDataOutput.BitNotUsedRange = 6;
            this.ctrlProcessDataOutput.BitNumberRange = 0;
            this.ctrlProcessDataOutput.BitRange = 8;
            this.ctrlProcessDataOutput.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
            this.ctrlProcessDataOutput.Location = new System.Drawing.Point(16, 256);
            this.ctrlProcessDataOutput.Name = "ctrlProcessDataOutput";
            this.ctrlProcessDataOutput.Scope = "GLOBAL";
            this.ctrlProcessDataOutput.ShowBorder = false;
            this.ctrlProcessDataOutput.ShowStatus = false;
            this.ctrlProcessDataOutput.Size = new System.Drawing.Size(340, 138);
            this.ctrlProcessDataOutput.TabIndex = 144;
            this.ctrlProcessDataOutput.UseValidity = true;
            this.ctrlProcessDataOutput.Value = null;
            // 
            // ctrlProcessDataInput
            // 
            this.ctrlProcessDataInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.ctrlProcessDataInput.AutoWrite = true;
            this.ctrlProcessDataInput.BitNotUsedRange = 6;
            this.ctrlProcessDataInput.BitNumberRange = 0;
            this.ctrlProcessDataInput.BitRange = 8;
            this.ctrlProcessDataInput.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
            this.ctrlProcessDataInput.Location = new System.Drawing.Point(16, 42);
            this.ctrlProcessDataInput.Name = "ctrlProcessDataInput";
            this.ctrlProcessDataInput.Scope = "GLOBAL";
            this.ctrlProcessDataInput.ShowBorder = false;
            this.ctrlProcessDataInput.ShowStatus = false;
            this.ctrlProcessDataInput.Size = new System.Drawing.Size(340, 172);
            this.ctrlProcessDataInput.TabIndex = 143;
            this.ctrlProcessDataInput.UseValidity = true;
            this.ctrlProcessDataInput.Value = null;
            // 
            // ctrlDisplayDiagnosisProcessDataOqt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlProcessDataOutput);
            this.Controls.Add(this.ctrlProcessDataInput);
            this.Controls.Add(this.lblCProcessDataOutput);
            this.Name = "ctrlDisplayDiagnosisProcessDataOqt";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(760, 402);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCProcessDataOutput, 0);
            this.Controls.SetChildIndex(this.ctrlProcessDataInput, 0);
            this.Controls.SetChildIndex(this.ctrlProcessDataOutput, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseUI.GenericControl.BaseLabel lblCProcessDataOutput;
        private Controls.ctrlProcessData ctrlProcessDataInput;
        private Controls.ctrlProcessData ctrlProcessDataOutput;

    }
}
