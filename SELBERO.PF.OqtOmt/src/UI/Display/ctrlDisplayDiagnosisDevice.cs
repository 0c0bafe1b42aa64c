/*
 * Builds a read-only device diagnosis page that shows operation hours with their unit, a
 * temperature indication, the device status, and two LED indicators. InitializeComponent creates
 * and places every control, and the constructor then binds each caption, value and unit control to
 * its variable by setting VariableName. Controls that show the same quantity share one variable
 * name. Value fields get the read-only background colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Controls;

using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.UI.Controls;

using C1.Win.C1FlexGrid;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	/// <summary>
	/// ComVisible(false) keeps this control hidden from COM interop, even if its assembly is
	/// COM-visible.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayDiagnosisDevice : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
	{
		#region Device

		/// <summary>
		/// Nothing in this class assigns this field, so Dispose checks it for null before using it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region SDK UI Controls

		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceDiagnosis;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceStatus;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceState;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCOperationHours;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCTemperatureIndication;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCLocalControlEnabled;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCEmitterDisabled;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblOperationHours;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCUnitOperationHours;
		private SELBERO.PF.OqtOmt.UI.Controls.ctrlTemperatureIndication ctrlTemperatureIndication;
		private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLEDEmitterDisabled;
		private SELBERO.PF.BaseUi.UI.Controls.ctrlLED ctrlLEDLocalControlEnabled;
		private SELBERO.PF.OqtOmt.UI.Controls.ctrlDeviceStatus ctrlDeviceStatus;

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// constructor
		/// </summary>
		public ctrlDisplayDiagnosisDevice() : base(VAR.MenuDiagnosisDevice.ToString(), false, false, VAR.LabelOperationMonitor.ToString())
		{
			// Initialize UI Components
			InitializeComponent();

			// Define Content and Layout on Display
			this.lblCOperationHours.VariableName = VAR.VarOperationHours.ToString();
			// The caption, the value field and the unit label for operation hours all use
			// VarOperationHours, so each one resolves against the same variable.
			this.lblOperationHours.VariableName = VAR.VarOperationHours.ToString();
			this.lblOperationHours.BackColor = UiConsts.CCOLOR_READONLY;
			this.lblCUnitOperationHours.VariableName = VAR.VarOperationHours.ToString();
			this.lblCUnitOperationHours.LabelType = EnumBaseLabelType.Unit;
			this.lblCTemperatureIndication.VariableName = VAR.VarTemperatureIndication.ToString();
			// These bindings must come after InitializeComponent, because InitializeComponent sets
			// VariableName to an empty string on this control and on ctrlDeviceStatus.
			this.ctrlTemperatureIndication.VariableName = VAR.VarTemperatureIndication.ToString();
			this.ctrlTemperatureIndication.BackColor = UiConsts.CCOLOR_READONLY;
			// The headings for diagnosis and device state bind to Label entries rather than Var
			// entries.
			this.lblCDeviceDiagnosis.VariableName = VAR.LabelDeviceDiagnosis.ToString();
			this.lblCDeviceStatus.VariableName = VAR.VarDeviceStatus.ToString();
			this.ctrlDeviceStatus.VariableName = VAR.VarDeviceStatus.ToString();
			this.ctrlDeviceStatus.BackColor = UiConsts.CCOLOR_READONLY;
			this.lblCDeviceState.VariableName = VAR.LabelDeviceState.ToString();
			this.lblCEmitterDisabled.VariableName = VAR.VarEmitterDisabled.ToString();
			this.ctrlLEDEmitterDisabled.VariableName = VAR.VarEmitterDisabled.ToString();
			this.lblCLocalControlEnabled.VariableName = VAR.VarLocalControlEnabled.ToString();
			this.ctrlLEDLocalControlEnabled.VariableName = VAR.VarLocalControlEnabled.ToString();
			// The size read here is the designer size, 382 by 368. With AutoScroll on, a smaller
			// host shows scroll bars instead of cutting off the lower controls.
			this.AutoScrollMinSize = this.Size;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed last, after this class has released its own resources.
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCDeviceDiagnosis = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDeviceStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDeviceState = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCOperationHours = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCTemperatureIndication = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCLocalControlEnabled = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCEmitterDisabled = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblOperationHours = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCUnitOperationHours = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlTemperatureIndication = new SELBERO.PF.OqtOmt.UI.Controls.ctrlTemperatureIndication();
			this.ctrlDeviceStatus = new SELBERO.PF.OqtOmt.UI.Controls.ctrlDeviceStatus();
			this.ctrlLEDEmitterDisabled = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
			this.ctrlLEDLocalControlEnabled = new SELBERO.PF.BaseUi.UI.Controls.ctrlLED();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Size = new System.Drawing.Size(382, 36);
			// 
			// lblCDeviceDiagnosis
			// 
			this.lblCDeviceDiagnosis.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCDeviceDiagnosis.Location = new System.Drawing.Point(12, 184);
			this.lblCDeviceDiagnosis.Name = "lblCDeviceDiagnosis";
			this.lblCDeviceDiagnosis.Size = new System.Drawing.Size(289, 28);
			this.lblCDeviceDiagnosis.TabIndex = 99;
			this.lblCDeviceDiagnosis.Text = "#DeviceDiagnosis#";
			this.lblCDeviceDiagnosis.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDeviceDiagnosis.UseMnemonic = false;
			this.lblCDeviceDiagnosis.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCDeviceStatus
			// 
			this.lblCDeviceStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCDeviceStatus.Location = new System.Drawing.Point(36, 213);
			this.lblCDeviceStatus.Name = "lblCDeviceStatus";
			this.lblCDeviceStatus.Size = new System.Drawing.Size(221, 22);
			this.lblCDeviceStatus.TabIndex = 101;
			this.lblCDeviceStatus.Text = "#DeviceStatus#";
			this.lblCDeviceStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDeviceStatus.UseMnemonic = false;
			this.lblCDeviceStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCDeviceState
			// 
			this.lblCDeviceState.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCDeviceState.Location = new System.Drawing.Point(36, 271);
			this.lblCDeviceState.Name = "lblCDeviceState";
			this.lblCDeviceState.Size = new System.Drawing.Size(221, 22);
			this.lblCDeviceState.TabIndex = 102;
			this.lblCDeviceState.Text = "#DeviceState#";
			this.lblCDeviceState.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDeviceState.UseMnemonic = false;
			this.lblCDeviceState.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCOperationHours
			// 
			this.lblCOperationHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCOperationHours.Location = new System.Drawing.Point(36, 39);
			this.lblCOperationHours.Name = "lblCOperationHours";
			this.lblCOperationHours.Size = new System.Drawing.Size(221, 22);
			this.lblCOperationHours.TabIndex = 103;
			this.lblCOperationHours.Text = "#OperationHours#";
			this.lblCOperationHours.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCOperationHours.UseMnemonic = false;
			this.lblCOperationHours.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCTemperatureIndication
			// 
			this.lblCTemperatureIndication.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCTemperatureIndication.Location = new System.Drawing.Point(36, 97);
			this.lblCTemperatureIndication.Name = "lblCTemperatureIndication";
			this.lblCTemperatureIndication.Size = new System.Drawing.Size(221, 22);
			this.lblCTemperatureIndication.TabIndex = 104;
			this.lblCTemperatureIndication.Text = "#TempratureIndication#";
			this.lblCTemperatureIndication.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCTemperatureIndication.UseMnemonic = false;
			this.lblCTemperatureIndication.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCLocalControlEnabled
			// 
			this.lblCLocalControlEnabled.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCLocalControlEnabled.Location = new System.Drawing.Point(36, 329);
			this.lblCLocalControlEnabled.Name = "lblCLocalControlEnabled";
			this.lblCLocalControlEnabled.Size = new System.Drawing.Size(194, 22);
			this.lblCLocalControlEnabled.TabIndex = 105;
			this.lblCLocalControlEnabled.Text = "#LocalControlEnabled#";
			this.lblCLocalControlEnabled.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCLocalControlEnabled.UseMnemonic = false;
			this.lblCLocalControlEnabled.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCEmitterDisabled
			// 
			this.lblCEmitterDisabled.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCEmitterDisabled.Location = new System.Drawing.Point(36, 300);
			this.lblCEmitterDisabled.Name = "lblCEmitterDisabled";
			this.lblCEmitterDisabled.Size = new System.Drawing.Size(194, 22);
			this.lblCEmitterDisabled.TabIndex = 106;
			this.lblCEmitterDisabled.Text = "#EmitterDisabled#";
			this.lblCEmitterDisabled.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCEmitterDisabled.UseMnemonic = false;
			this.lblCEmitterDisabled.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblOperationHours
			// 
			this.lblOperationHours.AccessType = ((SDKTYPELIBLib.enumSDKAccessType)(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead));
			this.lblOperationHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblOperationHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOperationHours.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblOperationHours.Location = new System.Drawing.Point(36, 68);
			this.lblOperationHours.Name = "lblOperationHours";
			this.lblOperationHours.Size = new System.Drawing.Size(191, 22);
			this.lblOperationHours.TabIndex = 107;
			this.lblOperationHours.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblOperationHours.UseMnemonic = false;
			this.lblOperationHours.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// lblCUnitOperationHours
			// 
			this.lblCUnitOperationHours.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCUnitOperationHours.Location = new System.Drawing.Point(233, 68);
			this.lblCUnitOperationHours.Name = "lblCUnitOperationHours";
			this.lblCUnitOperationHours.Size = new System.Drawing.Size(47, 22);
			this.lblCUnitOperationHours.TabIndex = 108;
			this.lblCUnitOperationHours.Text = "#h#";
			this.lblCUnitOperationHours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCUnitOperationHours.UseMnemonic = false;
			this.lblCUnitOperationHours.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
			// 
			// ctrlTemperatureIndication
			// 
			this.ctrlTemperatureIndication.AccessType = ((SDKTYPELIBLib.enumSDKAccessType)(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead));
			this.ctrlTemperatureIndication.AutoWrite = true;
			this.ctrlTemperatureIndication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlTemperatureIndication.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlTemperatureIndication.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
			this.ctrlTemperatureIndication.Location = new System.Drawing.Point(36, 126);
			this.ctrlTemperatureIndication.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ctrlTemperatureIndication.Name = "ctrlTemperatureIndication";
			this.ctrlTemperatureIndication.ShowStatus = false;
			this.ctrlTemperatureIndication.Size = new System.Drawing.Size(221, 22);
			this.ctrlTemperatureIndication.TabIndex = 109;
			this.ctrlTemperatureIndication.UseValidity = true;
			this.ctrlTemperatureIndication.VariableName = "";
			// 
			// ctrlDeviceStatus
			// 
			this.ctrlDeviceStatus.AccessType = ((SDKTYPELIBLib.enumSDKAccessType)(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead));
			this.ctrlDeviceStatus.AutoWrite = true;
			this.ctrlDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlDeviceStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlDeviceStatus.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.None;
			this.ctrlDeviceStatus.Location = new System.Drawing.Point(36, 242);
			this.ctrlDeviceStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ctrlDeviceStatus.Name = "ctrlDeviceStatus";
			this.ctrlDeviceStatus.ShowStatus = false;
			this.ctrlDeviceStatus.Size = new System.Drawing.Size(337, 22);
			this.ctrlDeviceStatus.TabIndex = 110;
			this.ctrlDeviceStatus.UseValidity = true;
			this.ctrlDeviceStatus.VariableName = "";
			// 
			// ctrlLEDEmitterDisabled
			// 
			this.ctrlLEDEmitterDisabled.AccessType = ((SDKTYPELIBLib.enumSDKAccessType)(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead));
			this.ctrlLEDEmitterDisabled.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDEmitterDisabled.Location = new System.Drawing.Point(236, 304);
			this.ctrlLEDEmitterDisabled.Name = "ctrlLEDEmitterDisabled";
			this.ctrlLEDEmitterDisabled.Size = new System.Drawing.Size(20, 18);
			this.ctrlLEDEmitterDisabled.TabIndex = 111;
			this.ctrlLEDEmitterDisabled.Value = 0;
			// 
			// ctrlLEDLocalControlEnabled
			// 
			this.ctrlLEDLocalControlEnabled.AccessType = ((SDKTYPELIBLib.enumSDKAccessType)(SDKTYPELIBLib.enumSDKAccessType.enumSDKRead));
			this.ctrlLEDLocalControlEnabled.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLEDLocalControlEnabled.Location = new System.Drawing.Point(236, 333);
			this.ctrlLEDLocalControlEnabled.Name = "ctrlLEDLocalControlEnabled";
			this.ctrlLEDLocalControlEnabled.Size = new System.Drawing.Size(20, 18);
			this.ctrlLEDLocalControlEnabled.TabIndex = 112;
			this.ctrlLEDLocalControlEnabled.Value = 0;
			// 
			// ctrlDisplayDiagnosisDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.ctrlLEDLocalControlEnabled);
			this.Controls.Add(this.ctrlLEDEmitterDisabled);
			this.Controls.Add(this.ctrlDeviceStatus);
			this.Controls.Add(this.ctrlTemperatureIndication);
			this.Controls.Add(this.lblCUnitOperationHours);
			this.Controls.Add(this.lblOperationHours);
			this.Controls.Add(this.lblCEmitterDisabled);
			this.Controls.Add(this.lblCLocalControlEnabled);
			this.Controls.Add(this.lblCTemperatureIndication);
			this.Controls.Add(this.lblCOperationHours);
			this.Controls.Add(this.lblCDeviceState);
			this.Controls.Add(this.lblCDeviceStatus);
			this.Controls.Add(this.lblCDeviceDiagnosis);
			this.Name = "ctrlDisplayDiagnosisDevice";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(382, 368);
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.Controls.SetChildIndex(this.lblCDeviceDiagnosis, 0);
			this.Controls.SetChildIndex(this.lblCDeviceStatus, 0);
			this.Controls.SetChildIndex(this.lblCDeviceState, 0);
			this.Controls.SetChildIndex(this.lblCOperationHours, 0);
			this.Controls.SetChildIndex(this.lblCTemperatureIndication, 0);
			this.Controls.SetChildIndex(this.lblCLocalControlEnabled, 0);
			this.Controls.SetChildIndex(this.lblCEmitterDisabled, 0);
			this.Controls.SetChildIndex(this.lblOperationHours, 0);
			this.Controls.SetChildIndex(this.lblCUnitOperationHours, 0);
			this.Controls.SetChildIndex(this.ctrlTemperatureIndication, 0);
			this.Controls.SetChildIndex(this.ctrlDeviceStatus, 0);
			this.Controls.SetChildIndex(this.ctrlLEDEmitterDisabled, 0);
			this.Controls.SetChildIndex(this.ctrlLEDLocalControlEnabled, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
