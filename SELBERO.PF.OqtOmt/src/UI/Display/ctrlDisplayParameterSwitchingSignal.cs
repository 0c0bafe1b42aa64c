/*
 * Binds a settings page to one of the device's two switching outputs. The constructor's menu name
 * decides which output's variables every caption, edit box, combo box, teach button, state
 * indicator and measuring-range graphic is attached to; the bound controls then read and write
 * those device variables on their own. After initialisation the page also observes the device's
 * resolution factor, and each change of it is marshalled to the UI thread, where the number of
 * decimal places in the three setpoint edit boxes is rebuilt. InitializeComponent must run before
 * any binding, because the constructor assigns properties on the controls it creates.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SDKTYPELIBLib;

using SELBERO.PF.BaseUi.UI;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.OqtOmt.UI.Controls;
using SELBERO.PF.OqtOmt.Dtm;
using System.Runtime.InteropServices;
using SELBERO.PF.BaseUi.General;

namespace SELBERO.PF.OqtOmt.UI.Display {
    /// <summary>
    /// Parameter Switching Signal Display
    /// </summary>
    [ComVisible(false)]
    public class ctrlDisplayParameterSwitchingSignal : ctrlBaseDisplayControl, CWGenericSDKModule.IXPObserverCallback {

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it
		/// unless some other code fills it.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Label for Distance
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblDistance;
        /// <summary>
        /// Caption : Distance
        /// </summary>
        public SELBERO.BaseUI.GenericControl.BaseLabel lblCDistance;
        /// <summary>
        /// Caption : Distance Unit
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUnitDistance;
        /// <summary>
        /// Caption : SetPoint1 Unit
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUnitSetPoint1;
        /// <summary>
        /// TextBox for SetPoint1
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSetPoint1;
        /// <summary>
        /// Caption : SetPoint1
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSetPoint1;
        /// <summary>
        /// ComboBox for Polarity
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseComboBox cmbPolarity;
        /// <summary>
        /// Caption : Polarity
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCPolarity;
        /// <summary>
        /// Caption : SetPoint2 Unit
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUnitSetPoint2;
        /// <summary>
        /// TextBox for SetPoint2
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSetPoint2;
        /// <summary>
        /// Caption : SetPoint2
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSetPoint2;
        /// <summary>
        /// Caption : SwitchingSignal
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchingSignal;
        /// <summary>
        /// Caption : SwitchingConfiguration
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchingConfiguration;
        /// <summary>
        /// Caption : SetPoint Offset
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSetpointOffset;
        /// <summary>
        /// Caption : SetPoint Offset Unit
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUnitSetPointOffset;
        /// <summary>
        /// TextBox for SetPoint Offset
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSetpointOffset;
        /// <summary>
        /// ctrlSwitchModeMeasurement control
        /// </summary>
        private ctrlSwitchModeMeasurement ctrlSwitchModeDisplay;
        /// <summary>
        /// Caption : SwitchMode
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchMode;
        /// <summary>
        /// ComboBox for SwitchingMode
        /// </summary>
        private ctrlSelectionComboBox ctrlSwitchMode;
        /// <summary>
        /// Button for Teach SetPoint 1
        /// </summary>
        private BaseButton btTeachSetPoint1;
        /// <summary>
        /// ctrlDynamicValueState for SwitchingMode
        /// </summary>
        private ctrlDeviceValueState ctrlVSSwitchMode;
        /// <summary>
        /// ctrlDynamicValueState for SetPoint 1
        /// </summary>
        private ctrlDeviceValueState ctrlVSSetPoint1;
        /// <summary>
        /// ctrlDynamicValueState for SetPoint 2
        /// </summary>
        private ctrlDeviceValueState ctrlVSSetPoint2;
        /// <summary>
        /// ctrlDynamicValueState for Polarity
        /// </summary>
        private ctrlDeviceValueState ctrlVSPolarity;
        /// <summary>
        /// ctrlDynamicValueState for SetPoint Offset
        /// </summary>
        private ctrlDeviceValueState ctrlVSSetpointOffset;

        /// <summary>
        /// Button for Teach SetPoint 2
        /// </summary>
        private BaseButton btTeachSetPoint2;
        #region "Private members"

        /// <summary>
        /// Observer id obtained in OnInitialised; DoOnUpdate compares incoming ids against it to
        /// recognise resolution factor updates.
        /// </summary>
        private int m_ResFactorId;
        /// <summary>
        /// Starts at 10 to match the designer's "0.0" formats, so a device reporting 10 causes no
        /// reformatting at all.
        /// </summary>
        private int m_ResFactor = 10;           
        /// <summary>
        /// Last format built from the resolution factor: "0.0" for 10, with one more zero for each
        /// further factor of ten.
        /// </summary>
        private string m_FormatStr = "0.0";
        #endregion "Private members"

        /// <summary>
        ///  Constructor 
        /// </summary>
        private ctrlDisplayParameterSwitchingSignal()
            : base("",false) {
            //Initialize Designer Variables
            InitializeComponent();

            //Set a readonly background on a label
            this.lblDistance.BackColor = UiConsts.CCOLOR_READONLY;
        }

        /// <summary>
        /// Constructor 
        /// <param name="menuname">Menu name</param>
        /// </summary>
        public ctrlDisplayParameterSwitchingSignal(string menuname)
            : base(menuname, false, true) {
            //Initialize Designer Variables
            InitializeComponent();

            // Taken after InitializeComponent has set the designed 801x428 size, so with
            // AutoScroll on, scrollbars appear whenever the host gives the page less room than
            // that.
            AutoScrollMinSize = Size;

            //Set AutoWrite property on controls
            ctrlVSSetpointOffset.WriteVariableName = VAR.VarWriteValue.ToString();
            // All five indicators share this one write variable; which device value each one
            // stands for comes from the VariableName set per output further down.
            ctrlVSPolarity.WriteVariableName = VAR.VarWriteValue.ToString();
            // These write-variable assignments come before the per-output branch because they do
            // not depend on menuname. Inside one branch only, the other output's indicators would
            // have no write variable.
            ctrlVSSetPoint2.WriteVariableName = VAR.VarWriteValue.ToString();
            ctrlVSSetPoint1.WriteVariableName = VAR.VarWriteValue.ToString();
            ctrlVSSwitchMode.WriteVariableName = VAR.VarWriteValue.ToString();

            //Set variablename on minimum part of captions
            lblCDistance.VariableName = VAR.VarDistance.ToString();
            // Caption and unit label bind to the same distance variable; the unit label uses
            // Unit, as every unit label below does.
            lblCUnitDistance.VariableName = VAR.VarDistance.ToString();
            // Selects the Unit label type, where lblDistance was given the Value type in the
            // designer. Caption and unit label therefore show different aspects of the same
            // distance variable.
            lblCUnitDistance.LabelType = EnumBaseLabelType.Unit;

            //Set variable names on labels
            lblDistance.VariableName = VAR.VarDistanceText.ToString();

            //Set a readonly background on a label
            this.lblDistance.BackColor = UiConsts.CCOLOR_READONLY;
            // Range limits and current distance are the same for both outputs; the graphic's
            // per-output variables are assigned in the branch below.
            ctrlSwitchModeDisplay.MeasurementRangeMaxVariable = VAR.VarRangeMax.ToString();
            // The graphic takes both ends of the measurement range from device variables rather
            // than from fixed numbers, so its scale follows whatever the device reports.
            ctrlSwitchModeDisplay.MeasurementRangeMinVariable = VAR.VarRangeMin.ToString();
            // The distance variable here is the one lblCDistance and lblCUnitDistance are bound
            // to, so the graphic and the captions refer to one value.
            ctrlSwitchModeDisplay.DistanceVariable = VAR.VarDistance.ToString();

            //Set variablename on controls           
            txtSetPoint1.ValidCharacters = UiConsts.CVALIDDECCHARS;
            // Character filter and validation variable are identical for all three edit boxes,
            // whichever output the page shows.
            txtSetPoint2.ValidCharacters = UiConsts.CVALIDDECCHARS;            
            // The offset box gets the same decimal character filter as the two setpoint boxes, so
            // all three accept the same characters whichever output is shown.
            txtSetpointOffset.ValidCharacters = UiConsts.CVALIDDECCHARS;
            // All three edit boxes name one shared validation variable. Which device value each
            // box edits comes from its VariableName, which is set only in the branch below.
            txtSetPoint1.ValidationVariableName = VAR.VarValidateVariable.ToString();
            txtSetPoint2.ValidationVariableName = VAR.VarValidateVariable.ToString();
            txtSetpointOffset.ValidationVariableName = VAR.VarValidateVariable.ToString();
            // Only an exact match with the output 1 menu name selects output 1; any other name,
            // empty included, falls through to output 2.
            if (menuname == VAR.MenuParameterSwitchingSignal1.ToString()) {
                //Set variablename on minimum part of captions
                lblCSwitchMode.VariableName = VAR.VarSwitchMode1.ToString();
                // Caption, selector, graphic and state indicator all get the same variable so they
                // show and change one device value together.
                ctrlSwitchMode.VariableName = VAR.VarSwitchMode1.ToString();
                // In this branch the graphic is given five per-output variables: switch mode, both
                // setpoints, polarity and offset. The else branch sets the same five, so the
                // graphic draws whichever output the page is bound to.
                ctrlSwitchModeDisplay.SwitchModeVariable = VAR.VarSwitchMode1.ToString();
                ctrlVSSwitchMode.VariableName = VAR.VarSwitchMode1.ToString();

                // Setpoint 1 of this output: the caption, unit label, edit box, graphic and
                // indicator all name VarSetPoint11, so all five refer to one device value.
                lblCSetPoint1.VariableName = VAR.VarSetPoint11.ToString();
                lblCUnitSetPoint1.VariableName = VAR.VarSetPoint11.ToString();
                // The designer sets no LabelType on this label, so this line alone gives it the
                // Unit type. The else branch repeats it for output 2.
                lblCUnitSetPoint1.LabelType = EnumBaseLabelType.Unit;
                // The edit box starts with the designer's "0.0" LabelFormat. DoOnUpdate may
                // lengthen that format once the resolution factor is reported, and the bound
                // variable is what gets formatted.
                txtSetPoint1.VariableName = VAR.VarSetPoint11.ToString();
                ctrlSwitchModeDisplay.SetPoint1Variable = VAR.VarSetPoint11.ToString();
                // The indicator needs both names: it watches VarSetPoint11 and writes through the
                // shared VarWriteValue set before the branch.
                ctrlVSSetPoint1.VariableName = VAR.VarSetPoint11.ToString();

                // Every per-output name in this branch ends in 1, as VarSetPoint21 does here. The
                // else branch uses the matching names ending in 2.
                lblCSetPoint2.VariableName = VAR.VarSetPoint21.ToString();
                lblCUnitSetPoint2.VariableName = VAR.VarSetPoint21.ToString();
                lblCUnitSetPoint2.LabelType = EnumBaseLabelType.Unit;
                // txtSetPoint2 has MaxLength 6 in the designer, like the other two edit boxes.
                // DoOnUpdate also widens its format along with theirs.
                txtSetPoint2.VariableName = VAR.VarSetPoint21.ToString();
                ctrlSwitchModeDisplay.SetPoint2Variable = VAR.VarSetPoint21.ToString();
                ctrlVSSetPoint2.VariableName = VAR.VarSetPoint21.ToString();

                // Teach buttons carry their own per-output button variables rather than the
                // setpoint variables they affect.
                btTeachSetPoint1.VariableName = VAR.ButtonTeachSetPoint11.ToString();
                // The second teach button sits on the setpoint 2 row and has TabStop off in the
                // designer, so Tab skips it as it skips the first one.
                btTeachSetPoint2.VariableName = VAR.ButtonTeachSetPoint21.ToString();


                // The two heading labels are bound per output as well. Their designer text
                // ("#SwitchingSignalN#", "#SwitchingConfiguration#") is only the initial content.
                lblCSwitchingSignal.VariableName = VAR.LabelSwitchingSignal1.ToString();
                lblCSwitchingConfiguration.VariableName = VAR.LabelSwitchingConfiguration1.ToString();
                // Polarity follows the same pattern: caption, combo box, graphic and indicator all
                // use VarPolarity1.
                lblCPolarity.VariableName = VAR.VarPolarity1.ToString();
                // The combo box is a DropDownList with ShowEnumItems set to ValidItems, so it
                // offers only listed items, and nothing can be typed in.
                cmbPolarity.VariableName = VAR.VarPolarity1.ToString();
                ctrlSwitchModeDisplay.PolarityVariable = VAR.VarPolarity1.ToString();
                ctrlVSPolarity.VariableName = VAR.VarPolarity1.ToString();

                // The offset controls bind VarSetPointOffset1. txtSetpointOffset is the wider
                // 180-pixel box that DoOnUpdate also reformats.
                lblCSetpointOffset.VariableName = VAR.VarSetPointOffset1.ToString();
                lblCUnitSetPointOffset.VariableName = VAR.VarSetPointOffset1.ToString();
                lblCUnitSetPointOffset.LabelType = EnumBaseLabelType.Unit;
                txtSetpointOffset.VariableName = VAR.VarSetPointOffset1.ToString();
                ctrlSwitchModeDisplay.SetPointOffsetVariable = VAR.VarSetPointOffset1.ToString();
                // This indicator sits left of the offset box and shows its label text as a
                // tooltip, as all five indicators do through LabelUsage.
                ctrlVSSetpointOffset.VariableName = VAR.VarSetPointOffset1.ToString();
            } else {
                //Set variablename on minimum part of captions
                lblCSwitchMode.VariableName = VAR.VarSwitchMode2.ToString();
                // This branch mirrors the output 1 branch line for line, using the names ending in
                // 2. A binding added to one branch must also be added to the other, or that
                // output's page will lack it.
                ctrlSwitchMode.VariableName = VAR.VarSwitchMode2.ToString();
                ctrlSwitchModeDisplay.SwitchModeVariable = VAR.VarSwitchMode2.ToString();
                ctrlVSSwitchMode.VariableName = VAR.VarSwitchMode2.ToString();

                // Setpoint 1 of output 2 uses VarSetPoint12 for caption, unit label, edit box,
                // graphic and indicator alike.
                lblCSetPoint1.VariableName = VAR.VarSetPoint12.ToString();
                lblCUnitSetPoint1.VariableName = VAR.VarSetPoint12.ToString();
                lblCUnitSetPoint1.LabelType = EnumBaseLabelType.Unit;
                txtSetPoint1.VariableName = VAR.VarSetPoint12.ToString();
                ctrlSwitchModeDisplay.SetPoint1Variable = VAR.VarSetPoint12.ToString();
                ctrlVSSetPoint1.VariableName = VAR.VarSetPoint12.ToString();

                // Setpoint 2 of output 2 uses VarSetPoint22 across the same five controls.
                lblCSetPoint2.VariableName = VAR.VarSetPoint22.ToString();
                lblCUnitSetPoint2.VariableName = VAR.VarSetPoint22.ToString();
                lblCUnitSetPoint2.LabelType = EnumBaseLabelType.Unit;
                txtSetPoint2.VariableName = VAR.VarSetPoint22.ToString();
                ctrlSwitchModeDisplay.SetPoint2Variable = VAR.VarSetPoint22.ToString();
                ctrlVSSetPoint2.VariableName = VAR.VarSetPoint22.ToString();

                // Output 2 has its own teach button variables, ButtonTeachSetPoint12 and
                // ButtonTeachSetPoint22, so a teach press acts on the output shown.
                btTeachSetPoint1.VariableName = VAR.ButtonTeachSetPoint12.ToString();
                btTeachSetPoint2.VariableName = VAR.ButtonTeachSetPoint22.ToString();


                // The headings switch to the output 2 label variables in step with the values
                // below them.
                lblCSwitchingSignal.VariableName = VAR.LabelSwitchingSignal2.ToString();
                lblCSwitchingConfiguration.VariableName = VAR.LabelSwitchingConfiguration2.ToString();
                lblCPolarity.VariableName = VAR.VarPolarity2.ToString();
                // cmbPolarity and the graphic both read VarPolarity2, so the graphic's drawing
                // matches the chosen polarity entry.
                cmbPolarity.VariableName = VAR.VarPolarity2.ToString();
                ctrlSwitchModeDisplay.PolarityVariable = VAR.VarPolarity2.ToString();
                ctrlVSPolarity.VariableName = VAR.VarPolarity2.ToString();

                // Offset controls for output 2 bind VarSetPointOffset2, including the graphic's
                // SetPointOffsetVariable.
                lblCSetpointOffset.VariableName = VAR.VarSetPointOffset2.ToString();
                lblCUnitSetPointOffset.VariableName = VAR.VarSetPointOffset2.ToString();
                lblCUnitSetPointOffset.LabelType = EnumBaseLabelType.Unit;
                txtSetpointOffset.VariableName = VAR.VarSetPointOffset2.ToString();
                ctrlSwitchModeDisplay.SetPointOffsetVariable = VAR.VarSetPointOffset2.ToString();
                // This is the last per-output binding. After the constructor, the controls read
                // and write their variables without further calls from this class.
                ctrlVSSetpointOffset.VariableName = VAR.VarSetPointOffset2.ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.dispose
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only a managed disposal releases the container; base.Dispose runs in both cases.
            if (disposing) {
                // Without this check a managed disposal would throw on the null container, since
                // nothing shown here creates it.
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            // Runs on both the managed and finalizer paths, and after the container, so the base
            // class's own cleanup always takes place.
            base.Dispose(disposing);
        }

		#region Designer
        /// <summary>
        /// Designer layout. Tab order runs setpoint 1, setpoint 2, switch mode, polarity, offset (0
        /// to 4); the teach buttons and the graphic have TabStop off. The "0.0" LabelFormat given
        /// to the three edit boxes here is what DoOnUpdate later replaces.
        /// </summary>
        private void InitializeComponent() {
            this.lblDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitSetPoint1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSetPoint1 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCSetPoint1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.cmbPolarity = new SELBERO.BaseUI.GenericControl.BaseComboBox();
            this.lblCPolarity = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitSetPoint2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSetPoint2 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCSetPoint2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchingSignal = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchingConfiguration = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSetpointOffset = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCUnitSetPointOffset = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSetpointOffset = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCSwitchMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.btTeachSetPoint1 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btTeachSetPoint2 = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.ctrlVSSetpointOffset = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSPolarity = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSSetPoint2 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSSetPoint1 = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlVSSwitchMode = new SELBERO.PF.BaseUi.UI.Controls.ctrlDeviceValueState();
            this.ctrlSwitchMode = new SELBERO.BaseUI.GenericControl.ctrlSelectionComboBox();
            this.ctrlSwitchModeDisplay = new SELBERO.PF.OqtOmt.UI.Controls.ctrlSwitchModeMeasurement();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Size = new System.Drawing.Size(801, 36);
            // 
            // lblDistance
            // 
            this.lblDistance.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.lblDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistance.LabelFormat = "";
            this.lblDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Value;
            this.lblDistance.Location = new System.Drawing.Point(145, 119);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(66, 22);
            this.lblDistance.TabIndex = 86;
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCDistance
            // 
            this.lblCDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDistance.LabelFormat = "";
            this.lblCDistance.Location = new System.Drawing.Point(35, 119);
            this.lblCDistance.Name = "lblCDistance";
            this.lblCDistance.Size = new System.Drawing.Size(115, 18);
            this.lblCDistance.TabIndex = 87;
            this.lblCDistance.Text = "#Distance#";
            this.lblCDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitDistance
            // 
            this.lblCUnitDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitDistance.LabelFormat = "";
            this.lblCUnitDistance.Location = new System.Drawing.Point(217, 119);
            this.lblCUnitDistance.Name = "lblCUnitDistance";
            this.lblCUnitDistance.Size = new System.Drawing.Size(70, 18);
            this.lblCUnitDistance.TabIndex = 88;
            this.lblCUnitDistance.Text = "#mm#";
            this.lblCUnitDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitSetPoint1
            // 
            this.lblCUnitSetPoint1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitSetPoint1.LabelFormat = "";
            this.lblCUnitSetPoint1.Location = new System.Drawing.Point(217, 158);
            this.lblCUnitSetPoint1.Name = "lblCUnitSetPoint1";
            this.lblCUnitSetPoint1.Size = new System.Drawing.Size(70, 18);
            this.lblCUnitSetPoint1.TabIndex = 91;
            this.lblCUnitSetPoint1.Text = "#mm#";
            this.lblCUnitSetPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitSetPoint1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // txtSetPoint1
            // 
            this.txtSetPoint1.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetPoint1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetPoint1.LabelFormat = "0.0";
            this.txtSetPoint1.Location = new System.Drawing.Point(145, 158);
            this.txtSetPoint1.MaxLength = 6;
            this.txtSetPoint1.Name = "txtSetPoint1";
            this.txtSetPoint1.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.txtSetPoint1.Size = new System.Drawing.Size(66, 22);
            this.txtSetPoint1.TabIndex = 0;
            // 
            // lblCSetPoint1
            // 
            this.lblCSetPoint1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSetPoint1.LabelFormat = "";
            this.lblCSetPoint1.Location = new System.Drawing.Point(35, 158);
            this.lblCSetPoint1.Name = "lblCSetPoint1";
            this.lblCSetPoint1.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.lblCSetPoint1.Size = new System.Drawing.Size(116, 22);
            this.lblCSetPoint1.TabIndex = 90;
            this.lblCSetPoint1.Text = "#SetPoint1#";
            this.lblCSetPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCSetPoint1.UseHandling = true;
            this.lblCSetPoint1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // cmbPolarity
            // 
            this.cmbPolarity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolarity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPolarity.Location = new System.Drawing.Point(39, 387);
            this.cmbPolarity.Name = "cmbPolarity";
            this.cmbPolarity.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.cmbPolarity.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.cmbPolarity.Size = new System.Drawing.Size(202, 24);
            this.cmbPolarity.TabIndex = 3;
            // 
            // lblCPolarity
            // 
            this.lblCPolarity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCPolarity.LabelFormat = "";
            this.lblCPolarity.Location = new System.Drawing.Point(36, 358);
            this.lblCPolarity.Name = "lblCPolarity";
            this.lblCPolarity.Size = new System.Drawing.Size(116, 22);
            this.lblCPolarity.TabIndex = 93;
            this.lblCPolarity.Text = "#Polarity#";
            this.lblCPolarity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCPolarity.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitSetPoint2
            // 
            this.lblCUnitSetPoint2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitSetPoint2.LabelFormat = "";
            this.lblCUnitSetPoint2.Location = new System.Drawing.Point(217, 197);
            this.lblCUnitSetPoint2.Name = "lblCUnitSetPoint2";
            this.lblCUnitSetPoint2.Size = new System.Drawing.Size(70, 18);
            this.lblCUnitSetPoint2.TabIndex = 96;
            this.lblCUnitSetPoint2.Text = "#mm#";
            this.lblCUnitSetPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitSetPoint2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // txtSetPoint2
            // 
            this.txtSetPoint2.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetPoint2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetPoint2.LabelFormat = "0.0";
            this.txtSetPoint2.Location = new System.Drawing.Point(145, 197);
            this.txtSetPoint2.MaxLength = 6;
            this.txtSetPoint2.Name = "txtSetPoint2";
            this.txtSetPoint2.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.txtSetPoint2.Size = new System.Drawing.Size(66, 22);
            this.txtSetPoint2.TabIndex = 1;
            // 
            // lblCSetPoint2
            // 
            this.lblCSetPoint2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSetPoint2.LabelFormat = "";
            this.lblCSetPoint2.Location = new System.Drawing.Point(35, 197);
            this.lblCSetPoint2.Name = "lblCSetPoint2";
            this.lblCSetPoint2.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.lblCSetPoint2.Size = new System.Drawing.Size(116, 22);
            this.lblCSetPoint2.TabIndex = 95;
            this.lblCSetPoint2.Text = "#SetPoint2#";
            this.lblCSetPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCSetPoint2.UseHandling = true;
            this.lblCSetPoint2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSwitchingSignal
            // 
            this.lblCSwitchingSignal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchingSignal.LabelFormat = "";
            this.lblCSwitchingSignal.Location = new System.Drawing.Point(36, 267);
            this.lblCSwitchingSignal.Name = "lblCSwitchingSignal";
            this.lblCSwitchingSignal.Size = new System.Drawing.Size(255, 22);
            this.lblCSwitchingSignal.TabIndex = 97;
            this.lblCSwitchingSignal.Text = "#SwitchingSignalN#";
            this.lblCSwitchingSignal.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSwitchingSignal.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSwitchingConfiguration
            // 
            this.lblCSwitchingConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchingConfiguration.LabelFormat = "";
            this.lblCSwitchingConfiguration.Location = new System.Drawing.Point(12, 329);
            this.lblCSwitchingConfiguration.Name = "lblCSwitchingConfiguration";
            this.lblCSwitchingConfiguration.Size = new System.Drawing.Size(483, 28);
            this.lblCSwitchingConfiguration.TabIndex = 98;
            this.lblCSwitchingConfiguration.Text = "#SwitchingConfiguration#";
            this.lblCSwitchingConfiguration.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSwitchingConfiguration.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCSetpointOffset
            // 
            this.lblCSetpointOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSetpointOffset.LabelFormat = "";
            this.lblCSetpointOffset.Location = new System.Drawing.Point(319, 358);
            this.lblCSetpointOffset.Name = "lblCSetpointOffset";
            this.lblCSetpointOffset.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.lblCSetpointOffset.Size = new System.Drawing.Size(161, 22);
            this.lblCSetpointOffset.TabIndex = 99;
            this.lblCSetpointOffset.Text = "#SetpointOffset#";
            this.lblCSetpointOffset.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCSetpointOffset.UseHandling = true;
            this.lblCSetpointOffset.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // lblCUnitSetPointOffset
            // 
            this.lblCUnitSetPointOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCUnitSetPointOffset.LabelFormat = "";
            this.lblCUnitSetPointOffset.Location = new System.Drawing.Point(508, 387);
            this.lblCUnitSetPointOffset.Name = "lblCUnitSetPointOffset";
            this.lblCUnitSetPointOffset.Size = new System.Drawing.Size(70, 18);
            this.lblCUnitSetPointOffset.TabIndex = 101;
            this.lblCUnitSetPointOffset.Text = "#mm#";
            this.lblCUnitSetPointOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCUnitSetPointOffset.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // txtSetpointOffset
            // 
            this.txtSetpointOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtSetpointOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSetpointOffset.LabelFormat = "0.0";
            this.txtSetpointOffset.Location = new System.Drawing.Point(319, 387);
            this.txtSetpointOffset.MaxLength = 6;
            this.txtSetpointOffset.Name = "txtSetpointOffset";
            this.txtSetpointOffset.ReadonlyHandlingMode = SELBERO.BaseUI.enumReadonlyHandlingMode.Disabled;
            this.txtSetpointOffset.Size = new System.Drawing.Size(180, 22);
            this.txtSetpointOffset.TabIndex = 4;
            // 
            // lblCSwitchMode
            // 
            this.lblCSwitchMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchMode.LabelFormat = "";
            this.lblCSwitchMode.Location = new System.Drawing.Point(363, 39);
            this.lblCSwitchMode.Name = "lblCSwitchMode";
            this.lblCSwitchMode.Size = new System.Drawing.Size(248, 22);
            this.lblCSwitchMode.TabIndex = 103;
            this.lblCSwitchMode.Text = "#SwitchMode#";
            this.lblCSwitchMode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblCSwitchMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AutoWrite;
            // 
            // btTeachSetPoint1
            // 
            this.btTeachSetPoint1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTeachSetPoint1.Location = new System.Drawing.Point(709, 165);
            this.btTeachSetPoint1.Name = "btTeachSetPoint1";
            this.btTeachSetPoint1.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTeachSetPoint1.Size = new System.Drawing.Size(81, 22);
            this.btTeachSetPoint1.TabIndex = 133;
            this.btTeachSetPoint1.TabStop = false;
            this.btTeachSetPoint1.Text = "#Teach#";
            this.btTeachSetPoint1.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // btTeachSetPoint2
            // 
            this.btTeachSetPoint2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btTeachSetPoint2.Location = new System.Drawing.Point(709, 204);
            this.btTeachSetPoint2.Name = "btTeachSetPoint2";
            this.btTeachSetPoint2.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btTeachSetPoint2.Size = new System.Drawing.Size(81, 22);
            this.btTeachSetPoint2.TabIndex = 134;
            this.btTeachSetPoint2.TabStop = false;
            this.btTeachSetPoint2.Text = "#Teach#";
            this.btTeachSetPoint2.ValueColor = System.Drawing.SystemColors.Control;
            // 
            // ctrlVSSetpointOffset
            // 
            this.ctrlVSSetpointOffset.AutoWrite = true;
            this.ctrlVSSetpointOffset.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSSetpointOffset.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSSetpointOffset.Location = new System.Drawing.Point(289, 387);
            this.ctrlVSSetpointOffset.Name = "ctrlVSSetpointOffset";
            this.ctrlVSSetpointOffset.ShowBorder = false;
            this.ctrlVSSetpointOffset.ShowStatus = false;
            this.ctrlVSSetpointOffset.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSSetpointOffset.TabIndex = 139;
            this.ctrlVSSetpointOffset.UseValidity = true;
            // 
            // ctrlVSPolarity
            // 
            this.ctrlVSPolarity.AutoWrite = true;
            this.ctrlVSPolarity.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSPolarity.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSPolarity.Location = new System.Drawing.Point(6, 387);
            this.ctrlVSPolarity.Name = "ctrlVSPolarity";
            this.ctrlVSPolarity.ShowBorder = false;
            this.ctrlVSPolarity.ShowStatus = false;
            this.ctrlVSPolarity.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSPolarity.TabIndex = 138;
            this.ctrlVSPolarity.UseValidity = true;
            // 
            // ctrlVSSetPoint2
            // 
            this.ctrlVSSetPoint2.AutoWrite = true;
            this.ctrlVSSetPoint2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSSetPoint2.Location = new System.Drawing.Point(5, 197);
            this.ctrlVSSetPoint2.Name = "ctrlVSSetPoint2";
            this.ctrlVSSetPoint2.ShowBorder = false;
            this.ctrlVSSetPoint2.ShowStatus = false;
            this.ctrlVSSetPoint2.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSSetPoint2.TabIndex = 137;
            this.ctrlVSSetPoint2.UseValidity = true;
            // 
            // ctrlVSSetPoint1
            // 
            this.ctrlVSSetPoint1.AutoWrite = true;
            this.ctrlVSSetPoint1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSSetPoint1.Location = new System.Drawing.Point(5, 158);
            this.ctrlVSSetPoint1.Name = "ctrlVSSetPoint1";
            this.ctrlVSSetPoint1.ShowBorder = false;
            this.ctrlVSSetPoint1.ShowStatus = false;
            this.ctrlVSSetPoint1.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSSetPoint1.TabIndex = 136;
            this.ctrlVSSetPoint1.UseValidity = true;
            // 
            // ctrlVSSwitchMode
            // 
            this.ctrlVSSwitchMode.AutoWrite = true;
            this.ctrlVSSwitchMode.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.ctrlVSSwitchMode.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlVSSwitchMode.Location = new System.Drawing.Point(292, 70);
            this.ctrlVSSwitchMode.Name = "ctrlVSSwitchMode";
            this.ctrlVSSwitchMode.ShowBorder = false;
            this.ctrlVSSwitchMode.ShowStatus = false;
            this.ctrlVSSwitchMode.Size = new System.Drawing.Size(24, 24);
            this.ctrlVSSwitchMode.TabIndex = 135;
            this.ctrlVSSwitchMode.UseValidity = true;
            // 
            // ctrlSwitchMode
            // 
            this.ctrlSwitchMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlSwitchMode.Location = new System.Drawing.Point(363, 68);
            this.ctrlSwitchMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlSwitchMode.Name = "ctrlSwitchMode";
            this.ctrlSwitchMode.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.ctrlSwitchMode.ShowEnumItems = SELBERO.BaseUI.GenericControl.enumSDKShowEnumItems.ValidItems;
            this.ctrlSwitchMode.Size = new System.Drawing.Size(248, 30);
            this.ctrlSwitchMode.TabIndex = 2;
            // 
            // ctrlSwitchModeDisplay
            // 
            this.ctrlSwitchModeDisplay.AccessType = SDKTYPELIBLib.enumSDKAccessType.enumSDKRead;
            this.ctrlSwitchModeDisplay.AutoWrite = true;
            this.ctrlSwitchModeDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlSwitchModeDisplay.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.Tooltip;
            this.ctrlSwitchModeDisplay.Location = new System.Drawing.Point(268, 110);
            this.ctrlSwitchModeDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlSwitchModeDisplay.Name = "ctrlSwitchModeDisplay";
            this.ctrlSwitchModeDisplay.ShowStatus = false;
            this.ctrlSwitchModeDisplay.Size = new System.Drawing.Size(435, 189);
            this.ctrlSwitchModeDisplay.TabIndex = 102;
            this.ctrlSwitchModeDisplay.TabStop = false;
            this.ctrlSwitchModeDisplay.UseValidity = true;
            // 
            // ctrlDisplayParameterSwitchingSignal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlVSSetpointOffset);
            this.Controls.Add(this.ctrlVSPolarity);
            this.Controls.Add(this.ctrlVSSetPoint2);
            this.Controls.Add(this.ctrlVSSetPoint1);
            this.Controls.Add(this.ctrlVSSwitchMode);
            this.Controls.Add(this.btTeachSetPoint2);
            this.Controls.Add(this.btTeachSetPoint1);
            this.Controls.Add(this.ctrlSwitchMode);
            this.Controls.Add(this.lblCSwitchMode);
            this.Controls.Add(this.ctrlSwitchModeDisplay);
            this.Controls.Add(this.lblCUnitSetPointOffset);
            this.Controls.Add(this.txtSetpointOffset);
            this.Controls.Add(this.lblCSetpointOffset);
            this.Controls.Add(this.lblCSwitchingConfiguration);
            this.Controls.Add(this.lblCSwitchingSignal);
            this.Controls.Add(this.lblCUnitSetPoint2);
            this.Controls.Add(this.txtSetPoint2);
            this.Controls.Add(this.lblCSetPoint2);
            this.Controls.Add(this.lblCPolarity);
            this.Controls.Add(this.cmbPolarity);
            this.Controls.Add(this.lblCUnitSetPoint1);
            this.Controls.Add(this.txtSetPoint1);
            this.Controls.Add(this.lblCSetPoint1);
            this.Controls.Add(this.lblCUnitDistance);
            this.Controls.Add(this.lblDistance);
            this.Controls.Add(this.lblCDistance);
            this.Name = "ctrlDisplayParameterSwitchingSignal";
            this.ShowHeadline = true;
            this.Size = new System.Drawing.Size(801, 428);
            this.Controls.SetChildIndex(this.panelTop, 0);
            this.Controls.SetChildIndex(this.lblCDistance, 0);
            this.Controls.SetChildIndex(this.lblDistance, 0);
            this.Controls.SetChildIndex(this.lblCUnitDistance, 0);
            this.Controls.SetChildIndex(this.lblCSetPoint1, 0);
            this.Controls.SetChildIndex(this.txtSetPoint1, 0);
            this.Controls.SetChildIndex(this.lblCUnitSetPoint1, 0);
            this.Controls.SetChildIndex(this.cmbPolarity, 0);
            this.Controls.SetChildIndex(this.lblCPolarity, 0);
            this.Controls.SetChildIndex(this.lblCSetPoint2, 0);
            this.Controls.SetChildIndex(this.txtSetPoint2, 0);
            this.Controls.SetChildIndex(this.lblCUnitSetPoint2, 0);
            this.Controls.SetChildIndex(this.lblCSwitchingSignal, 0);
            this.Controls.SetChildIndex(this.lblCSwitchingConfiguration, 0);
            this.Controls.SetChildIndex(this.lblCSetpointOffset, 0);
            this.Controls.SetChildIndex(this.txtSetpointOffset, 0);
            this.Controls.SetChildIndex(this.lblCUnitSetPointOffset, 0);
            this.Controls.SetChildIndex(this.ctrlSwitchModeDisplay, 0);
            this.Controls.SetChildIndex(this.lblCSwitchMode, 0);
            this.Controls.SetChildIndex(this.ctrlSwitchMode, 0);
            this.Controls.SetChildIndex(this.btTeachSetPoint1, 0);
            this.Controls.SetChildIndex(this.btTeachSetPoint2, 0);
            this.Controls.SetChildIndex(this.ctrlVSSwitchMode, 0);
            this.Controls.SetChildIndex(this.ctrlVSSetPoint1, 0);
            this.Controls.SetChildIndex(this.ctrlVSSetPoint2, 0);
            this.Controls.SetChildIndex(this.ctrlVSPolarity, 0);
            this.Controls.SetChildIndex(this.ctrlVSSetpointOffset, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region IXPObserverCallback メンバ
        /// <summary>
        /// Registers an observer for the resolution factor
        /// </summary>
        protected override void OnInitialised() {
			// After base initialisation, registers one read observer on the resolution factor,
			// limited to value changes and keyed by a fresh id so the callback can tell it apart.
			base.OnInitialised ();
            //Resolution factor
            this.m_ResFactorId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
            //register
            this.ComponentManager.AddComponent(
                this.m_ResFactorId.ToString(),
                new CWGenericSDKModule.CWSingleObserver(
                    SDKTYPELIBLib.enumSDKAccessType.enumSDKRead,
                    SELBERO.PF.OqtOmt.Dtm.VAR.VarResolutionFactor.ToString(),
                    this,
                    this.m_ResFactorId,
                    new SDKTYPELIBLib.enumSDKStdAttributeObserver[] { 
					    SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKOBSERVER_VALUE							
				    }));
        }


        /// <summary>
        /// On Variable Updated Event
        /// </summary>
        /// <param name="iVariable">variable ID</param>
        /// <param name="enObserver">Observer type</param>
        /// <param name="newValue">New value</param>
        /// <remarks>Called from DTMFramework</remarks>
        void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue) {
            // Updates can still arrive after the page is gone; touching controls then would fail,
            // so they are dropped.
            if (this.IsDisposed) return; //破棄済みならなにもせずリターン

            //UI thread を使用してイベントを処理する
            if (this.InvokeRequired) {
                //Invokeを使用してイベントを処理する
                DoOnUpdateDelegate d = new DoOnUpdateDelegate(DoOnUpdate);
                // BeginInvoke queues the call on the UI thread and returns at once, so the
                // framework thread never waits on the UI; the update is applied later, in queue
                // order.
                this.BeginInvoke(d, new object[] { iVariable, enObserver, newValue });
                // Returning here keeps the framework thread from also calling DoOnUpdate. That
                // call would touch the edit boxes off the UI thread and apply the update twice.
                return;
            } else {
                // Already on the UI thread, so the update is applied directly and synchronously.
                this.DoOnUpdate(iVariable, enObserver, newValue);
            }
        }
        /// <summary>
        /// Signature matches DoOnUpdate so it can be passed to BeginInvoke with the three arguments
        /// boxed in an object array.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);


        /// <summary>
        /// Runs on the UI thread. Updates for other ids are ignored, and newValue must be a boxed
        /// int for the cast to succeed.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue) {
            // This class registers only one observer. The id check still keeps any other id from
            // reaching the int cast and the format change.
            if (iVariable == this.m_ResFactorId) {
                //レゾリューション エリギング ファクターが異なっていたら
                if ((int)newValue != this.m_ResFactor) {
                    // The value is copied into a local because the loop below divides it down,
                    // while m_ResFactor keeps the undivided factor.
                    int FacInt = (int)newValue;
                    // Stored before the format is rebuilt, so a later update carrying the same
                    // factor is stopped by the comparison above and changes nothing.
                    this.m_ResFactor = FacInt;

                    // Rebuilt from "0.0" each time, so a smaller factor shortens the format
                    // instead of adding zeros to the previous one.
                    this.m_FormatStr = "0.0"; ;
                    //フォーマット文字列に0を追加していく
                    for (; FacInt > 10; FacInt = FacInt / 10) {
                        // Each pass adds one zero and divides by ten. For 1000 the loop runs on
                        // 1000 and 100, giving "0.000". For 10 or less it never runs and the
                        // format stays "0.0". A factor that is not a power of ten is cut down, so
                        // 50 passes once (50, then 5) and gives "0.00". The divisor is a constant,
                        // so a factor of zero cannot divide by zero.
                        this.m_FormatStr = this.m_FormatStr + "0";
                    }
                    //セットポイントにフォーマットをセット　（0.0）
                    this.txtSetPoint1.LabelFormat = this.m_FormatStr;
                    // All three boxes receive the one format string, so both setpoints and the
                    // offset always show the same number of decimal places.
                    this.txtSetPoint2.LabelFormat = this.m_FormatStr;
                    // Only the three edit boxes are reformatted. lblDistance, whose designer
                    // LabelFormat is empty, keeps its format whatever factor arrives.
                    this.txtSetpointOffset.LabelFormat = this.m_FormatStr;
                }
            }
        }
        #endregion

    }
}
