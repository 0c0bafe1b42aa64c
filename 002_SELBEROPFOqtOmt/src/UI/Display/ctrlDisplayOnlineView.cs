/*
 * The always visible online values under the pages: the distance, the states of the two switching
 * signals as lamps and the signal quality.
 */
using System.Drawing;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayOnlineView : ctrlBaseDisplayControl
	{
		public ctrlDisplayOnlineView()
			: base("", false, false)
		{
			Size = new Size(664, 44);
			BackColor = Color.White;
			int x = 8;
			Add(Label(VAR.VarDistance, EnumBaseLabelType.Label, true), ref x, 70);
			Add(Label(VAR.VarDistanceText, EnumBaseLabelType.Value, false), ref x, 70);
			Add(Label(VAR.VarDistance, EnumBaseLabelType.Unit, false), ref x, 40);
			foreach (VAR ssc in new[] { VAR.VarSSC1, VAR.VarSSC2 })
			{
				ctrlLED lamp = new ctrlLED { VariableName = ssc.ToString(), Location = new Point(x, 13), BackColor = Color.Transparent };
				Controls.Add(lamp);
				x += 24;
				Add(Label(ssc, EnumBaseLabelType.Label, true), ref x, 120);
			}
			Add(Label(VAR.VarSignalQualitySmall, EnumBaseLabelType.Label, true), ref x, 60);
			Add(Label(VAR.VarSignalQualitySmall, EnumBaseLabelType.Value, false), ref x, 50);
		}

		private static BaseLabel Label(VAR variable, EnumBaseLabelType type, bool caption)
		{
			BaseLabel label = new BaseLabel { VariableName = variable.ToString(), LabelType = type, UseValidity = false, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			label.Font = new Font("Arial", 9.75F, caption ? FontStyle.Bold : FontStyle.Regular);
			if (type == EnumBaseLabelType.Value)
			{
				label.BackColor = UiConsts.CCOLOR_READONLY;
				label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			}
			return label;
		}

		private void Add(BaseLabel label, ref int x, int width)
		{
			label.Location = new Point(x, 11);
			label.Size = new Size(width, 22);
			Controls.Add(label);
			x += width + 6;
		}
	}
}
