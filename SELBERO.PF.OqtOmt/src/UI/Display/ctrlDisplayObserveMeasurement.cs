/*
 * Builds a read-only observation panel showing a distance value with its unit, a signal quality
 * indicator, two switching-signal states and a graphical measurement control. InitializeComponent
 * creates and lays out the child controls. The constructor then binds each one by giving it the
 * string name of a VAR enum member. Those bindings only work after InitializeComponent has created
 * the fields.
 */
using System;
using System.ComponentModel;
using SDKTYPELIBLib;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[System.Runtime.InteropServices.ComVisible( false )]
	public class ctrlDisplayObserveMeasurement : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
	{
		private System.ComponentModel.Container components = null;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblDistance;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDistance;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDistanceUnit;
		private SELBERO.PF.OqtOmt.UI.Controls.ctrlQuality ctrlQuality;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCQuality;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchingSignal2;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSSC2;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchingSignal2;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchingSignal1;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSSC1;
		private SELBERO.PF.OqtOmt.UI.Controls.ctrlMeasurement ctrlMeasurement;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchingSignal1;

		/// <summary>
		/// The base control receives the MenuObserveMeasurement name as a string plus two false
		/// flags.
		/// </summary>
		public ctrlDisplayObserveMeasurement() : base( SELBERO.PF.OqtOmt.Dtm.VAR.MenuObserveMeasurement.ToString(), false, false )
		{
		    // Must come first: until this runs, every child field is null and the assignments
		    // below would throw NullReferenceException.
		    InitializeComponent();

			// The caption and unit labels share VarDistance, but the unit label's designer
			// LabelType is Unit. The large value box reads VarDistanceText instead.
			lblCDistance.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarDistance.ToString();
			lblCDistanceUnit.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarDistance.ToString();
			lblDistance.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarDistanceText.ToString();
			// Value fields get the read-only colour to match their designer AccessType of
			// enumSDKRead.
			lblDistance.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;
			
			lblCQuality.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSignalQuality.ToString();
			ctrlQuality.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSignalQuality.ToString();
			ctrlQuality.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;
			
			// Captions come from the LabelSwitchingSignal variables and values from
			// VarSwitchMode1/2. ctrlMeasurement is given the same mode variables below, so both
			// views track one source.
			lblCSwitchingSignal1.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.LabelSwitchingSignal1.ToString();
			lblCSSC1.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSSC1.ToString();
			lblSwitchingSignal1.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSwitchMode1.ToString();
			lblSwitchingSignal1.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;
			
			lblCSwitchingSignal2.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.LabelSwitchingSignal2.ToString();
			lblCSSC2.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSSC2.ToString();
			lblSwitchingSignal2.VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSwitchMode2.ToString();
			lblSwitchingSignal2.BackColor = SELBERO.PF.BaseUi.General.UiConsts.CCOLOR_READONLY;
			
			// Range limits and distance give the graphic its scale and current position.
			ctrlMeasurement.MeasurementRangeMinVariable = SELBERO.PF.OqtOmt.Dtm.VAR.VarRangeMin.ToString();
			ctrlMeasurement.MeasurementRangeMaxVariable = SELBERO.PF.OqtOmt.Dtm.VAR.VarRangeMax.ToString();
			
			ctrlMeasurement.DistanceVariable = SELBERO.PF.OqtOmt.Dtm.VAR.VarDistance.ToString();
			ctrlMeasurement.SwitchMode1Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSwitchMode1.ToString();
			ctrlMeasurement.SwitchMode2Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSwitchMode2.ToString();
			// Each switching signal has two set points, a polarity, an offset and an SSC variable.
			// The SSC names repeat the ones bound to lblCSSC1/2 above.
			ctrlMeasurement.SetPoint11Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPoint11.ToString();
			ctrlMeasurement.SetPoint12Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPoint12.ToString();
			ctrlMeasurement.SetPoint21Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPoint21.ToString();
			ctrlMeasurement.SetPoint22Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPoint22.ToString();
			ctrlMeasurement.Polarity1Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarPolarity1.ToString();
			ctrlMeasurement.Polarity2Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarPolarity2.ToString();
			ctrlMeasurement.SetPointOffset1Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPointOffset1.ToString();
			ctrlMeasurement.SetPointOffset2Variable = SELBERO.PF.OqtOmt.Dtm.VAR.VarSetPointOffset2.ToString();
			ctrlMeasurement.SSC1VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSSC1.ToString();
			ctrlMeasurement.SSC2VariableName = SELBERO.PF.OqtOmt.Dtm.VAR.VarSSC2.ToString();
		}

		/// <summary> 
		/// Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer creates it, hence the check. Children in
			// Controls are disposed through base.Dispose.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCDistanceUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlQuality = new SELBERO.PF.OqtOmt.UI.Controls.ctrlQuality();
			this.lblCQuality = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblSwitchingSignal2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCSSC2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCSwitchingSignal2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblSwitchingSignal1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCSSC1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblCSwitchingSignal1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlMeasurement = new SELBERO.PF.OqtOmt.UI.Controls.ctrlMeasurement();
			this.SuspendLayout();
// 
// panelTop
// 
			this.panelTop.Size = new System.Drawing.Size(597, 36);
// 
// lblDistance
// 
			this.lblDistance.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDistance.Font = new System.Drawing.Font( "Arial", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
			this.lblDistance.Location = new System.Drawing.Point( 130, 99 );
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size( 132, 38 );
			this.lblDistance.TabIndex = 98;
			this.lblDistance.Text = "#-/-#";
			this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDistance.UseMnemonic = false;
			this.lblDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCDistance
// 
			this.lblCDistance.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCDistance.Location = new System.Drawing.Point( 127, 68 );
			this.lblCDistance.Name = "lblCDistance";
			this.lblCDistance.Size = new System.Drawing.Size( 147, 22 );
			this.lblCDistance.TabIndex = 99;
			this.lblCDistance.Text = "#Distance#";
			this.lblCDistance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCDistance.UseMnemonic = false;
			this.lblCDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCDistanceUnit
// 
			this.lblCDistanceUnit.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.lblCDistanceUnit.Font = new System.Drawing.Font( "Arial", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCDistanceUnit.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
			this.lblCDistanceUnit.Location = new System.Drawing.Point( 268, 99 );
			this.lblCDistanceUnit.Name = "lblCDistanceUnit";
			this.lblCDistanceUnit.Size = new System.Drawing.Size( 100, 38 );
			this.lblCDistanceUnit.TabIndex = 100;
			this.lblCDistanceUnit.Text = "#mm#";
			this.lblCDistanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCDistanceUnit.UseMnemonic = false;
			this.lblCDistanceUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// ctrlQuality
// 
			this.ctrlQuality.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.ctrlQuality.AutoWrite = true;
			this.ctrlQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlQuality.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlQuality.Location = new System.Drawing.Point( 391, 99 );
			this.ctrlQuality.Name = "ctrlQuality";
			this.ctrlQuality.ShowStatus = false;
			this.ctrlQuality.Size = new System.Drawing.Size( 132, 38 );
			this.ctrlQuality.TabIndex = 101;
			this.ctrlQuality.UseValidity = true;
			this.ctrlQuality.VariableName = "";
// 
// lblCQuality
// 
			this.lblCQuality.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCQuality.Location = new System.Drawing.Point( 388, 68 );
			this.lblCQuality.Name = "lblCQuality";
			this.lblCQuality.Size = new System.Drawing.Size( 174, 22 );
			this.lblCQuality.TabIndex = 102;
			this.lblCQuality.Text = "#Quality#";
			this.lblCQuality.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCQuality.UseMnemonic = false;
			this.lblCQuality.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblSwitchingSignal2
// 
			this.lblSwitchingSignal2.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.lblSwitchingSignal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSwitchingSignal2.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblSwitchingSignal2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
			this.lblSwitchingSignal2.Location = new System.Drawing.Point( 36, 385 );
			this.lblSwitchingSignal2.Name = "lblSwitchingSignal2";
			this.lblSwitchingSignal2.Size = new System.Drawing.Size( 136, 18 );
			this.lblSwitchingSignal2.TabIndex = 108;
			this.lblSwitchingSignal2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSwitchingSignal2.UseMnemonic = false;
			this.lblSwitchingSignal2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCSSC2
// 
			this.lblCSSC2.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCSSC2.Location = new System.Drawing.Point( 36, 362 );
			this.lblCSSC2.Name = "lblCSSC2";
			this.lblCSSC2.Size = new System.Drawing.Size( 184, 18 );
			this.lblCSSC2.TabIndex = 107;
			this.lblCSSC2.Text = "#SSC1#";
			this.lblCSSC2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSSC2.UseMnemonic = false;
			this.lblCSSC2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCSwitchingSignal2
// 
			this.lblCSwitchingSignal2.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCSwitchingSignal2.Location = new System.Drawing.Point( 36, 338 );
			this.lblCSwitchingSignal2.Name = "lblCSwitchingSignal2";
			this.lblCSwitchingSignal2.Size = new System.Drawing.Size( 150, 18 );
			this.lblCSwitchingSignal2.TabIndex = 106;
			this.lblCSwitchingSignal2.Text = "#Switching Signal 1#";
			this.lblCSwitchingSignal2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSwitchingSignal2.UseMnemonic = false;
			this.lblCSwitchingSignal2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblSwitchingSignal1
// 
			this.lblSwitchingSignal1.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.lblSwitchingSignal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSwitchingSignal1.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblSwitchingSignal1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.ValueEnum;
			this.lblSwitchingSignal1.Location = new System.Drawing.Point( 36, 291 );
			this.lblSwitchingSignal1.Name = "lblSwitchingSignal1";
			this.lblSwitchingSignal1.Size = new System.Drawing.Size( 136, 18 );
			this.lblSwitchingSignal1.TabIndex = 111;
			this.lblSwitchingSignal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSwitchingSignal1.UseMnemonic = false;
			this.lblSwitchingSignal1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCSSC1
// 
			this.lblCSSC1.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCSSC1.Location = new System.Drawing.Point( 36, 267 );
			this.lblCSSC1.Name = "lblCSSC1";
			this.lblCSSC1.Size = new System.Drawing.Size( 184, 18 );
			this.lblCSSC1.TabIndex = 110;
			this.lblCSSC1.Text = "#SSC1#";
			this.lblCSSC1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSSC1.UseMnemonic = false;
			this.lblCSSC1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// lblCSwitchingSignal1
// 
			this.lblCSwitchingSignal1.Font = new System.Drawing.Font( "Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblCSwitchingSignal1.Location = new System.Drawing.Point( 36, 244 );
			this.lblCSwitchingSignal1.Name = "lblCSwitchingSignal1";
			this.lblCSwitchingSignal1.Size = new System.Drawing.Size( 150, 18 );
			this.lblCSwitchingSignal1.TabIndex = 109;
			this.lblCSwitchingSignal1.Text = "#Switching Signal 1#";
			this.lblCSwitchingSignal1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblCSwitchingSignal1.UseMnemonic = false;
			this.lblCSwitchingSignal1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
// 
// ctrlMeasurement
// 
			this.ctrlMeasurement.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
			this.ctrlMeasurement.AutoWrite = true;
			this.ctrlMeasurement.Font = new System.Drawing.Font( "Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.ctrlMeasurement.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
			this.ctrlMeasurement.Location = new System.Drawing.Point( 192, 150 );
			this.ctrlMeasurement.Margin = new System.Windows.Forms.Padding( 3, 2, 3, 2 );
			this.ctrlMeasurement.Name = "ctrlMeasurement";
			this.ctrlMeasurement.ShowStatus = false;
			this.ctrlMeasurement.Size = new System.Drawing.Size( 402, 285 );
			this.ctrlMeasurement.TabIndex = 112;
			this.ctrlMeasurement.UseValidity = true;
// 
// ctrlDisplayObserveMeasurement
// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add( this.lblCSwitchingSignal2 );
			this.Controls.Add( this.lblCSwitchingSignal1 );
			this.Controls.Add( this.ctrlMeasurement );
			this.Controls.Add( this.lblSwitchingSignal1 );
			this.Controls.Add( this.lblCSSC1 );
			this.Controls.Add( this.lblSwitchingSignal2 );
			this.Controls.Add( this.lblCSSC2 );
			this.Controls.Add( this.ctrlQuality );
			this.Controls.Add( this.lblCQuality );
			this.Controls.Add( this.lblCDistanceUnit );
			this.Controls.Add( this.lblDistance );
			this.Controls.Add( this.lblCDistance );
			this.Name = "ctrlDisplayObserveMeasurement";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size( 597, 442 );
			this.Controls.SetChildIndex( this.panelTop, 0 );
			this.Controls.SetChildIndex( this.lblCDistance, 0 );
			this.Controls.SetChildIndex( this.lblDistance, 0 );
			this.Controls.SetChildIndex( this.lblCDistanceUnit, 0 );
			this.Controls.SetChildIndex( this.lblCQuality, 0 );
			this.Controls.SetChildIndex( this.ctrlQuality, 0 );
			this.Controls.SetChildIndex( this.lblCSSC2, 0 );
			this.Controls.SetChildIndex( this.lblSwitchingSignal2, 0 );
			this.Controls.SetChildIndex( this.lblCSSC1, 0 );
			this.Controls.SetChildIndex( this.lblSwitchingSignal1, 0 );
			this.Controls.SetChildIndex( this.ctrlMeasurement, 0 );
			this.Controls.SetChildIndex( this.lblCSwitchingSignal1, 0 );
			this.Controls.SetChildIndex( this.lblCSwitchingSignal2, 0 );
			this.ResumeLayout( false );

		}
		#endregion
	}
}
