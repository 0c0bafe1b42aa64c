/*
 * A WinForms display panel with two rows, one for local parameterization and one for parameter
 * access. Each row has a caption label, a drop-down, a lock control and a value-state marker. The
 * constructor passes VAR names to the base display control and calls InitializeComponent to create
 * and place the children. It then ties each row's four controls to one variable name and gives
 * both markers the same write-variable name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using System.Runtime.InteropServices;


using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.UI.Controls;

using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.UI.Controls;

using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.OqtOmt.UI.Display {
    /// <summary>
    /// ComVisible(false) keeps this control out of COM type exposure.
    /// </summary>
    [ComVisible(false)]
    public class ctrlDisplaySensorParameterization : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCParameterAccess;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCLocalParameterization;
        private SELBERO.BaseUI.GenericControl.BaseComboBox cmbParameterAccess;
        private SELBERO.PF.OqtOmt.UI.Controls.ctrlLocked ctrlLocalParameterization;
        private SELBERO.PF.OqtOmt.UI.Controls.ctrlLocked ctrlParameterAccess;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSLocalParameterization;
        private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSParameterAccess;
        private SELBERO.BaseUI.GenericControl.BaseComboBox cmbLocalParameterization;

        /// <summary>
        /// The base receives the menu name, two flags and the parameter-access label name, all
        /// taken from the VAR enumeration as strings.
        /// </summary>
        public ctrlDisplaySensorParameterization():
            base(SELBERO.PF.OqtOmt.Dtm.VAR.MenuSensorParameterization.ToString(),false,true,SELBERO.PF.OqtOmt.Dtm.VAR.LabelDeviceParameterAccess.ToString()) {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This must run after InitializeComponent, because the control fields are null until
            // that call creates them.
            this.ctrlVSLocalParameterization.WriteVariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarWriteValue.ToString();
            this.ctrlVSParameterAccess.WriteVariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarWriteValue.ToString();

            // All four local parameterization controls must use the same name, or one visual row
            // would read and write different variables.
            this.lblCLocalParameterization.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarLocalParameterization.ToString();
            this.cmbLocalParameterization.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarLocalParameterization.ToString();
            this.ctrlLocalParameterization.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarLocalParameterization.ToString();
            this.ctrlVSLocalParameterization.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarLocalParameterization.ToString();

            // The same rule applies here: all four parameter-access controls share
            // VarParameterAccess.
            this.lblCParameterAccess.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarParameterAccess.ToString();
            this.cmbParameterAccess.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarParameterAccess.ToString();
            this.ctrlParameterAccess.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarParameterAccess.ToString();
            this.ctrlVSParameterAccess.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarParameterAccess.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // The container is released only on the explicit disposing path, not from a finalizer.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base control is disposed last, after this class has released its own resources.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblCParameterAccess = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCLocalParameterization = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.cmbParameterAccess = new SELBERO.BaseUI.GenericControl.BaseComboBox();
            this.cmbLocalParameterization = new SELBERO.BaseUI.GenericControl.BaseComboBox();
            this.ctrlParameterAccess = new SELBERO.PF.OqtOmt.UI.Controls.ctrlLocked();
            this.ctrlLocalParameterization = new SELBERO.PF.OqtOmt.UI.Controls.ctrlLocked();
            this.ctrlVSLocalParameterization = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSParameterAccess = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(281, 36);
            // 
            // lblCParameterAccess
            // 
            this.lblCParameterAccess.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCParameterAccess.Location = new System.Drawing.Point(36, 97);
            this.lblCParameterAccess.Name = "lblCParameterAccess";
            this.lblCParameterAccess.Size = new System.Drawing.Size(213, 22);
            this.lblCParameterAccess.TabIndex = 150;
            this.lblCParameterAccess.Text = "#ParameterAccess#";
            this.lblCParameterAccess.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCParameterAccess.UseMnemonic = false;
            this.lblCParameterAccess.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCLocalParameterization
            // 
            this.lblCLocalParameterization.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCLocalParameterization.Location = new System.Drawing.Point(36, 39);
            this.lblCLocalParameterization.Name = "lblCLocalParameterization";
            this.lblCLocalParameterization.Size = new System.Drawing.Size(213, 22);
            this.lblCLocalParameterization.TabIndex = 149;
            this.lblCLocalParameterization.Text = "#LocalParameterization#";
            this.lblCLocalParameterization.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCLocalParameterization.UseMnemonic = false;
            this.lblCLocalParameterization.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // cmbParameterAccess
            // 
            this.cmbParameterAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameterAccess.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbParameterAccess.Location = new System.Drawing.Point(36, 126);
            this.cmbParameterAccess.Name = "cmbParameterAccess";
            this.cmbParameterAccess.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbParameterAccess.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbParameterAccess.Size = new System.Drawing.Size(181, 24);
            this.cmbParameterAccess.TabIndex = 1;
            // 
            // cmbLocalParameterization
            // 
            this.cmbLocalParameterization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalParameterization.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbLocalParameterization.Location = new System.Drawing.Point(36, 68);
            this.cmbLocalParameterization.Name = "cmbLocalParameterization";
            this.cmbLocalParameterization.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbLocalParameterization.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbLocalParameterization.Size = new System.Drawing.Size(181, 24);
            this.cmbLocalParameterization.TabIndex = 0;
            // 
            // ctrlParameterAccess
            // 
            this.ctrlParameterAccess.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.ctrlParameterAccess.AutoWrite = true;
            this.ctrlParameterAccess.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlParameterAccess.Location = new System.Drawing.Point(223, 121);
            this.ctrlParameterAccess.Name = "ctrlParameterAccess";
            this.ctrlParameterAccess.Scope = "GLOBAL";
            this.ctrlParameterAccess.ShowStatus = false;
            this.ctrlParameterAccess.Size = new System.Drawing.Size(35, 29);
            this.ctrlParameterAccess.TabIndex = 152;
            this.ctrlParameterAccess.UseValidity = true;
            this.ctrlParameterAccess.Value = 0;
            // 
            // ctrlLocalParameterization
            // 
            this.ctrlLocalParameterization.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.ctrlLocalParameterization.AutoWrite = true;
            this.ctrlLocalParameterization.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlLocalParameterization.Location = new System.Drawing.Point(223, 63);
            this.ctrlLocalParameterization.Name = "ctrlLocalParameterization";
            this.ctrlLocalParameterization.Scope = "GLOBAL";
            this.ctrlLocalParameterization.ShowStatus = false;
            this.ctrlLocalParameterization.Size = new System.Drawing.Size(35, 29);
            this.ctrlLocalParameterization.TabIndex = 151;
            this.ctrlLocalParameterization.UseValidity = true;
            this.ctrlLocalParameterization.Value = 0;
            // 
            // ctrlVSLocalParameterization
            // 
            this.ctrlVSLocalParameterization.AutoWrite = true;
            this.ctrlVSLocalParameterization.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSLocalParameterization.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSLocalParameterization.Location = new System.Drawing.Point(6, 68);
            this.ctrlVSLocalParameterization.Name = "ctrlVSLocalParameterization";
            this.ctrlVSLocalParameterization.ShowBorder = false;
            this.ctrlVSLocalParameterization.ShowStatus = false;
            this.ctrlVSLocalParameterization.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSLocalParameterization.TabIndex = 153;
            this.ctrlVSLocalParameterization.UseValidity = true;
            // 
            // ctrlVSParameterAccess
            // 
            this.ctrlVSParameterAccess.AutoWrite = true;
            this.ctrlVSParameterAccess.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSParameterAccess.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSParameterAccess.Location = new System.Drawing.Point(6, 126);
            this.ctrlVSParameterAccess.Name = "ctrlVSParameterAccess";
            this.ctrlVSParameterAccess.ShowBorder = false;
            this.ctrlVSParameterAccess.ShowStatus = false;
            this.ctrlVSParameterAccess.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSParameterAccess.TabIndex = 154;
            this.ctrlVSParameterAccess.UseValidity = true;
            // 
            // ctrlDisplaySensorParameterization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlVSParameterAccess);
            this.Controls.Add(this.ctrlVSLocalParameterization);
            this.Controls.Add(this.ctrlParameterAccess);
            this.Controls.Add(this.ctrlLocalParameterization);
            this.Controls.Add(this.cmbParameterAccess);
            this.Controls.Add(this.cmbLocalParameterization);
            this.Controls.Add(this.lblCParameterAccess);
            this.Controls.Add(this.lblCLocalParameterization);
            this.Name = "ctrlDisplaySensorParameterization";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(281, 164);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCLocalParameterization, 0);
            this.Controls.SetChildIndex(this.lblCParameterAccess, 0);
            this.Controls.SetChildIndex(this.cmbLocalParameterization, 0);
            this.Controls.SetChildIndex(this.cmbParameterAccess, 0);
            this.Controls.SetChildIndex(this.ctrlLocalParameterization, 0);
            this.Controls.SetChildIndex(this.ctrlParameterAccess, 0);
            this.Controls.SetChildIndex(this.ctrlVSLocalParameterization, 0);
            this.Controls.SetChildIndex(this.ctrlVSParameterAccess, 0);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
