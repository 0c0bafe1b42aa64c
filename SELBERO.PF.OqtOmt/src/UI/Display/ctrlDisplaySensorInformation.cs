/*
 * A panel that shows device identification values in five read-only text boxes and two editable
 * tag fields, each with a small value-state indicator beside it. The constructor first runs the
 * designer layout, then gives every caption label, text box and indicator a variable name taken
 * from VAR. A caption and its box usually share one variable.
 */
using SDKTYPELIBLib;

using SELBERO.PF.BaseUi;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// Summary description for ctrlDisplaySensorInformation.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplaySensorInformation : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BaseLabel lblCVendor;
		private BaseTextBox txtVendor;
		private BaseTextBox txtOrderNumber;
		private BaseLabel lblCOrderNumber;
		private BaseTextBox txtSerialNumber;
		private BaseLabel lblCSerialNumber;
		private BaseLabel lblMenuUserSpecificInfo;
		private BaseTextBox txtTag;
		private BaseLabel lblCTag;
		private BaseTextBox txtApplicationTag;
		private BaseLabel lblCApplicationTag;
		private BaseTextBox txtDeviceName;
		private BaseLabel lblCDeviceName;
		private BaseLabel lblCDeviceFamily;
		private BaseTextBox txtDeviceFamily;
		/// <summary>
		/// Each indicator is a 24x24 control placed at x=2, just left of its tag box, at that box's
		/// y position.
		/// </summary>
		private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSTag;
		private SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState ctrlVSApplicationTag;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuSensorInformation;

		/// <summary>
		/// The base constructor receives the menu title variable, two flags and the identification
		/// label variable, all as VAR names.
		/// </summary>
		public ctrlDisplaySensorInformation(): 
			base(VAR.MenuSensorInformation.ToString(),false,true,VAR.LabelDeviceIdentification.ToString())
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region WriteVariables HC!!!

			// Both indicators get VarWriteValue as their write variable, while their VariableName
			// below is the tag they display.
			ctrlVSApplicationTag.WriteVariableName = VAR.VarWriteValue.ToString();
			ctrlVSTag.WriteVariableName = VAR.VarWriteValue.ToString();

			this.lblCVendor.VariableName = VAR.VarDeviceManufacturer.ToString();
			this.txtVendor.VariableName = VAR.VarDeviceManufacturer.ToString();
			// Enumeration read access matches the ReadOnly setting the designer gives the five
			// identification boxes.
			this.txtVendor.AccessType		= (enumSDKAccessType) enumSDKAccessType.enumSDKRead;

			this.lblCDeviceName.VariableName = VAR.VarDeviceName.ToString();
			// The caption is bound to VarDeviceName, but the box shows VarDeviceProductName.
			this.txtDeviceName.VariableName = VAR.VarDeviceProductName.ToString();
			this.txtDeviceName.AccessType	= (enumSDKAccessType) enumSDKAccessType.enumSDKRead;

			this.lblCDeviceFamily.VariableName = VAR.VarDeviceFamily.ToString();
			this.txtDeviceFamily.VariableName = VAR.VarDeviceFamily.ToString();
			this.txtDeviceFamily.AccessType	= (enumSDKAccessType) enumSDKAccessType.enumSDKRead;

			this.lblCOrderNumber.VariableName = VAR.VarDevicePartNumber.ToString();
			this.txtOrderNumber.VariableName = VAR.VarDevicePartNumber.ToString();
			this.txtOrderNumber.AccessType	= (enumSDKAccessType) enumSDKAccessType.enumSDKRead;

			this.lblCSerialNumber.VariableName = VAR.VarDeviceSerial.ToString();
			this.txtSerialNumber.VariableName = VAR.VarDeviceSerial.ToString();
			this.txtSerialNumber.AccessType	= (enumSDKAccessType) enumSDKAccessType.enumSDKRead;

			lblMenuUserSpecificInfo.VariableName = VAR.LabelUserSpecificInfo.ToString();
			lblCTag.VariableName = VAR.VarUserTag.ToString();
			txtTag.VariableName = VAR.VarUserTag.ToString();
			ctrlVSTag.VariableName = VAR.VarUserTag.ToString();
			// This copies the box width only after InitializeComponent has set it to 353, so the
			// constructor order matters here.
			ctrlVSTag.ValueWidth = txtTag.Width;

			lblCApplicationTag.VariableName = VAR.VarApplicationTag.ToString();
			txtApplicationTag.VariableName = VAR.VarApplicationTag.ToString();
			// Only the application tag box has a validation variable; the user tag box has none.
			txtApplicationTag.ValidationVariableName = VAR.VarValidateVariable.ToString();
			ctrlVSApplicationTag.VariableName = VAR.VarApplicationTag.ToString();
			ctrlVSApplicationTag.ValueWidth = txtApplicationTag.Width;

			#endregion
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose. The null check matters
			// because the designer code never creates the container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes on both paths, which also covers the child controls.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMenuSensorInformation = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCVendor = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtVendor = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.txtDeviceName = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCDeviceName = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtDeviceFamily = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCDeviceFamily = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtOrderNumber = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCOrderNumber = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtSerialNumber = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCSerialNumber = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblMenuUserSpecificInfo = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtTag = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCTag = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.txtApplicationTag = new SELBERO.BaseUI.GenericControl.BaseTextBox();
			this.lblCApplicationTag = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlVSApplicationTag = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.ctrlVSTag = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Size = new System.Drawing.Size(517, 36);
			// 
			// lblMenuSensorInformation
			// 
			this.lblMenuSensorInformation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMenuSensorInformation.Location = new System.Drawing.Point(8, 6);
			this.lblMenuSensorInformation.Name = "lblMenuSensorInformation";
			this.lblMenuSensorInformation.Size = new System.Drawing.Size(508, 28);
			this.lblMenuSensorInformation.TabIndex = 6;
			this.lblMenuSensorInformation.Text = "#MenuSensorInformation#";
			this.lblMenuSensorInformation.UseMnemonic = false;
			this.lblMenuSensorInformation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCVendor
			// 
			this.lblCVendor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCVendor.Location = new System.Drawing.Point(36, 39);
			this.lblCVendor.Name = "lblCVendor";
			this.lblCVendor.Size = new System.Drawing.Size(353, 22);
			this.lblCVendor.TabIndex = 1;
			this.lblCVendor.Text = "#Vendor#";
			this.lblCVendor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCVendor.UseMnemonic = false;
			this.lblCVendor.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtVendor
			// 
			this.txtVendor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVendor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtVendor.HelpContextId = null;
			this.txtVendor.Location = new System.Drawing.Point(36, 68);
			this.txtVendor.MaxLength = 32;
			this.txtVendor.Name = "txtVendor";
			this.txtVendor.ReadOnly = true;
			this.txtVendor.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtVendor.Size = new System.Drawing.Size(353, 22);
			this.txtVendor.TabIndex = 5;
			this.txtVendor.TabStop = false;
			// 
			// txtDeviceName
			// 
			this.txtDeviceName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDeviceName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDeviceName.HelpContextId = null;
			this.txtDeviceName.Location = new System.Drawing.Point(36, 126);
			this.txtDeviceName.MaxLength = 32;
			this.txtDeviceName.Name = "txtDeviceName";
			this.txtDeviceName.ReadOnly = true;
			this.txtDeviceName.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtDeviceName.Size = new System.Drawing.Size(353, 22);
			this.txtDeviceName.TabIndex = 9;
			this.txtDeviceName.TabStop = false;
			// 
			// lblCDeviceName
			// 
			this.lblCDeviceName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCDeviceName.Location = new System.Drawing.Point(36, 97);
			this.lblCDeviceName.Name = "lblCDeviceName";
			this.lblCDeviceName.Size = new System.Drawing.Size(353, 22);
			this.lblCDeviceName.TabIndex = 8;
			this.lblCDeviceName.Text = "#DeviceName#";
			this.lblCDeviceName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDeviceName.UseMnemonic = false;
			this.lblCDeviceName.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtDeviceFamily
			// 
			this.txtDeviceFamily.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtDeviceFamily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDeviceFamily.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDeviceFamily.HelpContextId = null;
			this.txtDeviceFamily.Location = new System.Drawing.Point(36, 184);
			this.txtDeviceFamily.MaxLength = 32;
			this.txtDeviceFamily.Name = "txtDeviceFamily";
			this.txtDeviceFamily.ReadOnly = true;
			this.txtDeviceFamily.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtDeviceFamily.Size = new System.Drawing.Size(353, 22);
			this.txtDeviceFamily.TabIndex = 11;
			this.txtDeviceFamily.TabStop = false;
			// 
			// lblCDeviceFamily
			// 
			this.lblCDeviceFamily.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCDeviceFamily.Location = new System.Drawing.Point(36, 155);
			this.lblCDeviceFamily.Name = "lblCDeviceFamily";
			this.lblCDeviceFamily.Size = new System.Drawing.Size(353, 22);
			this.lblCDeviceFamily.TabIndex = 10;
			this.lblCDeviceFamily.Text = "#DeviceFamily#";
			this.lblCDeviceFamily.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDeviceFamily.UseMnemonic = false;
			this.lblCDeviceFamily.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtOrderNumber
			// 
			this.txtOrderNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOrderNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtOrderNumber.HelpContextId = null;
			this.txtOrderNumber.Location = new System.Drawing.Point(36, 242);
			this.txtOrderNumber.MaxLength = 32;
			this.txtOrderNumber.Name = "txtOrderNumber";
			this.txtOrderNumber.ReadOnly = true;
			this.txtOrderNumber.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtOrderNumber.Size = new System.Drawing.Size(353, 22);
			this.txtOrderNumber.TabIndex = 13;
			this.txtOrderNumber.TabStop = false;
			// 
			// lblCOrderNumber
			// 
			this.lblCOrderNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCOrderNumber.Location = new System.Drawing.Point(36, 213);
			this.lblCOrderNumber.Name = "lblCOrderNumber";
			this.lblCOrderNumber.Size = new System.Drawing.Size(353, 22);
			this.lblCOrderNumber.TabIndex = 12;
			this.lblCOrderNumber.Text = "#OrderNumber#";
			this.lblCOrderNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOrderNumber.UseMnemonic = false;
			this.lblCOrderNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSerialNumber.HelpContextId = null;
			this.txtSerialNumber.Location = new System.Drawing.Point(36, 300);
			this.txtSerialNumber.MaxLength = 32;
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.ReadOnlyBackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(234)), ((System.Byte)(236)));
			this.txtSerialNumber.Size = new System.Drawing.Size(353, 22);
			this.txtSerialNumber.TabIndex = 15;
			this.txtSerialNumber.TabStop = false;
			// 
			// lblCSerialNumber
			// 
			this.lblCSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCSerialNumber.Location = new System.Drawing.Point(36, 271);
			this.lblCSerialNumber.Name = "lblCSerialNumber";
			this.lblCSerialNumber.Size = new System.Drawing.Size(353, 22);
			this.lblCSerialNumber.TabIndex = 14;
			this.lblCSerialNumber.Text = "#SerialNumber#";
			this.lblCSerialNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSerialNumber.UseMnemonic = false;
			this.lblCSerialNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblMenuUserSpecificInfo
			// 
			this.lblMenuUserSpecificInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMenuUserSpecificInfo.Location = new System.Drawing.Point(8, 339);
			this.lblMenuUserSpecificInfo.Name = "lblMenuUserSpecificInfo";
			this.lblMenuUserSpecificInfo.Size = new System.Drawing.Size(377, 28);
			this.lblMenuUserSpecificInfo.TabIndex = 27;
			this.lblMenuUserSpecificInfo.Text = "#MenuUserSpecificInfo#";
			this.lblMenuUserSpecificInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblMenuUserSpecificInfo.UseMnemonic = false;
			this.lblMenuUserSpecificInfo.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtTag
			// 
			this.txtTag.BackColor = System.Drawing.SystemColors.Window;
			this.txtTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTag.HelpContextId = null;
			this.txtTag.Location = new System.Drawing.Point(32, 455);
			this.txtTag.MaxLength = 32;
			this.txtTag.Name = "txtTag";
			this.txtTag.Size = new System.Drawing.Size(353, 22);
			this.txtTag.TabIndex = 1;
			this.txtTag.TabStop = false;
			// 
			// lblCTag
			// 
			this.lblCTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTag.Location = new System.Drawing.Point(32, 426);
			this.lblCTag.Name = "lblCTag";
			this.lblCTag.Size = new System.Drawing.Size(353, 22);
			this.lblCTag.TabIndex = 28;
			this.lblCTag.Text = "#Tag#";
			this.lblCTag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCTag.UseMnemonic = false;
			this.lblCTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// txtApplicationTag
			// 
			this.txtApplicationTag.BackColor = System.Drawing.SystemColors.Window;
			this.txtApplicationTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtApplicationTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtApplicationTag.HelpContextId = null;
			this.txtApplicationTag.Location = new System.Drawing.Point(32, 397);
			this.txtApplicationTag.MaxLength = 32;
			this.txtApplicationTag.Name = "txtApplicationTag";
			this.txtApplicationTag.Size = new System.Drawing.Size(353, 22);
			this.txtApplicationTag.TabIndex = 0;
			this.txtApplicationTag.TabStop = false;
			// 
			// lblCApplicationTag
			// 
			this.lblCApplicationTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCApplicationTag.Location = new System.Drawing.Point(32, 368);
			this.lblCApplicationTag.Name = "lblCApplicationTag";
			this.lblCApplicationTag.Size = new System.Drawing.Size(353, 22);
			this.lblCApplicationTag.TabIndex = 30;
			this.lblCApplicationTag.Text = "#ApplicationTag#";
			this.lblCApplicationTag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCApplicationTag.UseMnemonic = false;
			this.lblCApplicationTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// ctrlVSApplicationTag
			// 
			this.ctrlVSApplicationTag.AutoWrite = true;
			this.ctrlVSApplicationTag.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSApplicationTag.Location = new System.Drawing.Point(2, 397);
			this.ctrlVSApplicationTag.Name = "ctrlVSApplicationTag";
			this.ctrlVSApplicationTag.ShowBorder = false;
			this.ctrlVSApplicationTag.ShowStatus = false;
			this.ctrlVSApplicationTag.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSApplicationTag.TabIndex = 137;
			this.ctrlVSApplicationTag.UseUnit = false;
			this.ctrlVSApplicationTag.UseValidity = true;
			// 
			// ctrlVSTag
			// 
			this.ctrlVSTag.AutoWrite = true;
			this.ctrlVSTag.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlVSTag.Location = new System.Drawing.Point(2, 455);
			this.ctrlVSTag.Name = "ctrlVSTag";
			this.ctrlVSTag.ShowBorder = false;
			this.ctrlVSTag.ShowStatus = false;
			this.ctrlVSTag.Size = new System.Drawing.Size(24, 24);
			this.ctrlVSTag.TabIndex = 136;
			this.ctrlVSTag.UseUnit = false;
			this.ctrlVSTag.UseValidity = true;
			// 
			// ctrlDisplaySensorInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlVSApplicationTag);
			this.Controls.Add(this.ctrlVSTag);
			this.Controls.Add(this.txtSerialNumber);
			this.Controls.Add(this.txtOrderNumber);
			this.Controls.Add(this.txtDeviceFamily);
			this.Controls.Add(this.txtDeviceName);
			this.Controls.Add(this.txtVendor);
			this.Controls.Add(this.lblCSerialNumber);
			this.Controls.Add(this.lblCOrderNumber);
			this.Controls.Add(this.lblCDeviceFamily);
			this.Controls.Add(this.lblCDeviceName);
			this.Controls.Add(this.lblCVendor);
			this.Controls.Add(this.lblMenuSensorInformation);
			this.Controls.Add(this.lblMenuUserSpecificInfo);
			this.Controls.Add(this.txtTag);
			this.Controls.Add(this.lblCTag);
			this.Controls.Add(this.txtApplicationTag);
			this.Controls.Add(this.lblCApplicationTag);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ctrlDisplaySensorInformation";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(517, 490);
			this.Controls.SetChildIndex(this.lblCApplicationTag, 0);
			this.Controls.SetChildIndex(this.txtApplicationTag, 0);
			this.Controls.SetChildIndex(this.lblCTag, 0);
			this.Controls.SetChildIndex(this.txtTag, 0);
			this.Controls.SetChildIndex(this.lblMenuUserSpecificInfo, 0);
			this.Controls.SetChildIndex(this.lblMenuSensorInformation, 0);
			this.Controls.SetChildIndex(this.lblCVendor, 0);
			this.Controls.SetChildIndex(this.lblCDeviceName, 0);
			this.Controls.SetChildIndex(this.lblCDeviceFamily, 0);
			this.Controls.SetChildIndex(this.lblCOrderNumber, 0);
			this.Controls.SetChildIndex(this.lblCSerialNumber, 0);
			this.Controls.SetChildIndex(this.txtVendor, 0);
			this.Controls.SetChildIndex(this.txtDeviceName, 0);
			this.Controls.SetChildIndex(this.txtDeviceFamily, 0);
			this.Controls.SetChildIndex(this.txtOrderNumber, 0);
			this.Controls.SetChildIndex(this.txtSerialNumber, 0);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.ctrlVSTag, 0);
			this.Controls.SetChildIndex(this.ctrlVSApplicationTag, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
