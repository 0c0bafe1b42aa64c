/*
 * Bit view of process data: the last BitRange bits of the variable's bytes (hex text) as cells,
 * the most significant first: a block of BitNumberRange bits shown with its number, a block of
 * BitNotUsedRange unused bits, and single bits captioned from bit 0 up with the Value1..3 labels.
 * A click on a cell raises BitClicked with the cell's index (0 = leftmost).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SELBERO.DTM.General;

namespace SELBERO.PF.OqtOmt.UI.Controls
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlProcessData : ctrlObserverGraphic
	{
		private const int CTOP = 18, CCELL = 26;
		private byte[] m_Value;

		public ctrlProcessData()
		{
			Scope = "GLOBAL";
			BitRange = 8;
		}

		public string VariableName { get; set; }
		public string NumberRangeVariableName { get; set; }
		public string NotUsedVariableName { get; set; }
		public string Value1VariableName { get; set; }
		public string Value2VariableName { get; set; }
		public string Value3VariableName { get; set; }
		public string Scope { get; set; }
		public int BitRange { get; set; }
		public uint BitNumberRange { get; set; }
		public int BitNotUsedRange { get; set; }

		/// <summary>
		/// The process data bytes shown.
		/// </summary>
		public byte[] Value
		{
			get { return m_Value; }
			set { m_Value = value; Invalidate(); }
		}

		public event EventHandler<BaseEventArgs<int>> BitClicked;

		protected override IEnumerable<string> Variables { get { return new[] { VariableName }; } }

		protected override IEnumerable<string> LabelNames
		{
			get { return new[] { NumberRangeVariableName, NotUsedVariableName, Value1VariableName, Value2VariableName, Value3VariableName }; }
		}

		protected override void OnValueChanged(string name)
		{
			Value = ToolFunctions.ConvertStringToByteArray(Convert.ToString(Raw(name)));
		}

		/// <summary>
		/// Bit (0, 1) of bit number b counted from the last byte's bit 0; -1 if there is none.
		/// </summary>
		private int Bit(int b)
		{
			if (m_Value == null || b / 8 >= m_Value.Length)
				return -1;
			return ToolFunctions.GetBit(m_Value[m_Value.Length - 1 - b / 8], b % 8);
		}

		private float CellWidth { get { return BitRange <= 0 ? 0 : (Width - 2f) / BitRange; } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			float w = CellWidth;
			int number = (int)Math.Min(BitNumberRange, (uint)BitRange);
			int unused = Math.Min(BitNotUsedRange, BitRange - number);
			string[] values = { Value1VariableName, Value2VariableName, Value3VariableName };
			StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

			for (int i = 0; i < BitRange; i++)
			{
				int b = BitRange - 1 - i;
				RectangleF cell = new RectangleF(1 + i * w, CTOP, w, CCELL);
				Color back = i < number ? Color.FromArgb(220, 232, 245) : i < number + unused ? Color.Gainsboro : Bit(b) == 1 ? Color.FromArgb(150, 220, 150) : Color.White;
				using (Brush brush = new SolidBrush(back))
					g.FillRectangle(brush, cell);
				g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
				g.DrawString(b.ToString(), Font, Brushes.Gray, new RectangleF(cell.X, 0, w, CTOP), center);
				int bit = Bit(b);
				g.DrawString(bit < 0 ? "-" : bit.ToString(), Font, Brushes.Black, cell, center);
				int v = b;
				if (i >= number + unused && v < values.Length && Label(values[v]) != "")
				{
					g.TranslateTransform(cell.X + w / 2 + Font.Height / 2, CTOP + CCELL + 4);
					g.RotateTransform(90);
					g.DrawString(Label(values[v]), Font, Brushes.Black, 0, 0);
					g.ResetTransform();
				}
			}

			float y = CTOP + CCELL + 4;
			if (number > 0)
			{
				long n = 0;
				for (int b = BitRange - 1; b >= BitRange - number; b--)
					n = (n << 1) | (uint)Math.Max(0, Bit(b));
				RectangleF block = new RectangleF(1, y, number * w, Font.Height * 3);
				g.DrawString(n + "\n" + Label(NumberRangeVariableName), Font, Brushes.Black, block, new StringFormat { Alignment = StringAlignment.Center });
			}
			if (unused > 0)
				g.DrawString(Label(NotUsedVariableName), Font, Brushes.Black, new RectangleF(1 + number * w, y, unused * w, Font.Height * 3), new StringFormat { Alignment = StringAlignment.Center });
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			float w = CellWidth;
			if (w > 0 && e.X >= 1 && e.X < 1 + BitRange * w && BitClicked != null)
				BitClicked(this, new BaseEventArgs<int>((int)((e.X - 1) / w)));
		}
	}
}
