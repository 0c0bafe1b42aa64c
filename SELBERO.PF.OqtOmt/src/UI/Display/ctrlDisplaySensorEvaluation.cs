/*
 * Sets up the panel for the sensor evaluation settings. The designer code builds the layout first;
 * the constructor then gives each caption, input and state icon the name of the variable it
 * belongs to, so controls that share a name form one group. There are three groups: signal filter
 * averaging, its OQT counterpart, and the measurement offset.
 */
using System.Windows.Forms;

using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
  /// <summary>
  /// Display for the sensor evaluation settings.
  /// </summary>
  [System.Runtime.InteropServices.ComVisible(false)]
  public partial class ctrlDisplaySensorEvaluation : ctrlBaseDisplayControl
  {
    #region Member
    private System.ComponentModel.Container components = null;
    private BaseComboBox cmbSignalFilterAveraging;
    private BaseLabel lblCMeasurementOffset;
    private BaseTextBox txtMeasurementOffset;
    private BaseLabel lblCUnitMeasurementOffset;
    private ctrlDeviceValueState ctrlVSSignalFilterAveraging;
    private ctrlDeviceValueState ctrlVSMeasurementOffset;
    private ctrlDeviceValueState ctrlVSSignalFilterAveragingOQT;
    private BaseComboBox cmbSignalFilterAveragingOQT;
    private BaseLabel lblCSignalFilterAveraging;
    #endregion

    #region Constructor
    public ctrlDisplaySensorEvaluation() : base(VAR.MenuSensorEvaluation.ToString(), false)
    {
      // Must run before the assignments below, because the control fields are null until it
      // creates them.
      InitializeComponent();

      // All three state icons get the same write variable name, while each one's VariableName
      // below is different.
      ctrlVSSignalFilterAveraging.WriteVariableName = VAR.VarWriteValue.ToString();
      ctrlVSMeasurementOffset.WriteVariableName = VAR.VarWriteValue.ToString();
      ctrlVSSignalFilterAveragingOQT.WriteVariableName = VAR.VarWriteValue.ToString();

      lblCSignalFilterAveraging.VariableName = VAR.VarSignalFilterAveraging.ToString();
      cmbSignalFilterAveraging.VariableName = VAR.VarSignalFilterAveraging.ToString();
      ctrlVSSignalFilterAveraging.VariableName = VAR.VarSignalFilterAveraging.ToString();

      // The OQT combo box and its state icon are placed exactly over the non-OQT pair, at (36, 68)
      // and (6, 68), and only the non-OQT variable gets a caption label.
      cmbSignalFilterAveragingOQT.VariableName = VAR.VarSignalFilterAveragingOQT.ToString();
      ctrlVSSignalFilterAveragingOQT.VariableName = VAR.VarSignalFilterAveragingOQT.ToString();

      lblCMeasurementOffset.VariableName = VAR.VarMeasurementOffset.ToString();
      lblCUnitMeasurementOffset.VariableName = VAR.VarMeasurementOffset.ToString();
      lblCUnitMeasurementOffset.LabelType = EnumBaseLabelType.Unit;
      txtMeasurementOffset.VariableName = VAR.VarMeasurementOffset.ToString();
      // Adding the minus sign to the decimal characters lets a negative offset be typed; the
      // layout limits the text to 6 characters.
      txtMeasurementOffset.ValidCharacters = UiConsts.CVALIDDECCHARS + "-";
      ctrlVSMeasurementOffset.VariableName = VAR.VarMeasurementOffset.ToString();
    }
    #endregion
  }
}
