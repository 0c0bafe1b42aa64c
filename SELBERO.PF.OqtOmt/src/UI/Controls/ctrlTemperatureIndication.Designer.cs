namespace SELBERO.PF.OqtOmt.UI.Controls
{
    partial class ctrlTemperatureIndication
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            m_ComponentManager = null;
            m_DisplayManager = null;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlLED = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
            this.lblTemperatureIndication = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // ctrlLED
            // 
            this.ctrlLED.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLED.DrawBorder = false;
            this.ctrlLED.GradientFill = false;
            this.ctrlLED.Location = new System.Drawing.Point(0, 0);
            this.ctrlLED.Name = "ctrlLED";
            this.ctrlLED.Rectangular = true;
            this.ctrlLED.Size = new System.Drawing.Size(216, 85);
            this.ctrlLED.TabIndex = 0;
            this.ctrlLED.Value = 0;
            // 
            // lblTemperatureIndication
            // 
            this.lblTemperatureIndication.BackColor = System.Drawing.Color.Transparent;
            this.lblTemperatureIndication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTemperatureIndication.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatureIndication.LabelFormat = "";
            this.lblTemperatureIndication.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblTemperatureIndication.Location = new System.Drawing.Point(0, 0);
            this.lblTemperatureIndication.Name = "lblQuality";
            this.lblTemperatureIndication.Size = new System.Drawing.Size(216, 85);
            this.lblTemperatureIndication.TabIndex = 5;
            this.lblTemperatureIndication.Text = "#Quality#";
            this.lblTemperatureIndication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTemperatureIndication.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTemperatureIndication);
            this.Controls.Add(this.ctrlLED);
            this.Name = "ctrlQuality";
            this.Size = new System.Drawing.Size(216, 85);
            this.ResumeLayout(false);

        }

        #endregion

        private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLED;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblTemperatureIndication;
    }
}
