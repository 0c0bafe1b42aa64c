/*
 * Diagnosis display that shows an input and an output process-data bit view, each bound by
 * variable name and labelled for measurement value, unused bits and two signal bits. Clicking bit
 * 6 or 7 in the output view flips bit 1 or bit 0 of its single byte. The new byte is then shown in
 * the view and written through WriteVariable as a string.
 */
using System;
using System.Windows.Forms;
using SELBERO.DTM.General;
using SELBERO.PF.OqtOmt.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class ctrlDisplayDiagnosisProcessDataOqt : SELBERO.PF.BaseUi.UI.Display.ctrlBaseDisplayControl
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ctrlDisplayDiagnosisProcessDataOqt()
            : base(VAR.MenuDiagnosisProcessData.ToString(), false, true, VAR.LabelProcessDataInput.ToString())
        {
            // Creates the child controls; the name assignments below would hit null fields if they
            // ran first.
            InitializeComponent();

            this.lblCProcessDataOutput.VariableName = VAR.LabelDiagnosisProcessDataOutput.ToString();

            this.ctrlProcessDataInput.NumberRangeVariableName = VAR.LabelMeasurementValue.ToString();
            this.ctrlProcessDataInput.NotUsedVariableName = VAR.LabelNotUsed.ToString();
            this.ctrlProcessDataInput.Value1VariableName = VAR.LabelSwitchSignal1.ToString();
            this.ctrlProcessDataInput.Value2VariableName = VAR.LabelSwitchSignal2.ToString();
            this.ctrlProcessDataInput.VariableName = VAR.VarProcessDataInput.ToString();

            this.ctrlProcessDataOutput.NumberRangeVariableName = VAR.LabelMeasurementValue.ToString();
            this.ctrlProcessDataOutput.NotUsedVariableName = VAR.LabelNotUsed.ToString();
            this.ctrlProcessDataOutput.Value1VariableName = VAR.LabelEmitterOff.ToString();
            this.ctrlProcessDataOutput.Value2VariableName = VAR.LabelHoldMode.ToString();
            this.ctrlProcessDataOutput.VariableName = VAR.VarProcessDataOutput.ToString();

            this.ctrlProcessDataOutput.BitClicked += new EventHandler<SELBERO.DTM.General.BaseEventArgs<int>>(ctrlProcessDataOutput_BitClicked);
            // Uses the designed size (760 x 402) as the scroll minimum, so scrollbars appear once
            // the control is made smaller than that.
            this.AutoScrollMinSize = this.Size;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Diese Methode wird aufgerufen wenn ein Feld der PDO ausgewählt wird.
        /// Bei Bit 6 oder 7 wird Bit 1 bzw. Bit 0 umgeschaltet und geschrieben.
        /// </summary>
        private void ctrlProcessDataOutput_BitClicked(object sender, SELBERO.DTM.General.BaseEventArgs<int> e)
        {
            // Only a one-byte value is handled; a null value or any other length makes the click
            // do nothing.
            if ((this.ctrlProcessDataOutput.Value != null) && (this.ctrlProcessDataOutput.Value.Length == 1))
            {
                if ((e.Value == 6) || (e.Value == 7))
                {
                    byte written = this.ctrlProcessDataOutput.Value[0];

                    // Maps the clicked field to the bit to flip: 7 gives bit 0, 6 gives bit 1.
                    byte toToogle = (byte)((e.Value == 7) ? 0 : 1);

                    byte toToogleValue = ToolFunctions.GetBit(written, toToogle);

                    // Inverts the bit read: 1 becomes 0, and anything else becomes 1.
                    if (toToogleValue == 1) { toToogleValue = 0; }
                    else { toToogleValue = 1; };

                    ToolFunctions.PutBit(ref written, toToogle, toToogleValue);

                    byte[] values = new byte[] { written };
                    // Updates the view first, so it already shows the new byte when the write is
                    // sent.
                    this.ctrlProcessDataOutput.Value = values;
                    this.WriteVariable(enumSDKAccessType.enumSDKRead, this.DisplayName, this.ctrlProcessDataOutput.VariableName, ToolFunctions.ConvertByteArrayToString(values));

                }
            }
        }

        #endregion

    }
}
