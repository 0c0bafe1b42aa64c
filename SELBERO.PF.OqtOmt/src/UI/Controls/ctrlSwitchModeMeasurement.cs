/*
 * The switching characteristic of one switching signal: the output level (on, off, hysteresis)
 * over the measuring range as given by switch mode, set points, offset and polarity, with the
 * current distance marked.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlSwitchModeMeasurement : ctrlObserverGraphic
	{
		public string MeasurementRangeMinVariable { get; set; }
		public string MeasurementRangeMaxVariable { get; set; }
		public string DistanceVariable { get; set; }
		public string SwitchModeVariable { get; set; }
		public string SetPoint1Variable { get; set; }
		public string SetPoint2Variable { get; set; }
		public string PolarityVariable { get; set; }
		public string SetPointOffsetVariable { get; set; }

		protected override IEnumerable<string> Variables
		{
			get { return new[] { MeasurementRangeMinVariable, MeasurementRangeMaxVariable, DistanceVariable, SwitchModeVariable, SetPoint1Variable, SetPoint2Variable, PolarityVariable, SetPointOffsetVariable }; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			float min = Float(MeasurementRangeMinVariable), max = Float(MeasurementRangeMaxVariable);
			int mode = Int(SwitchModeVariable);
			float sp1 = Float(SetPoint1Variable), sp2 = Float(SetPoint2Variable), offset = Float(SetPointOffsetVariable);
			RectangleF plot = new RectangleF(40, 12, Width - 56, Height - 48);
			// output levels within enumSwitchYPoint: off at 1/6, on at 5/6 of the height
			float yOff = plot.Bottom - plot.Height / 6, yOn = plot.Top + plot.Height / 6;

			using (Pen axis = new Pen(Color.Gray))
			using (Pen grid = new Pen(Color.LightGray) { DashStyle = DashStyle.Dash })
			using (Pen curve = new Pen(Color.FromArgb(0, 90, 170), 2.5f))
			using (Brush band = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(0, 90, 170), Color.White))
			using (Brush text = new SolidBrush(ForeColor))
			{
				g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
				g.DrawString("ON", Font, text, 2, yOn - Font.Height / 2);
				g.DrawString("OFF", Font, text, 2, yOff - Font.Height / 2);
				Tick(g, text, min.ToString("0.#"), plot.Left, plot.Bottom);
				Tick(g, text, max.ToString("0.#"), plot.Right, plot.Bottom);

				List<enumSwitchXPoint> marks = new List<enumSwitchXPoint>();
				Hysteresis h = (Hysteresis)mode;
				if (h != Hysteresis.NO_SWITCHING)
					marks.Add(enumSwitchXPoint.SetPoint1);
				if (h == Hysteresis.SFORAB || h == Hysteresis.SBORAB)
					marks.Add(enumSwitchXPoint.SetPoint2);
				foreach (enumSwitchXPoint m in marks)
				{
					float v = m == enumSwitchXPoint.SetPoint2 ? sp2 : sp1;
					float x = Map(v, min, max, plot.Left, plot.Right);
					g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
					Tick(g, text, (m == enumSwitchXPoint.SetPoint2 ? "SP2 " : "SP1 ") + v.ToString("0.#"), x, plot.Bottom + Font.Height);
				}

				float y = yOff;
				PointF last = PointF.Empty;
				foreach (Segment s in Characteristic(min, max, mode, sp1, sp2, offset, Int(PolarityVariable)))
				{
					float x0 = Map(s.X0, min, max, plot.Left, plot.Right), x1 = Map(s.X1, min, max, plot.Left, plot.Right);
					if (s.Level == 2)
					{
						g.FillRectangle(band, x0, yOn, x1 - x0, yOff - yOn);
						g.DrawRectangle(curve, x0, yOn, x1 - x0, yOff - yOn);
						y = yOff;
						last = new PointF(x1, y);
						continue;
					}
					float ny = s.Level == 1 ? yOn : yOff;
					if (!last.IsEmpty)
						g.DrawLine(curve, last.X, y, x0, ny);
					g.DrawLine(curve, x0, ny, x1, ny);
					y = ny;
					last = new PointF(x1, ny);
				}

				float d = Float(DistanceVariable);
				float dx = Map(d, min, max, plot.Left, plot.Right);
				using (Pen marker = new Pen(Color.Red, 2f))
					g.DrawLine(marker, dx, plot.Top - 4, dx, plot.Bottom + 4);
				g.DrawString(d.ToString("0.0"), Font, Brushes.Red, dx + 3, plot.Top - 4);
			}
		}

		private void Tick(Graphics g, Brush brush, string text, float x, float y)
		{
			SizeF size = g.MeasureString(text, Font);
			g.DrawString(text, Font, brush, System.Math.Max(0, System.Math.Min(Width - size.Width, x - size.Width / 2)), y + 2);
		}
	}
}
