/*
 * Shows the mode switch status and the button status next to a sensor control. Each status has a
 * bold caption label and a bordered ValueEnum value label, and both labels are bound to the same
 * DTM variable. The sensor control is bound to both variables, so all three views follow the same
 * values. The constructor sets these bindings, and the value labels' read-only back colour, after
 * InitializeComponent has created the controls.
 */
namespace SELBERO.PF.OqtOmt.UI.Display
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class ctrlDisplayDiagnosisUserInterface : BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        private System.ComponentModel.Container components = null;
        private BaseUI.GenericControl.BaseLabel lblButtonStatus;
        private BaseUI.GenericControl.BaseLabel lblCButtonStatus;
        private BaseUI.GenericControl.BaseLabel lblModeSwitchStatus;
        private UI.Controls.ctrlSensor ctrlSensor1;
        private BaseUI.GenericControl.BaseLabel lblCModeSwitchStatus;

        public ctrlDisplayDiagnosisUserInterface() :
            base(Dtm.VAR.MenuDiagnosisUserInterface.ToString(), false, false)
        {
            InitializeComponent();

            this.lblCModeSwitchStatus.VariableName = Dtm.VAR.VarModeSwitchStatus.ToString();
            this.lblModeSwitchStatus.VariableName = Dtm.VAR.VarModeSwitchStatus.ToString();
            // The back colour is set here rather than in the designer, so it applies to the value
            // label only and not to its caption.
            this.lblModeSwitchStatus.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;

            this.lblCButtonStatus.VariableName = Dtm.VAR.VarButtonStatus.ToString();
            this.lblButtonStatus.VariableName = Dtm.VAR.VarButtonStatus.ToString();
            this.lblButtonStatus.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;

            // The sensor control reads the same two variables as the labels above it.
            this.ctrlSensor1.ModeSwitchVariableName = Dtm.VAR.VarModeSwitchStatus.ToString();
            this.ctrlSensor1.ButtonVariableName = Dtm.VAR.VarButtonStatus.ToString();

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

        private void InitializeComponent()
        {
            this.lblButtonStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCButtonStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblModeSwitchStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCModeSwitchStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlSensor1 = new SELBERO.PF.OqtOmt.UI.Controls.ctrlSensor();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(464, 36);
            // 
            // lblButtonStatus
            // 
            this.lblButtonStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblButtonStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblButtonStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblButtonStatus.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblButtonStatus.Location = new System.Drawing.Point(36, 126);
            this.lblButtonStatus.Name = "lblButtonStatus";
            this.lblButtonStatus.Size = new System.Drawing.Size(318, 22);
            this.lblButtonStatus.TabIndex = 98;
            this.lblButtonStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblButtonStatus.UseMnemonic = false;
            this.lblButtonStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCButtonStatus
            // 
            this.lblCButtonStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCButtonStatus.Location = new System.Drawing.Point(36, 97);
            this.lblCButtonStatus.Name = "lblCButtonStatus";
            this.lblCButtonStatus.Size = new System.Drawing.Size(195, 22);
            this.lblCButtonStatus.TabIndex = 99;
            this.lblCButtonStatus.Text = "#ButtonStatus#";
            this.lblCButtonStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCButtonStatus.UseMnemonic = false;
            this.lblCButtonStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblModeSwitchStatus
            // 
            this.lblModeSwitchStatus.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKAccessTypeReadWrite;
            this.lblModeSwitchStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModeSwitchStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeSwitchStatus.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblModeSwitchStatus.Location = new System.Drawing.Point(36, 68);
            this.lblModeSwitchStatus.Name = "lblModeSwitchStatus";
            this.lblModeSwitchStatus.Size = new System.Drawing.Size(318, 22);
            this.lblModeSwitchStatus.TabIndex = 96;
            this.lblModeSwitchStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModeSwitchStatus.UseMnemonic = false;
            this.lblModeSwitchStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCModeSwitchStatus
            // 
            this.lblCModeSwitchStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCModeSwitchStatus.Location = new System.Drawing.Point(36, 39);
            this.lblCModeSwitchStatus.Name = "lblCModeSwitchStatus";
            this.lblCModeSwitchStatus.Size = new System.Drawing.Size(195, 22);
            this.lblCModeSwitchStatus.TabIndex = 97;
            this.lblCModeSwitchStatus.Text = "#ModeSwitchStatus#";
            this.lblCModeSwitchStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCModeSwitchStatus.UseMnemonic = false;
            this.lblCModeSwitchStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlSensor1
            // 
            this.ctrlSensor1.Location = new System.Drawing.Point(376, 54);
            this.ctrlSensor1.Name = "ctrlSensor1";
            this.ctrlSensor1.Size = new System.Drawing.Size(76, 105);
            this.ctrlSensor1.TabIndex = 100;
            // 
            // ctrlDisplayDiagnosisUserInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlSensor1);
            this.Controls.Add(this.lblButtonStatus);
            this.Controls.Add(this.lblCButtonStatus);
            this.Controls.Add(this.lblModeSwitchStatus);
            this.Controls.Add(this.lblCModeSwitchStatus);
            this.Name = "ctrlDisplayDiagnosisUserInterface";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(464, 181);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCModeSwitchStatus, 0);
            this.Controls.SetChildIndex(this.lblModeSwitchStatus, 0);
            this.Controls.SetChildIndex(this.lblCButtonStatus, 0);
            this.Controls.SetChildIndex(this.lblButtonStatus, 0);
            this.Controls.SetChildIndex(this.ctrlSensor1, 0);
            this.ResumeLayout(false);

        }
    }
}
