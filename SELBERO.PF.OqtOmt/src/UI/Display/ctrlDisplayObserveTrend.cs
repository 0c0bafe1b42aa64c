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
	/// <summary>
	/// Display for the trend of the measured values.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayObserveTrend : ctrlBaseDisplayControl, IXPObserverCallback
	{
		#region Constants
		/// <summary>
		/// Format of a sample's time.
		/// </summary>
		private const string CTIME = "yyyy/MM/dd HH:mm:ss.fff";
		/// <summary>
		/// Most samples kept; the oldest go first.
		/// </summary>
		private const int CMAXSAMPLES = 20000;
		/// <summary>
		/// Cycle times shown in follow mode.
		/// </summary>
		private const int CWINDOW = 300;
		#endregion

		#region Member
		private System.ComponentModel.Container components = null;
		private BaseLabel lblCCycleTime;
		private NumericUpDown numCycleTime;
		private Label lblCycleTimeUnit;
		private BaseLabel lblCFollowMode;
		private CheckBox chkFollowMode;
		private BaseButton btTrendSave;
		private BaseButton btTrendOpen;
		private Label lblDistanceColor;
		private BaseLabel lblCDistance;
		private Label lblQualityColor;
		private BaseLabel lblCQuality;
		private Label lblSSC1Color;
		private BaseLabel lblCSSC1;
		private Label lblSSC2Color;
		private BaseLabel lblCSSC2;
		private Chart ctrlChart;

		/// <summary>
		/// The curves: their variable (name and unit) and the key of their samples' end.
		/// </summary>
		private readonly VAR[] m_Curves = new VAR[] { VAR.VarTrendDISTANCE, VAR.VarTrendQUALITY, VAR.VarTrendSWSIGNAL1, VAR.VarTrendSWSIGNAL2 };
		/// <summary>
		/// The colours of the curves.
		/// </summary>
		private readonly Color[] m_Colors = new Color[] { Color.FromArgb(0, 90, 170), Color.DarkOrange, Color.ForestGreen, Color.Firebrick };
		/// <summary>
		/// Holds the samples of all curves in the order they were added. The paint handler treats
		/// the first and last entries as the record's time span.
		/// </summary>
		private readonly List<Sample> m_Samples = new List<Sample>();
		/// <summary>
		/// Time of the last sample of each curve.
		/// </summary>
		private readonly DateTime[] m_Last;
		/// <summary>
		/// The observed variables by their observer id.
		/// </summary>
		private readonly Dictionary<int, VAR> m_Ids = new Dictionary<int, VAR>();
		/// <summary>
		/// The measuring range of the distance curve starts as 0..1 until the observer reports
		/// VarRangeMin and VarRangeMax. It scales the distance curve and labels its axis.
		/// </summary>
		private float m_RangeMin = 0;
		private float m_RangeMax = 1;
		#endregion

		#region Nested classes
		/// <summary>
		/// A recorded value of a curve.
		/// </summary>
		private class Sample
		{
			private DateTime m_Time;
			private int m_Curve;
			private float m_Value;

			public Sample(DateTime time, int curve, float value)
			{
				m_Time = time;
				m_Curve = curve;
				m_Value = value;
			}

			public DateTime Time
			{
				get { return m_Time; }
			}

			/// <summary>
			/// Index of the curve in m_Curves.
			/// </summary>
			public int Curve
			{
				get { return m_Curve; }
			}

			public float Value
			{
				get { return m_Value; }
			}
		}

		/// <summary>
		/// The drawing area.
		/// </summary>
		private class Chart : Control
		{
			public Chart()
			{
				// Double buffering avoids flicker on the frequent Invalidate calls. ResizeRedraw
				// is needed because the whole layout is computed from the chart's size.
				DoubleBuffered = true;
				ResizeRedraw = true;
			}
		}
		#endregion

		#region Constructor / Destructor
		public ctrlDisplayObserveTrend() : base(VAR.MenuObserveTrend.ToString(), false, false)
		{
			InitializeComponent();

			// Every entry starts at DateTime.MinValue, so the first sample of each curve always
			// passes the cycle-time check in Add.
			m_Last = new DateTime[m_Curves.Length];

			lblCCycleTime.VariableName = VAR.VarTrendCycleTime.ToString();
			lblCFollowMode.VariableName = VAR.VarTrendFollowMode.ToString();
			btTrendSave.VariableName = VAR.ButtonTrendSave.ToString();
			btTrendOpen.VariableName = VAR.ButtonTrendOpen.ToString();

			// Labels and colours are taken by index from m_Curves and m_Colors. The paint handler
			// draws index 0 as the distance, 1 as the signal quality, and 2 and 3 as lanes, so the
			// array order matters.
			lblCDistance.VariableName = m_Curves[0].ToString();
			lblCDistance.ForeColor = m_Colors[0];
			lblDistanceColor.BackColor = m_Colors[0];
			lblCQuality.VariableName = m_Curves[1].ToString();
			lblCQuality.ForeColor = m_Colors[1];
			lblQualityColor.BackColor = m_Colors[1];
			lblCSSC1.VariableName = m_Curves[2].ToString();
			lblCSSC1.ForeColor = m_Colors[2];
			lblSSC1Color.BackColor = m_Colors[2];
			lblCSSC2.VariableName = m_Curves[3].ToString();
			lblCSSC2.ForeColor = m_Colors[3];
			lblSSC2Color.BackColor = m_Colors[3];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated
		private void InitializeComponent()
		{
			this.lblCCycleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.numCycleTime = new System.Windows.Forms.NumericUpDown();
			this.lblCycleTimeUnit = new System.Windows.Forms.Label();
			this.lblCFollowMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.chkFollowMode = new System.Windows.Forms.CheckBox();
			this.btTrendSave = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.btTrendOpen = new SELBERO.BaseUI.GenericControl.BaseButton();
			this.lblDistanceColor = new System.Windows.Forms.Label();
			this.lblCDistance = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblQualityColor = new System.Windows.Forms.Label();
			this.lblCQuality = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblSSC1Color = new System.Windows.Forms.Label();
			this.lblCSSC1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.lblSSC2Color = new System.Windows.Forms.Label();
			this.lblCSSC2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.ctrlChart = new Chart();
			this.SuspendLayout();
			// 
			// lblCCycleTime
			// 
			this.lblCCycleTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCCycleTime.Location = new System.Drawing.Point(8, 44);
			this.lblCCycleTime.Name = "lblCCycleTime";
			this.lblCCycleTime.Size = new System.Drawing.Size(120, 22);
			this.lblCCycleTime.TabIndex = 1;
			this.lblCCycleTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCCycleTime.UseValidity = false;
			// 
			// numCycleTime
			// 
			this.numCycleTime.Increment = new decimal(100);
			this.numCycleTime.Location = new System.Drawing.Point(130, 44);
			this.numCycleTime.Maximum = new decimal(60000);
			this.numCycleTime.Minimum = new decimal(100);
			this.numCycleTime.Name = "numCycleTime";
			this.numCycleTime.Size = new System.Drawing.Size(70, 22);
			this.numCycleTime.TabIndex = 2;
			this.numCycleTime.Value = new decimal(100);
			// 
			// lblCycleTimeUnit
			// 
			this.lblCycleTimeUnit.Location = new System.Drawing.Point(204, 46);
			this.lblCycleTimeUnit.Name = "lblCycleTimeUnit";
			this.lblCycleTimeUnit.Size = new System.Drawing.Size(30, 20);
			this.lblCycleTimeUnit.TabIndex = 3;
			this.lblCycleTimeUnit.Text = "ms";
			// 
			// lblCFollowMode
			// 
			this.lblCFollowMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCFollowMode.Location = new System.Drawing.Point(250, 44);
			this.lblCFollowMode.Name = "lblCFollowMode";
			this.lblCFollowMode.Size = new System.Drawing.Size(95, 22);
			this.lblCFollowMode.TabIndex = 4;
			this.lblCFollowMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCFollowMode.UseValidity = false;
			// 
			// chkFollowMode
			// 
			this.chkFollowMode.Checked = true;
			this.chkFollowMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFollowMode.Location = new System.Drawing.Point(350, 44);
			this.chkFollowMode.Name = "chkFollowMode";
			this.chkFollowMode.Size = new System.Drawing.Size(20, 22);
			this.chkFollowMode.TabIndex = 5;
			this.chkFollowMode.CheckedChanged += new System.EventHandler(this.chkFollowMode_CheckedChanged);
			// 
			// btTrendSave
			// 
			this.btTrendSave.Location = new System.Drawing.Point(400, 42);
			this.btTrendSave.Name = "btTrendSave";
			this.btTrendSave.OnlyLabelObserver = true;
			this.btTrendSave.Size = new System.Drawing.Size(100, 26);
			this.btTrendSave.TabIndex = 6;
			this.btTrendSave.UseVisualStyleBackColor = true;
			this.btTrendSave.Click += new System.EventHandler(this.btTrendSave_Click);
			// 
			// btTrendOpen
			// 
			this.btTrendOpen.Location = new System.Drawing.Point(508, 42);
			this.btTrendOpen.Name = "btTrendOpen";
			this.btTrendOpen.OnlyLabelObserver = true;
			this.btTrendOpen.Size = new System.Drawing.Size(100, 26);
			this.btTrendOpen.TabIndex = 7;
			this.btTrendOpen.UseVisualStyleBackColor = true;
			this.btTrendOpen.Click += new System.EventHandler(this.btTrendOpen_Click);
			// 
			// lblDistanceColor
			// 
			this.lblDistanceColor.Location = new System.Drawing.Point(8, 82);
			this.lblDistanceColor.Name = "lblDistanceColor";
			this.lblDistanceColor.Size = new System.Drawing.Size(16, 4);
			this.lblDistanceColor.TabIndex = 8;
			// 
			// lblCDistance
			// 
			this.lblCDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCDistance.Location = new System.Drawing.Point(28, 74);
			this.lblCDistance.Name = "lblCDistance";
			this.lblCDistance.Size = new System.Drawing.Size(136, 22);
			this.lblCDistance.TabIndex = 9;
			this.lblCDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCDistance.UseValidity = false;
			// 
			// lblQualityColor
			// 
			this.lblQualityColor.Location = new System.Drawing.Point(166, 82);
			this.lblQualityColor.Name = "lblQualityColor";
			this.lblQualityColor.Size = new System.Drawing.Size(16, 4);
			this.lblQualityColor.TabIndex = 10;
			// 
			// lblCQuality
			// 
			this.lblCQuality.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCQuality.Location = new System.Drawing.Point(186, 74);
			this.lblCQuality.Name = "lblCQuality";
			this.lblCQuality.Size = new System.Drawing.Size(136, 22);
			this.lblCQuality.TabIndex = 11;
			this.lblCQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCQuality.UseValidity = false;
			// 
			// lblSSC1Color
			// 
			this.lblSSC1Color.Location = new System.Drawing.Point(324, 82);
			this.lblSSC1Color.Name = "lblSSC1Color";
			this.lblSSC1Color.Size = new System.Drawing.Size(16, 4);
			this.lblSSC1Color.TabIndex = 12;
			// 
			// lblCSSC1
			// 
			this.lblCSSC1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCSSC1.Location = new System.Drawing.Point(344, 74);
			this.lblCSSC1.Name = "lblCSSC1";
			this.lblCSSC1.Size = new System.Drawing.Size(136, 22);
			this.lblCSSC1.TabIndex = 13;
			this.lblCSSC1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCSSC1.UseValidity = false;
			// 
			// lblSSC2Color
			// 
			this.lblSSC2Color.Location = new System.Drawing.Point(482, 82);
			this.lblSSC2Color.Name = "lblSSC2Color";
			this.lblSSC2Color.Size = new System.Drawing.Size(16, 4);
			this.lblSSC2Color.TabIndex = 14;
			// 
			// lblCSSC2
			// 
			this.lblCSSC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCSSC2.Location = new System.Drawing.Point(502, 74);
			this.lblCSSC2.Name = "lblCSSC2";
			this.lblCSSC2.Size = new System.Drawing.Size(136, 22);
			this.lblCSSC2.TabIndex = 15;
			this.lblCSSC2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCSSC2.UseValidity = false;
			// 
			// ctrlChart
			// 
			this.ctrlChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlChart.BackColor = System.Drawing.Color.White;
			this.ctrlChart.Location = new System.Drawing.Point(8, 104);
			this.ctrlChart.Name = "ctrlChart";
			this.ctrlChart.Size = new System.Drawing.Size(624, 228);
			this.ctrlChart.TabIndex = 16;
			this.ctrlChart.Paint += new System.Windows.Forms.PaintEventHandler(this.ctrlChart_Paint);
			// 
			// ctrlDisplayObserveTrend
			// 
			this.Controls.Add(this.lblCCycleTime);
			this.Controls.Add(this.numCycleTime);
			this.Controls.Add(this.lblCycleTimeUnit);
			this.Controls.Add(this.lblCFollowMode);
			this.Controls.Add(this.chkFollowMode);
			this.Controls.Add(this.btTrendSave);
			this.Controls.Add(this.btTrendOpen);
			this.Controls.Add(this.lblDistanceColor);
			this.Controls.Add(this.lblCDistance);
			this.Controls.Add(this.lblQualityColor);
			this.Controls.Add(this.lblCQuality);
			this.Controls.Add(this.lblSSC1Color);
			this.Controls.Add(this.lblCSSC1);
			this.Controls.Add(this.lblSSC2Color);
			this.Controls.Add(this.lblCSSC2);
			this.Controls.Add(this.ctrlChart);
			this.Name = "ctrlDisplayObserveTrend";
			this.ShowHeadline = true;
			this.Size = new System.Drawing.Size(640, 340);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public functions
		/// <summary>
		/// Writes the record: one "time;KEY;value" line per sample.
		/// </summary>
		public void SaveTrend(string fileName)
		{
			// The file is overwritten. Each key is the enum name without its "VarTrend" prefix, so
			// VarTrendDISTANCE is written as DISTANCE, and the value uses the invariant culture,
			// giving a line such as "time;DISTANCE;123.5".
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				foreach (Sample s in m_Samples)
				{
					writer.WriteLine(s.Time.ToString(CTIME, CultureInfo.InvariantCulture) + ";" + m_Curves[s.Curve].ToString().Substring("VarTrend".Length) + ";" + s.Value.ToString(CultureInfo.InvariantCulture));
				}
			}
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
				// Lines with no ';', or with ';' in first place, are skipped. The rest are split
				// into the time and "KEY;value". They are added with cycle false, so no line is
				// dropped for the cycle time, although the record is still capped at CMAXSAMPLES.
				if (pos > 0)
				{
					Add(line.Substring(0, pos), line.Substring(pos + 1), false);
				}
			}
			// If the box is already unchecked, no CheckedChanged event fires, so the next line
			// repaints in any case.
			chkFollowMode.Checked = false;
			ctrlChart.Invalidate();
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Observes the trend data and the measuring range.
		/// </summary>
		protected override void OnInitialised()
		{
			base.OnInitialised();
			// OnInitialised can run again; the recorded ids keep the observers from being
			// registered twice.
			if (m_Ids.Count > 0)
			{
				return;
			}
			foreach (VAR variable in new VAR[] { VAR.VarTrendData, VAR.VarRangeMin, VAR.VarRangeMax })
			{
				// Each observer gets a fresh id, and DoOnUpdate uses m_Ids to map that id back to
				// its variable.
				int id = SDKComponentObserverDesc.GetNextId();
				m_Ids[id] = variable;
				ComponentManager.AddComponent(id.ToString(), new CWSingleObserver(enumSDKAccessType.enumSDKRead, variable.ToString(), this, id, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
			}
		}
		#endregion

		#region IXPObserverCallback Members
		private delegate void DoOnUpdateDelegate(int iVariable, object newValue);

		/// <summary>
		/// Runs on the UI thread: takes the measuring range, or records the sample of the trend data.
		/// </summary>
		private void DoOnUpdate(int iVariable, object newValue)
		{
			VAR variable;
			// Callbacks for ids this display did not register are ignored.
			if (!m_Ids.TryGetValue(iVariable, out variable))
			{
				return;
			}
			if (variable == VAR.VarRangeMin)
			{
				m_RangeMin = ToolFunctions.ToInt(newValue);
			}
			else if (variable == VAR.VarRangeMax)
			{
				m_RangeMax = ToolFunctions.ToInt(newValue);
			}
			else
			{
				string line = Convert.ToString(newValue);
				// The last ": " is used because the time itself contains colons without spaces.
				// For example, "<time>: DISTANCE=42" splits into "<time>" and "DISTANCE;42".
				// Requiring pos > 0 rejects an empty time, and the chart repaints only when Add
				// accepts the sample.
				int pos = line.LastIndexOf(": ", StringComparison.Ordinal);
				if (pos > 0 && Add(line.Substring(0, pos), line.Substring(pos + 2).Replace('=', ';'), true))
				{
					ctrlChart.Invalidate();
				}
			}
		}

		void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Callbacks that arrive after disposal are dropped so they don't touch the controls.
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					// Updates from another thread are posted to the UI thread with BeginInvoke, so
					// the calling thread does not wait for the redraw.
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, newValue);
				}
			}
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Records a sample ("KEY;value" at time); with cycle only if the curve's last one is a cycle time older.
		/// </summary>
		private bool Add(string time, string keyValue, bool cycle)
		{
			string[] f = keyValue.Split(';');
			DateTime t;
			float v;
			// A sample needs exactly two fields, a time in the exact CTIME format, and a float in
			// invariant-culture form; anything else returns false.
			if (f.Length != 2 || !DateTime.TryParseExact(time.Trim(), CTIME, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
				|| !float.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
			{
				return false;
			}
			int curve = -1;
			for (int i = 0; i < m_Curves.Length && curve < 0; i++)
			{
				// The curve is found by suffix, and the first curve whose prefix-free name ends
				// the key wins, so "DISTANCE" maps to curve 0.
				if (f[0].Trim().EndsWith(m_Curves[i].ToString().Substring("VarTrend".Length)))
				{
					curve = i;
				}
			}
			// With cycle set, a sample is dropped if it comes less than the cycle time after the
			// curve's last sample; a sample timed earlier than the last one is also dropped. At
			// the default 100 ms, a sample 50 ms later is dropped and one 100 ms later is kept.
			if (curve < 0 || (cycle && (t - m_Last[curve]).TotalMilliseconds < (double)numCycleTime.Value))
			{
				return false;
			}
			m_Last[curve] = t;
			m_Samples.Add(new Sample(t, curve, v));
			// The count grows by at most one per call, so removing the single oldest sample keeps
			// the cap.
			if (m_Samples.Count > CMAXSAMPLES)
			{
				m_Samples.RemoveAt(0);
			}
			return true;
		}

		private void btTrendSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Trend (*.csv)|*.csv";
				dialog.DefaultExt = "csv";
				dialog.OverwritePrompt = true;
				dialog.RestoreDirectory = true;
				// Saves the record as it stands; cancelling the dialog leaves nothing written.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SaveTrend(dialog.FileName);
				}
			}
		}

		private void btTrendOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Trend (*.csv)|*.csv";
				dialog.DefaultExt = "csv";
				dialog.RestoreDirectory = true;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Opening replaces the whole current record with the file's samples.
					OpenTrend(dialog.FileName);
				}
			}
		}

		private void chkFollowMode_CheckedChanged(object sender, EventArgs e)
		{
			// Follow mode changes the start of the shown time span, so the chart must repaint.
			ctrlChart.Invalidate();
		}

		/// <summary>
		/// Draws the axes, the curves of distance and signal quality and the lanes of the switching signals.
		/// </summary>
		private void ctrlChart_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The margins leave 48 pixels on the left for the range labels, 48 on the right for
			// the quality labels, and 20 below for the times. At 624 by 228, the area is 528 by
			// 200, so analog = 400/3 = 133 and each lane is (200 − 133)/2 = 33.
			Rectangle area = new Rectangle(48, 8, ctrlChart.Width - 96, ctrlChart.Height - 28);
			int analog = area.Height * 2 / 3;
			int lane = (area.Height - analog) / 2;
			g.DrawRectangle(Pens.Gray, area);
			g.DrawLine(Pens.LightGray, area.Left, area.Top + analog, area.Right, area.Top + analog);
			using (Brush distance = new SolidBrush(m_Colors[0]))
			{
				using (Brush quality = new SolidBrush(m_Colors[1]))
				{
					g.DrawString(m_RangeMax.ToString("0"), Font, distance, 2, area.Top);
					g.DrawString(m_RangeMin.ToString("0"), Font, distance, 2, area.Top + analog - Font.Height);
					g.DrawString("3", Font, quality, area.Right + 4, area.Top);
					g.DrawString("0", Font, quality, area.Right + 4, area.Top + analog - Font.Height);
				}
			}
			// With no samples, only the frame and the axis labels are drawn.
			if (m_Samples.Count == 0)
			{
				return;
			}

			DateTime end = m_Samples[m_Samples.Count - 1].Time;
			DateTime start = m_Samples[0].Time;
			if (chkFollowMode.Checked)
			{
				// In follow mode, the window is 300 cycle times back from the newest sample, which
				// is 30 seconds at the default 100 ms.
				start = end.AddMilliseconds(-CWINDOW * (double)numCycleTime.Value);
			}
			// The span has a floor of 1 ms so that a single sample, or samples that all share one
			// time, do not divide by zero.
			double span = Math.Max(1, (end - start).TotalMilliseconds);
			g.DrawString(start.ToString("HH:mm:ss"), Font, Brushes.Black, area.Left, area.Bottom + 2);
			g.DrawString(end.ToString("HH:mm:ss"), Font, Brushes.Black, area.Right - 50, area.Bottom + 2);

			for (int c = 0; c < m_Curves.Length; c++)
			{
				// distance over the measuring range, signal quality over 0..3, switching signals 0/1 in their lanes
				float lo = 0;
				float hi = 1;
				float top = area.Top;
				float height = analog;
				if (c == 0)
				{
					lo = m_RangeMin;
					hi = m_RangeMax;
				}
				else if (c == 1)
				{
					hi = 3;
				}
				else
				{
					// Lane 2 begins 4 pixels below the analog part and lane 3 one lane lower. Each
					// lane is inset by 4 pixels at top and bottom, so a 33-pixel lane draws over
					// 25.
					top = area.Top + analog + (c - 2) * lane + 4;
					height = lane - 8;
				}
				List<PointF> points = new List<PointF>();
				foreach (Sample s in m_Samples)
				{
					// Samples of other curves, and samples older than the follow-mode start, are
					// skipped.
					if (s.Curve != c || s.Time < start)
					{
						continue;
					}
					float x = area.Left + (float)((s.Time - start).TotalMilliseconds / span * area.Width);
					// The value is clamped to lo..hi, scaled to the height, and measured up from
					// the bottom, because screen y grows downward. With a range of 0..1000, a
					// value of 250 and a height of 133, y = top + 133 − 33.25. The 1e-3 floor
					// prevents division by zero when min equals max.
					float y = top + height - (Math.Max(lo, Math.Min(hi, s.Value)) - lo) / Math.Max(1e-3f, hi - lo) * height;
					// Switching signals are drawn as steps: a point at the new x with the previous
					// y holds the old level until the change.
					if (c >= 2 && points.Count > 0)
					{
						points.Add(new PointF(x, points[points.Count - 1].Y));
					}
					points.Add(new PointF(x, y));
				}
				using (Pen pen = new Pen(m_Colors[c], 1.5f))
				{
					// DrawLines needs at least two points, so a curve with a single sample in view
					// is not drawn.
					if (points.Count > 1)
					{
						g.DrawLines(pen, points.ToArray());
					}
				}
			}
		}
		#endregion
	}
}
