/*
 * The measuring range with the current distance and, for each of the two switching signals, the
 * stretches where its output is on (after switch mode, set points, offset and polarity), its set
 * points and its current switching state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	/// <summary>
	/// Paints the measuring range as a scale, one bar per switching signal and a red marker at the
	/// current distance, reading every value from the variables named by the properties below.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlMeasurement : ctrlObserverGraphic
	{
		public string MeasurementRangeMinVariable { get; set; }
		public string MeasurementRangeMaxVariable { get; set; }
		public string DistanceVariable { get; set; }
		public string SwitchMode1Variable { get; set; }
		public string SwitchMode2Variable { get; set; }
		public string SetPoint11Variable { get; set; }
		public string SetPoint12Variable { get; set; }
		public string SetPoint21Variable { get; set; }
		public string SetPoint22Variable { get; set; }
		public string Polarity1Variable { get; set; }
		public string Polarity2Variable { get; set; }
		public string SetPointOffset1Variable { get; set; }
		public string SetPointOffset2Variable { get; set; }
		public string SSC1VariableName { get; set; }
		public string SSC2VariableName { get; set; }

		/// <summary>
		/// Names of all fifteen variables the painting reads, in no required order.
		/// </summary>
		protected override IEnumerable<string> Variables
		{
			get
			{
				return new[] { MeasurementRangeMinVariable, MeasurementRangeMaxVariable, DistanceVariable, SwitchMode1Variable, SwitchMode2Variable,
					SetPoint11Variable, SetPoint12Variable, SetPoint21Variable, SetPoint22Variable, Polarity1Variable, Polarity2Variable,
					SetPointOffset1Variable, SetPointOffset2Variable, SSC1VariableName, SSC2VariableName };
			}
		}

		/// <summary>
		/// Draw order matters: scale first, then the two signal rows, then the distance marker last
		/// so it lies on top of both bars.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			float min = Float(MeasurementRangeMinVariable), max = Float(MeasurementRangeMaxVariable);
			// The scale runs from x = 50 to 20 pixels short of the right edge; the rows and the
			// distance marker use the same span.
			float left = 50, right = Width - 20;
			// Integer division splits the height below y = 70 between the two rows. For Height =
			// 270, each row is 100 pixels, and each bar is 80 pixels high with a 20-pixel gap
			// below it.
			int rowHeight = (Height - 70) / 2;

			// scale
			using (Pen axis = new Pen(Color.Gray))
				g.DrawLine(axis, left, 30, right, 30);
			// There are eleven ticks at tenths of the span. Ticks 0, 5 and 10 are longer and
			// labelled with their value. For min = 0 and max = 100 the labels read 0, 50 and 100.
			for (int i = 0; i <= 10; i++)
			{
				float x = left + i * (right - left) / 10;
				g.DrawLine(Pens.Gray, x, 26, x, i % 5 == 0 ? 38 : 34);
				if (i % 5 == 0)
				{
					string t = (min + i * (max - min) / 10).ToString("0.#");
					SizeF size = g.MeasureString(t, Font);
					g.DrawString(t, Font, Brushes.Black, x - size.Width / 2, 40);
				}
			}

			Row(g, 1, new RectangleF(left, 70, right - left, rowHeight - 20), min, max, SwitchMode1Variable, SetPoint11Variable, SetPoint21Variable, SetPointOffset1Variable, Polarity1Variable, SSC1VariableName);
			Row(g, 2, new RectangleF(left, 70 + rowHeight, right - left, rowHeight - 20), min, max, SwitchMode2Variable, SetPoint12Variable, SetPoint22Variable, SetPointOffset2Variable, Polarity2Variable, SSC2VariableName);

			// distance
			float d = Float(DistanceVariable);
			float dx = Map(d, min, max, left, right);
			using (Pen marker = new Pen(Color.Red, 2f))
				g.DrawLine(marker, dx, 20, dx, Height - 10);
			g.FillPolygon(Brushes.Red, new[] { new PointF(dx - 6, 8), new PointF(dx + 6, 8), new PointF(dx, 20) });
			g.DrawString(d.ToString("0.0"), Font, Brushes.Red, dx + 8, 4);
		}

		/// <summary>
		/// One switching signal: its state lamp, its on stretches (hatched: hysteresis) and set points.
		/// </summary>
		private void Row(Graphics g, int channel, RectangleF bar, float min, float max, string mode, string sp1, string sp2, string offset, string polarity, string state)
		{
			// The lamp is green only when the state variable reads exactly 1; any other value
			// shows grey.
			bool on = Int(state) == 1;
			using (Brush lamp = new SolidBrush(on ? Color.LimeGreen : Color.Gainsboro))
				g.FillEllipse(lamp, 8, bar.Top + bar.Height / 2 - 12, 24, 24);
			g.DrawEllipse(Pens.Gray, 8, bar.Top + bar.Height / 2 - 12, 24, 24);
			g.DrawString(channel.ToString(), Font, Brushes.Black, 15, bar.Top + bar.Height / 2 - Font.Height / 2);

			g.FillRectangle(Brushes.WhiteSmoke, bar);
			using (Brush onBrush = new SolidBrush(Color.FromArgb(120, 0, 160, 80)))
			using (Brush band = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(0, 160, 80), Color.Transparent))
				foreach (Segment s in Characteristic(min, max, Int(mode), Float(sp1), Float(sp2), Float(offset), Int(polarity)))
					if (s.Level != 0)
					{
						float x0 = Map(s.X0, min, max, bar.Left, bar.Right), x1 = Map(s.X1, min, max, bar.Left, bar.Right);
						g.FillRectangle(s.Level == 1 ? onBrush : band, x0, bar.Top, x1 - x0, bar.Height);
					}
			g.DrawRectangle(Pens.Gray, bar.X, bar.Y, bar.Width, bar.Height);
			// Mode 0 draws no set point marks. SP2 is drawn only for modes 2 and 3; every other
			// nonzero mode shows SP1 alone.
			if (Int(mode) != 0)
			{
				Mark(g, "SP1", Map(Float(sp1), min, max, bar.Left, bar.Right), bar);
				if (Int(mode) == 2 || Int(mode) == 3)
					Mark(g, "SP2", Map(Float(sp2), min, max, bar.Left, bar.Right), bar);
			}
		}

		/// <summary>
		/// The line reaches 4 pixels beyond the bar on both sides, and the label is centred under
		/// the bar at x.
		/// </summary>
		private void Mark(Graphics g, string text, float x, RectangleF bar)
		{
			using (Pen pen = new Pen(Color.FromArgb(0, 90, 170), 2f))
				g.DrawLine(pen, x, bar.Top - 4, x, bar.Bottom + 4);
			SizeF size = g.MeasureString(text, Font);
			g.DrawString(text, Font, Brushes.Black, x - size.Width / 2, bar.Bottom + 4);
		}
	}
}
