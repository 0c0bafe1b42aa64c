/*
 * Builds a fixed-size, scrollable WinForms panel of labels that shows IO-Link identification and
 * communication values. The designer method creates and positions every label and marks each
 * bordered value box with read access. The constructor then calls it and binds each caption, unit
 * and value label by setting its VariableName. Most values form a group of three labels bound to
 * one variable: a caption, a unit label and a value box. The two hex values have only a value box
 * and a unit label, placed beside their decimal counterparts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;
using SDKTYPELIBLib;

namespace SELBERO.PF.OqtOmt.UI.Display
{
    /// <summary>
    /// Excluded from COM type export, so COM clients cannot see this control even if its assembly
    /// is marked COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ctrlDisplayServiceIOLink : ctrlBaseDisplayControl
    {
        #region Windows Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Naming pattern: lblC... is a bold caption, lblCUnit... is a unit label, and lbl...
        /// without C is the bordered value box; the labels of one group get the same variable name
        /// in the constructor.
        /// </summary>
        private BaseLabel lblCUnitVendorId;
        private BaseLabel lblVendorId;
        private BaseLabel lblCVendorId;
        private BaseLabel lblCUnitVendorIdHex;
        private BaseLabel lblVendorIdHex;
        private BaseLabel lblCUnitDeviceIdHex;
        private BaseLabel lblDeviceIdHex;
        private BaseLabel lblCUnitDeviceId;
        private BaseLabel lblDeviceId;
        private BaseLabel lblCDeviceId;
        private BaseLabel lblMenuIOLinkCommunicationParameter;
        private BaseLabel lblCUnitMinCylcleTime;
        private BaseLabel lblMinCylcleTime;
        private BaseLabel lblCMinCylcleTime;
        private BaseLabel lblProtocolVersion;
        private BaseLabel lblCProtocolVersion;
        private BaseLabel lblCUnitMasterCylcleTime;
        private BaseLabel lblMasterCylcleTime;
        private BaseLabel lblCMasterCylcleTime;
        private BaseLabel lblCUnitProcessDataOutput;
        private BaseLabel lblProcessDataOutput;
        private BaseLabel lblCProcessDataOutput;
        private BaseLabel lblCUnitProcessDataInput;
        private BaseLabel lblProcessDataInput;
        private BaseLabel lblCProcessDataInput;
        /// <summary>
        /// Unlike the other value boxes, this one is created with LabelType ValueEnum, and it has
        /// no unit label.
        /// </summary>
        private BaseLabel lblSIOSupport;
        private BaseLabel lblCSIOSupport;
        private BaseLabel lblMenuTestFunction;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal always runs, and it also disposes the child labels that were added to
            // Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenuTestFunction = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitVendorId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblVendorId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCVendorId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitVendorIdHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblVendorIdHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitDeviceIdHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDeviceIdHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitDeviceId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDeviceId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDeviceId = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMenuIOLinkCommunicationParameter = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitMinCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMinCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCMinCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblProtocolVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCProtocolVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitMasterCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMasterCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCMasterCylcleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitProcessDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblProcessDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCProcessDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitProcessDataInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblProcessDataInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCProcessDataInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSIOSupport = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSIOSupport = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(397, 36);
            // 
            // lblMenuTestFunction
            // 
            this.lblMenuTestFunction.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuTestFunction.Location = new System.Drawing.Point(8, 6);
            this.lblMenuTestFunction.Name = "lblMenuTestFunction";
            this.lblMenuTestFunction.Size = new System.Drawing.Size(252, 28);
            this.lblMenuTestFunction.TabIndex = 82;
            this.lblMenuTestFunction.Text = "#TestFunction#";
            this.lblMenuTestFunction.UseMnemonic = false;
            this.lblMenuTestFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitVendorId
            // 
            this.lblCUnitVendorId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitVendorId.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitVendorId.Location = new System.Drawing.Point(143, 68);
            this.lblCUnitVendorId.Name = "lblCUnitVendorId";
            this.lblCUnitVendorId.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitVendorId.TabIndex = 127;
            this.lblCUnitVendorId.Text = "#mm#";
            this.lblCUnitVendorId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitVendorId.UseMnemonic = false;
            this.lblCUnitVendorId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblVendorId
            // 
            this.lblVendorId.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblVendorId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVendorId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendorId.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblVendorId.Location = new System.Drawing.Point(36, 68);
            this.lblVendorId.Name = "lblVendorId";
            this.lblVendorId.Size = new System.Drawing.Size(101, 22);
            this.lblVendorId.TabIndex = 126;
            this.lblVendorId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVendorId.UseMnemonic = false;
            this.lblVendorId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCVendorId
            // 
            this.lblCVendorId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCVendorId.Location = new System.Drawing.Point(36, 39);
            this.lblCVendorId.Name = "lblCVendorId";
            this.lblCVendorId.Size = new System.Drawing.Size(184, 22);
            this.lblCVendorId.TabIndex = 125;
            this.lblCVendorId.Text = "#VendorId#";
            this.lblCVendorId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCVendorId.UseMnemonic = false;
            this.lblCVendorId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitVendorIdHex
            // 
            this.lblCUnitVendorIdHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitVendorIdHex.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitVendorIdHex.Location = new System.Drawing.Point(322, 68);
            this.lblCUnitVendorIdHex.Name = "lblCUnitVendorIdHex";
            this.lblCUnitVendorIdHex.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitVendorIdHex.TabIndex = 129;
            this.lblCUnitVendorIdHex.Text = "#mm#";
            this.lblCUnitVendorIdHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitVendorIdHex.UseMnemonic = false;
            this.lblCUnitVendorIdHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblVendorIdHex
            // 
            this.lblVendorIdHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblVendorIdHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVendorIdHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendorIdHex.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblVendorIdHex.Location = new System.Drawing.Point(211, 68);
            this.lblVendorIdHex.Name = "lblVendorIdHex";
            this.lblVendorIdHex.Size = new System.Drawing.Size(101, 22);
            this.lblVendorIdHex.TabIndex = 128;
            this.lblVendorIdHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVendorIdHex.UseMnemonic = false;
            this.lblVendorIdHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitDeviceIdHex
            // 
            this.lblCUnitDeviceIdHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitDeviceIdHex.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitDeviceIdHex.Location = new System.Drawing.Point(322, 126);
            this.lblCUnitDeviceIdHex.Name = "lblCUnitDeviceIdHex";
            this.lblCUnitDeviceIdHex.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitDeviceIdHex.TabIndex = 134;
            this.lblCUnitDeviceIdHex.Text = "#mm#";
            this.lblCUnitDeviceIdHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitDeviceIdHex.UseMnemonic = false;
            this.lblCUnitDeviceIdHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblDeviceIdHex
            // 
            this.lblDeviceIdHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblDeviceIdHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeviceIdHex.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceIdHex.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblDeviceIdHex.Location = new System.Drawing.Point(211, 126);
            this.lblDeviceIdHex.Name = "lblDeviceIdHex";
            this.lblDeviceIdHex.Size = new System.Drawing.Size(101, 22);
            this.lblDeviceIdHex.TabIndex = 133;
            this.lblDeviceIdHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeviceIdHex.UseMnemonic = false;
            this.lblDeviceIdHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitDeviceId
            // 
            this.lblCUnitDeviceId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitDeviceId.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitDeviceId.Location = new System.Drawing.Point(143, 126);
            this.lblCUnitDeviceId.Name = "lblCUnitDeviceId";
            this.lblCUnitDeviceId.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitDeviceId.TabIndex = 132;
            this.lblCUnitDeviceId.Text = "#mm#";
            this.lblCUnitDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitDeviceId.UseMnemonic = false;
            this.lblCUnitDeviceId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblDeviceId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeviceId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceId.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblDeviceId.Location = new System.Drawing.Point(36, 126);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new System.Drawing.Size(101, 22);
            this.lblDeviceId.TabIndex = 131;
            this.lblDeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeviceId.UseMnemonic = false;
            this.lblDeviceId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCDeviceId
            // 
            this.lblCDeviceId.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDeviceId.Location = new System.Drawing.Point(36, 97);
            this.lblCDeviceId.Name = "lblCDeviceId";
            this.lblCDeviceId.Size = new System.Drawing.Size(184, 22);
            this.lblCDeviceId.TabIndex = 130;
            this.lblCDeviceId.Text = "#DeviceId#";
            this.lblCDeviceId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCDeviceId.UseMnemonic = false;
            this.lblCDeviceId.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblMenuIOLinkCommunicationParameter
            // 
            this.lblMenuIOLinkCommunicationParameter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuIOLinkCommunicationParameter.Location = new System.Drawing.Point(12, 184);
            this.lblMenuIOLinkCommunicationParameter.Name = "lblMenuIOLinkCommunicationParameter";
            this.lblMenuIOLinkCommunicationParameter.Size = new System.Drawing.Size(377, 28);
            this.lblMenuIOLinkCommunicationParameter.TabIndex = 135;
            this.lblMenuIOLinkCommunicationParameter.Text = "#IOLinkCommunicationParameter#";
            this.lblMenuIOLinkCommunicationParameter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMenuIOLinkCommunicationParameter.UseMnemonic = false;
            this.lblMenuIOLinkCommunicationParameter.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitMinCylcleTime
            // 
            this.lblCUnitMinCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitMinCylcleTime.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitMinCylcleTime.Location = new System.Drawing.Point(143, 300);
            this.lblCUnitMinCylcleTime.Name = "lblCUnitMinCylcleTime";
            this.lblCUnitMinCylcleTime.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitMinCylcleTime.TabIndex = 140;
            this.lblCUnitMinCylcleTime.Text = "#mm#";
            this.lblCUnitMinCylcleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitMinCylcleTime.UseMnemonic = false;
            this.lblCUnitMinCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblMinCylcleTime
            // 
            this.lblMinCylcleTime.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblMinCylcleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMinCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinCylcleTime.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblMinCylcleTime.Location = new System.Drawing.Point(36, 300);
            this.lblMinCylcleTime.Name = "lblMinCylcleTime";
            this.lblMinCylcleTime.Size = new System.Drawing.Size(101, 22);
            this.lblMinCylcleTime.TabIndex = 139;
            this.lblMinCylcleTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMinCylcleTime.UseMnemonic = false;
            this.lblMinCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCMinCylcleTime
            // 
            this.lblCMinCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMinCylcleTime.Location = new System.Drawing.Point(36, 271);
            this.lblCMinCylcleTime.Name = "lblCMinCylcleTime";
            this.lblCMinCylcleTime.Size = new System.Drawing.Size(169, 22);
            this.lblCMinCylcleTime.TabIndex = 138;
            this.lblCMinCylcleTime.Text = "#MinCylcleTime#";
            this.lblCMinCylcleTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCMinCylcleTime.UseMnemonic = false;
            this.lblCMinCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblProtocolVersion
            // 
            this.lblProtocolVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblProtocolVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProtocolVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocolVersion.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblProtocolVersion.Location = new System.Drawing.Point(36, 242);
            this.lblProtocolVersion.Name = "lblProtocolVersion";
            this.lblProtocolVersion.Size = new System.Drawing.Size(101, 22);
            this.lblProtocolVersion.TabIndex = 137;
            this.lblProtocolVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProtocolVersion.UseMnemonic = false;
            this.lblProtocolVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCProtocolVersion
            // 
            this.lblCProtocolVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCProtocolVersion.Location = new System.Drawing.Point(36, 213);
            this.lblCProtocolVersion.Name = "lblCProtocolVersion";
            this.lblCProtocolVersion.Size = new System.Drawing.Size(169, 22);
            this.lblCProtocolVersion.TabIndex = 136;
            this.lblCProtocolVersion.Text = "#ProtocolVersion#";
            this.lblCProtocolVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCProtocolVersion.UseMnemonic = false;
            this.lblCProtocolVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitMasterCylcleTime
            // 
            this.lblCUnitMasterCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitMasterCylcleTime.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitMasterCylcleTime.Location = new System.Drawing.Point(143, 358);
            this.lblCUnitMasterCylcleTime.Name = "lblCUnitMasterCylcleTime";
            this.lblCUnitMasterCylcleTime.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitMasterCylcleTime.TabIndex = 143;
            this.lblCUnitMasterCylcleTime.Text = "#mm#";
            this.lblCUnitMasterCylcleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitMasterCylcleTime.UseMnemonic = false;
            this.lblCUnitMasterCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblMasterCylcleTime
            // 
            this.lblMasterCylcleTime.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblMasterCylcleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMasterCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMasterCylcleTime.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblMasterCylcleTime.Location = new System.Drawing.Point(36, 358);
            this.lblMasterCylcleTime.Name = "lblMasterCylcleTime";
            this.lblMasterCylcleTime.Size = new System.Drawing.Size(101, 22);
            this.lblMasterCylcleTime.TabIndex = 142;
            this.lblMasterCylcleTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMasterCylcleTime.UseMnemonic = false;
            this.lblMasterCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCMasterCylcleTime
            // 
            this.lblCMasterCylcleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMasterCylcleTime.Location = new System.Drawing.Point(36, 329);
            this.lblCMasterCylcleTime.Name = "lblCMasterCylcleTime";
            this.lblCMasterCylcleTime.Size = new System.Drawing.Size(169, 22);
            this.lblCMasterCylcleTime.TabIndex = 141;
            this.lblCMasterCylcleTime.Text = "#MasterCylcleTime#";
            this.lblCMasterCylcleTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCMasterCylcleTime.UseMnemonic = false;
            this.lblCMasterCylcleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitProcessDataOutput
            // 
            this.lblCUnitProcessDataOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitProcessDataOutput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitProcessDataOutput.Location = new System.Drawing.Point(318, 358);
            this.lblCUnitProcessDataOutput.Name = "lblCUnitProcessDataOutput";
            this.lblCUnitProcessDataOutput.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitProcessDataOutput.TabIndex = 151;
            this.lblCUnitProcessDataOutput.Text = "#mm#";
            this.lblCUnitProcessDataOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitProcessDataOutput.UseMnemonic = false;
            this.lblCUnitProcessDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblProcessDataOutput
            // 
            this.lblProcessDataOutput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblProcessDataOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProcessDataOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessDataOutput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblProcessDataOutput.Location = new System.Drawing.Point(211, 358);
            this.lblProcessDataOutput.Name = "lblProcessDataOutput";
            this.lblProcessDataOutput.Size = new System.Drawing.Size(101, 22);
            this.lblProcessDataOutput.TabIndex = 150;
            this.lblProcessDataOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProcessDataOutput.UseMnemonic = false;
            this.lblProcessDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCProcessDataOutput
            // 
            this.lblCProcessDataOutput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCProcessDataOutput.Location = new System.Drawing.Point(211, 329);
            this.lblCProcessDataOutput.Name = "lblCProcessDataOutput";
            this.lblCProcessDataOutput.Size = new System.Drawing.Size(166, 22);
            this.lblCProcessDataOutput.TabIndex = 149;
            this.lblCProcessDataOutput.Text = "#ProcessDataOutput#";
            this.lblCProcessDataOutput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCProcessDataOutput.UseMnemonic = false;
            this.lblCProcessDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitProcessDataInput
            // 
            this.lblCUnitProcessDataInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitProcessDataInput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblCUnitProcessDataInput.Location = new System.Drawing.Point(318, 300);
            this.lblCUnitProcessDataInput.Name = "lblCUnitProcessDataInput";
            this.lblCUnitProcessDataInput.Size = new System.Drawing.Size(55, 22);
            this.lblCUnitProcessDataInput.TabIndex = 148;
            this.lblCUnitProcessDataInput.Text = "#mm#";
            this.lblCUnitProcessDataInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitProcessDataInput.UseMnemonic = false;
            this.lblCUnitProcessDataInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblProcessDataInput
            // 
            this.lblProcessDataInput.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblProcessDataInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProcessDataInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessDataInput.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblProcessDataInput.Location = new System.Drawing.Point(211, 300);
            this.lblProcessDataInput.Name = "lblProcessDataInput";
            this.lblProcessDataInput.Size = new System.Drawing.Size(101, 22);
            this.lblProcessDataInput.TabIndex = 147;
            this.lblProcessDataInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProcessDataInput.UseMnemonic = false;
            this.lblProcessDataInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCProcessDataInput
            // 
            this.lblCProcessDataInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCProcessDataInput.Location = new System.Drawing.Point(211, 271);
            this.lblCProcessDataInput.Name = "lblCProcessDataInput";
            this.lblCProcessDataInput.Size = new System.Drawing.Size(166, 22);
            this.lblCProcessDataInput.TabIndex = 146;
            this.lblCProcessDataInput.Text = "#ProcessDataInput#";
            this.lblCProcessDataInput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCProcessDataInput.UseMnemonic = false;
            this.lblCProcessDataInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblSIOSupport
            // 
            this.lblSIOSupport.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblSIOSupport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSIOSupport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSIOSupport.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
            this.lblSIOSupport.Location = new System.Drawing.Point(211, 242);
            this.lblSIOSupport.Name = "lblSIOSupport";
            this.lblSIOSupport.Size = new System.Drawing.Size(101, 22);
            this.lblSIOSupport.TabIndex = 145;
            this.lblSIOSupport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSIOSupport.UseMnemonic = false;
            this.lblSIOSupport.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSIOSupport
            // 
            this.lblCSIOSupport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSIOSupport.Location = new System.Drawing.Point(211, 213);
            this.lblCSIOSupport.Name = "lblCSIOSupport";
            this.lblCSIOSupport.Size = new System.Drawing.Size(166, 22);
            this.lblCSIOSupport.TabIndex = 144;
            this.lblCSIOSupport.Text = "#SIOSupport#";
            this.lblCSIOSupport.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSIOSupport.UseMnemonic = false;
            this.lblCSIOSupport.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // ctrlDisplayServiceIOLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.lblCUnitProcessDataOutput);
            this.Controls.Add(this.lblProcessDataOutput);
            this.Controls.Add(this.lblCProcessDataOutput);
            this.Controls.Add(this.lblCUnitProcessDataInput);
            this.Controls.Add(this.lblProcessDataInput);
            this.Controls.Add(this.lblCProcessDataInput);
            this.Controls.Add(this.lblSIOSupport);
            this.Controls.Add(this.lblCSIOSupport);
            this.Controls.Add(this.lblCUnitMasterCylcleTime);
            this.Controls.Add(this.lblMasterCylcleTime);
            this.Controls.Add(this.lblCMasterCylcleTime);
            this.Controls.Add(this.lblCUnitMinCylcleTime);
            this.Controls.Add(this.lblMinCylcleTime);
            this.Controls.Add(this.lblCMinCylcleTime);
            this.Controls.Add(this.lblProtocolVersion);
            this.Controls.Add(this.lblCProtocolVersion);
            this.Controls.Add(this.lblMenuIOLinkCommunicationParameter);
            this.Controls.Add(this.lblCUnitDeviceIdHex);
            this.Controls.Add(this.lblDeviceIdHex);
            this.Controls.Add(this.lblCUnitDeviceId);
            this.Controls.Add(this.lblDeviceId);
            this.Controls.Add(this.lblCDeviceId);
            this.Controls.Add(this.lblCUnitVendorIdHex);
            this.Controls.Add(this.lblVendorIdHex);
            this.Controls.Add(this.lblCUnitVendorId);
            this.Controls.Add(this.lblVendorId);
            this.Controls.Add(this.lblCVendorId);
            this.Controls.Add(this.lblMenuTestFunction);
            this.Name = "ctrlDisplayServiceIOLink";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(397, 397);
            this.Controls.SetChildIndex(this.lblMenuTestFunction, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCVendorId, 0);
            this.Controls.SetChildIndex(this.lblVendorId, 0);
            this.Controls.SetChildIndex(this.lblCUnitVendorId, 0);
            this.Controls.SetChildIndex(this.lblVendorIdHex, 0);
            this.Controls.SetChildIndex(this.lblCUnitVendorIdHex, 0);
            this.Controls.SetChildIndex(this.lblCDeviceId, 0);
            this.Controls.SetChildIndex(this.lblDeviceId, 0);
            this.Controls.SetChildIndex(this.lblCUnitDeviceId, 0);
            this.Controls.SetChildIndex(this.lblDeviceIdHex, 0);
            this.Controls.SetChildIndex(this.lblCUnitDeviceIdHex, 0);
            this.Controls.SetChildIndex(this.lblMenuIOLinkCommunicationParameter, 0);
            this.Controls.SetChildIndex(this.lblCProtocolVersion, 0);
            this.Controls.SetChildIndex(this.lblProtocolVersion, 0);
            this.Controls.SetChildIndex(this.lblCMinCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblMinCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblCUnitMinCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblCMasterCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblMasterCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblCUnitMasterCylcleTime, 0);
            this.Controls.SetChildIndex(this.lblCSIOSupport, 0);
            this.Controls.SetChildIndex(this.lblSIOSupport, 0);
            this.Controls.SetChildIndex(this.lblCProcessDataInput, 0);
            this.Controls.SetChildIndex(this.lblProcessDataInput, 0);
            this.Controls.SetChildIndex(this.lblCUnitProcessDataInput, 0);
            this.Controls.SetChildIndex(this.lblCProcessDataOutput, 0);
            this.Controls.SetChildIndex(this.lblProcessDataOutput, 0);
            this.Controls.SetChildIndex(this.lblCUnitProcessDataOutput, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// The constructor of this user control.
        /// </summary>
        public ctrlDisplayServiceIOLink()
            : base(VAR.MenuServiceIoLinkDetails.ToString(), false, true, VAR.LabelIOLinkIdentification.ToString())
        {
            // Must run first, because every label field is null until it is created here; the
            // bindings below would otherwise throw a NullReferenceException.
            this.InitializeComponent();

            //VendorId
            this.lblCVendorId.VariableName = VAR.VarIOLinkVendorId.ToString();
            // Caption, unit and value labels all take the same variable name, so the three labels
            // of this group refer to one parameter.
            this.lblCUnitVendorId.VariableName = VAR.VarIOLinkVendorId.ToString();
            this.lblVendorId.VariableName = VAR.VarIOLinkVendorId.ToString();
            // Only value boxes get the read-only background. Together with the read access set in
            // the designer, this marks them as display-only.
            this.lblVendorId.BackColor = UiConsts.CCOLOR_READONLY;

            // The hex variant has no caption label of its own. It sits in the same row as the
            // decimal value, to its right.
            this.lblCUnitVendorIdHex.VariableName = VAR.VarIOLinkVendorIdHex.ToString();
            this.lblVendorIdHex.VariableName = VAR.VarIOLinkVendorIdHex.ToString();
            this.lblVendorIdHex.BackColor = UiConsts.CCOLOR_READONLY;

            //DeviceId
            this.lblCDeviceId.VariableName = VAR.VarIOLinkDeviceId.ToString();
            this.lblCUnitDeviceId.VariableName = VAR.VarIOLinkDeviceId.ToString();
            this.lblDeviceId.VariableName = VAR.VarIOLinkDeviceId.ToString();
            this.lblDeviceId.BackColor = UiConsts.CCOLOR_READONLY;

            this.lblCUnitDeviceIdHex.VariableName = VAR.VarIOLinkDeviceIdHex.ToString();
            this.lblDeviceIdHex.VariableName = VAR.VarIOLinkDeviceIdHex.ToString();
            this.lblDeviceIdHex.BackColor = UiConsts.CCOLOR_READONLY;

            //IOLinkCommunicationParameter
            this.lblMenuIOLinkCommunicationParameter.VariableName = VAR.LabelIOLinkCommunicationParameter.ToString();
            //ProtocolVersion
            this.lblCProtocolVersion.VariableName = VAR.VarIOLinkProtocolVersion.ToString();
            // Protocol version has only a caption and a value box; no unit label is bound for it.
            this.lblProtocolVersion.VariableName = VAR.VarIOLinkProtocolVersion.ToString();
            this.lblProtocolVersion.BackColor = UiConsts.CCOLOR_READONLY;

            //SIO Support
            this.lblCSIOSupport.VariableName = VAR.VarIOLinkSIOSupport.ToString();
            this.lblSIOSupport.VariableName = VAR.VarIOLinkSIOSupport.ToString();
            this.lblSIOSupport.BackColor = UiConsts.CCOLOR_READONLY;

            //MinCylecleTime
            this.lblCMinCylcleTime.VariableName = VAR.VarIOLinkMinCylceTime.ToString();
            this.lblCUnitMinCylcleTime.VariableName = VAR.VarIOLinkMinCylceTime.ToString();
            this.lblMinCylcleTime.VariableName = VAR.VarIOLinkMinCylceTime.ToString();
            this.lblMinCylcleTime.BackColor = UiConsts.CCOLOR_READONLY;

            //MasterCylceTime
            this.lblCMasterCylcleTime.VariableName = VAR.VarIOLinkMasterCylceTime.ToString();
            this.lblCUnitMasterCylcleTime.VariableName = VAR.VarIOLinkMasterCylceTime.ToString();
            this.lblMasterCylcleTime.VariableName = VAR.VarIOLinkMasterCylceTime.ToString();
            this.lblMasterCylcleTime.BackColor = UiConsts.CCOLOR_READONLY;

            //ProcessDataInput
            this.lblCProcessDataInput.VariableName = VAR.VarIOLinkDataInput.ToString();
            this.lblCUnitProcessDataInput.VariableName = VAR.VarIOLinkDataInput.ToString();
            this.lblProcessDataInput.VariableName = VAR.VarIOLinkDataInput.ToString();
            this.lblProcessDataInput.BackColor = UiConsts.CCOLOR_READONLY;

            //ProcessDataOutput
            this.lblCProcessDataOutput.VariableName = VAR.VarIOLinkDataOutput.ToString();
            this.lblCUnitProcessDataOutput.VariableName = VAR.VarIOLinkDataOutput.ToString();
            // This is the last group. It shares the row at y 358 with the master cycle time, in
            // the right-hand column.
            this.lblProcessDataOutput.VariableName = VAR.VarIOLinkDataOutput.ToString();
            this.lblProcessDataOutput.BackColor = UiConsts.CCOLOR_READONLY;
        }
    }
}
