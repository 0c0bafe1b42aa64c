/*
 * The extended functions page: reset the DTM's values to their defaults, export and import the
 * device data (the business object asks the frame for the file), and compare the DTM's parameter
 * values with the device: one row per parameter with its DTM value and the state of the device's
 * value (same, differs = still to be written, read-only); a click on the state downloads the
 * DTM value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayExtendedFunctions : ctrlBaseDisplayExtendedFunctions
	{
		/// <summary>
		/// The parameters compared, under the headings of their groups (Menu/Label names).
		/// </summary>
		private static readonly VAR[] s_Parameters =
		{
			VAR.MenuSensorInformation, VAR.VarApplicationTag, VAR.VarUserTag,
			VAR.LabelSwitchingSignal1, VAR.VarSwitchMode1, VAR.VarSetPoint11, VAR.VarSetPoint21, VAR.VarPolarity1, VAR.VarSetPointOffset1,
			VAR.VarHysteresis1, VAR.VarDelayMode1, VAR.VarOnDelayTime1, VAR.VarOffDelayTime1,
			VAR.LabelSwitchingSignal2, VAR.VarSwitchMode2, VAR.VarSetPoint12, VAR.VarSetPoint22, VAR.VarPolarity2, VAR.VarSetPointOffset2,
			VAR.VarHysteresis2, VAR.VarDelayMode2, VAR.VarOnDelayTime2, VAR.VarOffDelayTime2,
			VAR.MenuSensorConfiguration, VAR.VarSignalFilterAveraging, VAR.VarSignalFilterAveragingOQT, VAR.VarIQType, VAR.VarOutputFunction, VAR.VarInputFunction,
			VAR.VarEmitterControl, VAR.VarEvaluationHoldControl, VAR.VarEventMearsurementInvalid, VAR.VarEventEmitterOff,
			VAR.VarLocalParameterization, VAR.VarParameterAccess
		};

		private readonly Panel panelCompare = new Panel { Location = new Point(12, 92), Size = new Size(560, 60), AutoSize = true, Visible = false };

		public ctrlDisplayExtendedFunctions()
			: base(VAR.MenuExtendedFunctions.ToString(), "")
		{
			Size = new Size(600, 92);
			int x = 12;
			foreach (VAR button in new[] { VAR.ButtonDefault, VAR.ButtonSaveData, VAR.ButtonLoadData, VAR.ButtonCompareData })
			{
				BaseButton bt = new BaseButton { Name = "bt" + button, VariableName = button.ToString(), Location = new Point(x, 48), Size = new Size(130, 28), UseVisualStyleBackColor = true };
				if (button == VAR.ButtonCompareData)
				{
					// the business object has no compare action (read-only): the page compares
					bt.OnlyLabelObserver = true;
					bt.Click += delegate { panelCompare.Visible = !panelCompare.Visible; };
				}
				Controls.Add(bt);
				x += 138;
			}

			panelCompare.Controls.Add(Caption(VAR.LabelDTMValue, 200, 0));
			panelCompare.Controls.Add(Caption(VAR.LabelDeviceValue, 400, 0));
			int y = 26;
			foreach (VAR parameter in s_Parameters)
			{
				if (!parameter.ToString().StartsWith("Var"))
				{
					panelCompare.Controls.Add(Caption(parameter, 0, y + 4));
					y += 30;
					continue;
				}
				BaseLabel caption = new BaseLabel { VariableName = parameter.ToString(), Location = new Point(0, y), Size = new Size(195, 22), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
				BaseLabel value = new BaseLabel { VariableName = parameter.ToString(), LabelType = EnumBaseLabelType.ValueEnum, Location = new Point(200, y), Size = new Size(190, 22), TextAlign = ContentAlignment.MiddleLeft, BackColor = UiConsts.CCOLOR_READONLY, BorderStyle = BorderStyle.FixedSingle, AutoEllipsis = true };
				ctrlDeviceValueState state = new ctrlDeviceValueState { VariableName = parameter.ToString(), WriteVariableName = VAR.VarWriteValue.ToString(), AutoWrite = true, Location = new Point(400, y - 1), BackColor = Color.Transparent };
				panelCompare.Controls.AddRange(new Control[] { caption, value, state });
				y += 26;
			}
			Controls.Add(panelCompare);
			AutoScrollMinSize = new Size(600, 92 + y);
			ShowHeadline = true;
		}

		private static BaseLabel Caption(VAR label, int x, int y)
		{
			return new BaseLabel { VariableName = label.ToString(), Location = new Point(x, y), Size = new Size(190, 22), Font = new Font("Arial", 9.75F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
		}
	}
}
