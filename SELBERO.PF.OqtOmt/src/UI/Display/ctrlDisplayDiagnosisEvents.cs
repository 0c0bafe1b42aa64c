namespace SELBERO.PF.OqtOmt.UI.Display
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class ctrlDisplayDiagnosisEvents : BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        private System.ComponentModel.Container components = null;
        private UI.Controls.ctrlEvents ctrlEventsActive;
        private UI.Controls.ctrlEventHistory ctrlEventsHistory;
        private BaseUI.GenericControl.BaseButton btClear;
        private BaseUI.GenericControl.BaseButton btSave;
        private System.Windows.Forms.Panel panelButtons;
        private BaseUI.GenericControl.BaseLabel lblCEventHistory;

        public ctrlDisplayDiagnosisEvents() :
            base(Dtm.VAR.MenuDiagnosisEvents.ToString(), false, false, Dtm.VAR.LabelActiveEvents.ToString())
        {
            InitializeComponent();

            this.ctrlEventsActive.VariableName = Dtm.VAR.VarEventListActive.ToString();
            this.ctrlEventsHistory.VariableName = Dtm.VAR.VarEventListHistory.ToString();
            this.lblCEventHistory.VariableName = Dtm.VAR.LabelEventHistory.ToString();
            this.btClear.VariableName = Dtm.VAR.ButtonEventClear.ToString();
            this.btSave.VariableName = Dtm.VAR.ButtonEventSave.ToString();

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
            this.lblCEventHistory = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btClear = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btSave = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ctrlEventsHistory = new SELBERO.PF.OqtOmt.UI.Controls.ctrlEventHistory();
            this.ctrlEventsActive = new SELBERO.PF.OqtOmt.UI.Controls.ctrlEvents();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(492, 36);
            // 
            // lblCEventHistory
            // 
            this.lblCEventHistory.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCEventHistory.Location = new System.Drawing.Point(12, 126);
            this.lblCEventHistory.Name = "lblCEventHistory";
            this.lblCEventHistory.Size = new System.Drawing.Size(429, 28);
            this.lblCEventHistory.TabIndex = 131;
            this.lblCEventHistory.Text = "#EventHistory#";
            this.lblCEventHistory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCEventHistory.UseMnemonic = false;
            this.lblCEventHistory.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // btClear
            // 
            this.btClear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btClear.Location = new System.Drawing.Point(87, 6);
            this.btClear.Name = "btClear";
            this.btClear.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btClear.Size = new System.Drawing.Size(81, 22);
            this.btClear.TabIndex = 136;
            this.btClear.TabStop = false;
            this.btClear.Text = "#Clear#";
            this.btClear.ValueColor = System.Drawing.SystemColors.Control;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btSave.Location = new System.Drawing.Point(0, 6);
            this.btSave.Name = "btSave";
            this.btSave.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSave.Size = new System.Drawing.Size(81, 22);
            this.btSave.TabIndex = 135;
            this.btSave.TabStop = false;
            this.btSave.Text = "#Save#";
            this.btSave.ValueColor = System.Drawing.SystemColors.Control;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btClear);
            this.panelButtons.Controls.Add(this.btSave);
            this.panelButtons.Location = new System.Drawing.Point(29, 325);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(178, 36);
            this.panelButtons.TabIndex = 137;
            // 
            // ctrlEventsHistory
            // 
            this.ctrlEventsHistory.BackColor = System.Drawing.Color.Transparent;
            this.ctrlEventsHistory.Location = new System.Drawing.Point(29, 157);
            this.ctrlEventsHistory.Name = "ctrlEventsHistory";
            this.ctrlEventsHistory.Size = new System.Drawing.Size(447, 157);
            this.ctrlEventsHistory.TabIndex = 133;
            // 
            // ctrlEventsActive
            // 
            this.ctrlEventsActive.BackColor = System.Drawing.Color.Transparent;
            this.ctrlEventsActive.Location = new System.Drawing.Point(29, 39);
            this.ctrlEventsActive.Name = "ctrlEventsActive";
            this.ctrlEventsActive.Size = new System.Drawing.Size(447, 82);
            this.ctrlEventsActive.TabIndex = 132;
            // 
            // ctrlDisplayDiagnosisEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.ctrlEventsHistory);
            this.Controls.Add(this.ctrlEventsActive);
            this.Controls.Add(this.lblCEventHistory);
            this.Name = "ctrlDisplayDiagnosisEvents";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(492, 361);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCEventHistory, 0);
            this.Controls.SetChildIndex(this.ctrlEventsActive, 0);
            this.Controls.SetChildIndex(this.ctrlEventsHistory, 0);
            this.Controls.SetChildIndex(this.panelButtons, 0);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnResize(System.EventArgs e)
        {
            try
            {
                //  change width of envent controls
                this.ctrlEventsActive.Width = this.Width - 2 * this.ctrlEventsActive.Left;
                this.ctrlEventsHistory.Width = this.Width - 2 * this.ctrlEventsHistory.Left;

                // change height of event history
                this.ctrlEventsHistory.Height = this.Height - this.ctrlEventsHistory.Top - this.panelButtons.Height;

                // set position of save and clear button at the bottom of the area, always on the same left position
                this.panelButtons.Top = this.Height - this.panelButtons.Height;
            }
            catch { }
            base.OnResize(e);
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            this.ctrlEventsHistory.Clear();
        }

        private void btSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.Filter = "CSV (*.csv)|*.csv";
                dlg.FilterIndex = 1;
                dlg.DefaultExt = "csv";
                dlg.OverwritePrompt = true;
                dlg.ValidateNames = true;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // get stream from dialog
                    using (System.IO.Stream stream = dlg.OpenFile())
                    {
                        if (stream.CanWrite)
                        {
                            // write content into stream and close it
                            System.IO.StreamWriter s = new System.IO.StreamWriter(stream);
                            
                            this.ctrlEventsHistory.SaveGridData(s);
                            s.Close();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.DisplayManager.ShowErrorMessage(ex.Message);
            }
        }
    }
}
