/*
 * The trend page: records the samples the sensor's cyclic data reports in VarTrendData
 * ("time: KEY=value" for the distance, the signal quality and the two switching signals), at most one
 * per curve and cycle time, and draws them over time: distance and signal quality as curves,
 * the switching signals as lanes. With follow mode the chart shows the latest samples, without it the
 * whole record. The record is saved to and opened from a file ("time;KEY;value" lines).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayObserveTrend : ctrlBaseDisplayControl, IXPObserverCallback
	{
		private const string CTIME = "yyyy/MM/dd HH:mm:ss.fff";
		private const int CMAXSAMPLES = 20000, CWINDOW = 300;

		/// <summary>
		/// The curves: their variable (name and unit), colour and the key of their samples' end.
		/// </summary>
		private static readonly VAR[] s_Curves = { VAR.VarTrendDISTANCE, VAR.VarTrendQUALITY, VAR.VarTrendSWSIGNAL1, VAR.VarTrendSWSIGNAL2 };
		private static readonly Color[] s_Colors = { Color.FromArgb(0, 90, 170), Color.DarkOrange, Color.ForestGreen, Color.Firebrick };

		private class Sample
		{
			public DateTime Time;
			public int Curve;
			public float Value;
		}

		private readonly List<Sample> m_Samples = new List<Sample>();
		private readonly DateTime[] m_Last = new DateTime[s_Curves.Length];
		private readonly Dictionary<int, VAR> m_Ids = new Dictionary<int, VAR>();
		private float m_RangeMin, m_RangeMax = 1;

		private readonly NumericUpDown numCycleTime = new NumericUpDown { Minimum = 100, Maximum = 60000, Increment = 100, Value = 100, Location = new Point(130, 44), Size = new Size(70, 22) };
		private readonly CheckBox chkFollowMode = new CheckBox { Checked = true, Location = new Point(350, 44), Size = new Size(20, 22) };
		private readonly Chart chart = new Chart { Location = new Point(8, 104), BackColor = Color.White };

		/// <summary>
		/// The drawing area.
		/// </summary>
		private class Chart : Control
		{
			public Chart() { DoubleBuffered = true; ResizeRedraw = true; }
		}

		public ctrlDisplayObserveTrend()
			: base(VAR.MenuObserveTrend.ToString(), false, false)
		{
			Size = new Size(640, 340);
			Controls.Add(Caption(VAR.VarTrendCycleTime, 8, 44, 120));
			Controls.Add(numCycleTime);
			Controls.Add(new Label { Text = "ms", Location = new Point(204, 46), Size = new Size(30, 20) });
			Controls.Add(Caption(VAR.VarTrendFollowMode, 250, 44, 95));
			Controls.Add(chkFollowMode);
			int x = 400;
			foreach (VAR button in new[] { VAR.ButtonTrendSave, VAR.ButtonTrendOpen })
			{
				BaseButton bt = new BaseButton { VariableName = button.ToString(), OnlyLabelObserver = true, Location = new Point(x, 42), Size = new Size(100, 26), UseVisualStyleBackColor = true };
				bt.Click += button == VAR.ButtonTrendSave ? new EventHandler(OnSaveClick) : new EventHandler(OnOpenClick);
				Controls.Add(bt);
				x += 108;
			}
			x = 8;
			for (int i = 0; i < s_Curves.Length; i++)
			{
				Controls.Add(new Label { BackColor = s_Colors[i], Location = new Point(x, 82), Size = new Size(16, 4) });
				BaseLabel name = Caption(s_Curves[i], x + 20, 74, 136);
				name.ForeColor = s_Colors[i];
				Controls.Add(name);
				x += 158;
			}
			chart.Size = new Size(Width - 16, Height - 112);
			chart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			chart.Paint += OnChartPaint;
			chkFollowMode.CheckedChanged += delegate { chart.Invalidate(); };
			Controls.Add(chart);
			ShowHeadline = true;
		}

		private static BaseLabel Caption(VAR variable, int x, int y, int width)
		{
			return new BaseLabel { VariableName = variable.ToString(), Location = new Point(x, y), Size = new Size(width, 22), Font = new Font("Arial", 9.75F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, UseValidity = false };
		}

		/// <summary>
		/// Number of recorded samples.
		/// </summary>
		public int SampleCount { get { return m_Samples.Count; } }

		/// <summary>
		/// Observes the trend data and the measuring range.
		/// </summary>
		protected override void OnInitialised()
		{
			base.OnInitialised();
			if (m_Ids.Count > 0)
				return;
			foreach (VAR variable in new[] { VAR.VarTrendData, VAR.VarRangeMin, VAR.VarRangeMax })
			{
				int id = SDKComponentObserverDesc.GetNextId();
				m_Ids[id] = variable;
				ComponentManager.AddComponent(id.ToString(), new CWSingleObserver(enumSDKAccessType.AT_READ, variable.ToString(), this, id, enumSDKStdAttributeObserver.SDK_VALUE));
			}
		}

		void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (IsDisposed)
				return;
			if (InvokeRequired)
				BeginInvoke(new MethodInvoker(delegate { OnValue(iVariable, newValue); }));
			else
				OnValue(iVariable, newValue);
		}

		private void OnValue(int id, object value)
		{
			VAR variable;
			if (!m_Ids.TryGetValue(id, out variable))
				return;
			if (variable == VAR.VarRangeMin)
				m_RangeMin = ToolFunctions.ToInt(value);
			else if (variable == VAR.VarRangeMax)
				m_RangeMax = ToolFunctions.ToInt(value);
			else
			{
				string line = Convert.ToString(value);
				int pos = line.LastIndexOf(": ", StringComparison.Ordinal);
				if (pos > 0 && Add(line.Substring(0, pos), line.Substring(pos + 2).Replace('=', ';'), true))
					chart.Invalidate();
			}
		}

		/// <summary>
		/// Records a sample ("KEY;value" at time); with cycle only if the curve's last one is a cycle time older.
		/// </summary>
		private bool Add(string time, string keyValue, bool cycle)
		{
			string[] f = keyValue.Split(';');
			DateTime t;
			float v;
			if (f.Length != 2 || !DateTime.TryParseExact(time.Trim(), CTIME, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
				|| !float.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				return false;
			int curve = Array.FindIndex(s_Curves, c => f[0].Trim().EndsWith(c.ToString().Substring("VarTrend".Length)));
			if (curve < 0 || (cycle && (t - m_Last[curve]).TotalMilliseconds < (double)numCycleTime.Value))
				return false;
			m_Last[curve] = t;
			m_Samples.Add(new Sample { Time = t, Curve = curve, Value = v });
			if (m_Samples.Count > CMAXSAMPLES)
				m_Samples.RemoveAt(0);
			return true;
		}

		/// <summary>
		/// Writes the record: one "time;KEY;value" line per sample.
		/// </summary>
		public void SaveTrend(string fileName)
		{
			using (StreamWriter writer = new StreamWriter(fileName))
				foreach (Sample s in m_Samples)
					writer.WriteLine(s.Time.ToString(CTIME, CultureInfo.InvariantCulture) + ";" + s_Curves[s.Curve].ToString().Substring("VarTrend".Length) + ";" + s.Value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Replaces the record by the file's and shows all of it (follow mode off).
		/// </summary>
		public void OpenTrend(string fileName)
		{
			m_Samples.Clear();
			foreach (string line in File.ReadAllLines(fileName))
			{
				int pos = line.IndexOf(';');
				if (pos > 0)
					Add(line.Substring(0, pos), line.Substring(pos + 1), false);
			}
			chkFollowMode.Checked = false;
			chart.Invalidate();
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Trend (*.csv)|*.csv", DefaultExt = "csv", OverwritePrompt = true, RestoreDirectory = true })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SaveTrend(dialog.FileName);
		}

		private void OnOpenClick(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Trend (*.csv)|*.csv", DefaultExt = "csv", RestoreDirectory = true })
				if (dialog.ShowDialog(this) == DialogResult.OK)
					OpenTrend(dialog.FileName);
		}

		private void OnChartPaint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Rectangle area = new Rectangle(48, 8, chart.Width - 96, chart.Height - 28);
			int analog = area.Height * 2 / 3, lane = (area.Height - analog) / 2;
			g.DrawRectangle(Pens.Gray, area);
			g.DrawLine(Pens.LightGray, area.Left, area.Top + analog, area.Right, area.Top + analog);
			using (Brush distance = new SolidBrush(s_Colors[0]))
			using (Brush quality = new SolidBrush(s_Colors[1]))
			{
				g.DrawString(m_RangeMax.ToString("0"), Font, distance, 2, area.Top);
				g.DrawString(m_RangeMin.ToString("0"), Font, distance, 2, area.Top + analog - Font.Height);
				g.DrawString("3", Font, quality, area.Right + 4, area.Top);
				g.DrawString("0", Font, quality, area.Right + 4, area.Top + analog - Font.Height);
			}
			if (m_Samples.Count == 0)
				return;

			DateTime end = m_Samples[m_Samples.Count - 1].Time, start = m_Samples[0].Time;
			if (chkFollowMode.Checked)
				start = end.AddMilliseconds(-CWINDOW * (double)numCycleTime.Value);
			double span = Math.Max(1, (end - start).TotalMilliseconds);
			g.DrawString(start.ToString("HH:mm:ss"), Font, Brushes.Black, area.Left, area.Bottom + 2);
			g.DrawString(end.ToString("HH:mm:ss"), Font, Brushes.Black, area.Right - 50, area.Bottom + 2);

			for (int c = 0; c < s_Curves.Length; c++)
			{
				float lo = c == 0 ? m_RangeMin : 0, hi = c == 0 ? m_RangeMax : c == 1 ? 3 : 1;
				float top = c < 2 ? area.Top : area.Top + analog + (c - 2) * lane + 4, height = c < 2 ? analog : lane - 8;
				List<PointF> points = new List<PointF>();
				foreach (Sample s in m_Samples)
				{
					if (s.Curve != c || s.Time < start)
						continue;
					float x = area.Left + (float)((s.Time - start).TotalMilliseconds / span * area.Width);
					float y = top + height - (Math.Max(lo, Math.Min(hi, s.Value)) - lo) / Math.Max(1e-3f, hi - lo) * height;
					if (c >= 2 && points.Count > 0)
						points.Add(new PointF(x, points[points.Count - 1].Y));
					points.Add(new PointF(x, y));
				}
				using (Pen pen = new Pen(s_Colors[c], 1.5f))
					if (points.Count > 1)
						g.DrawLines(pen, points.ToArray());
			}
		}
	}
}
