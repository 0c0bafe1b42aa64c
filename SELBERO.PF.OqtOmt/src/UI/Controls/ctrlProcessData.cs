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
	/// <summary>
	/// Shows the bits of a process data variable as cells.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlProcessData : ctrlObserverGraphic
	{
		#region Constants
		/// <summary>
		/// Height of the bit numbers above the cells.
		/// </summary>
		private const int CTOP = 18;
		/// <summary>
		/// Height of a cell.
		/// </summary>
		private const int CCELL = 26;
		#endregion

		#region Member
		private byte[] m_Value;
		private string m_VariableName;
		private string m_NumberRangeVariableName;
		private string m_NotUsedVariableName;
		private string m_Value1VariableName;
		private string m_Value2VariableName;
		private string m_Value3VariableName;
		private string m_Scope;
		private int m_BitRange;
		private uint m_BitNumberRange;
		private int m_BitNotUsedRange;
		#endregion

		#region Events
		/// <summary>
		/// Raised with the index of the clicked cell (0 = leftmost).
		/// </summary>
		public event EventHandler<BaseEventArgs<int>> BitClicked;
		#endregion

		#region Constructor
		public ctrlProcessData()
		{
			m_Scope = "GLOBAL";
			m_BitRange = 8;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Variable whose bytes (hex text) are shown.
		/// </summary>
		public string VariableName
		{
			get { return m_VariableName; }
			set { m_VariableName = value; }
		}

		/// <summary>
		/// Label shown under the block of numbered bits.
		/// </summary>
		public string NumberRangeVariableName
		{
			get { return m_NumberRangeVariableName; }
			set { m_NumberRangeVariableName = value; }
		}

		/// <summary>
		/// Label shown under the block of unused bits.
		/// </summary>
		public string NotUsedVariableName
		{
			get { return m_NotUsedVariableName; }
			set { m_NotUsedVariableName = value; }
		}

		/// <summary>
		/// Label of bit 0.
		/// </summary>
		public string Value1VariableName
		{
			get { return m_Value1VariableName; }
			set { m_Value1VariableName = value; }
		}

		/// <summary>
		/// Label of bit 1.
		/// </summary>
		public string Value2VariableName
		{
			get { return m_Value2VariableName; }
			set { m_Value2VariableName = value; }
		}

		/// <summary>
		/// Label of bit 2.
		/// </summary>
		public string Value3VariableName
		{
			get { return m_Value3VariableName; }
			set { m_Value3VariableName = value; }
		}

		/// <summary>
		/// Scope of the labels.
		/// </summary>
		public string Scope
		{
			get { return m_Scope; }
			set { m_Scope = value; }
		}

		/// <summary>
		/// Number of bits shown.
		/// </summary>
		public int BitRange
		{
			get { return m_BitRange; }
			set { m_BitRange = value; }
		}

		/// <summary>
		/// Number of the leftmost bits shown as one number.
		/// </summary>
		public uint BitNumberRange
		{
			get { return m_BitNumberRange; }
			set { m_BitNumberRange = value; }
		}

		/// <summary>
		/// Number of unused bits after the numbered ones.
		/// </summary>
		public int BitNotUsedRange
		{
			get { return m_BitNotUsedRange; }
			set { m_BitNotUsedRange = value; }
		}

		/// <summary>
		/// The process data bytes shown.
		/// </summary>
		public byte[] Value
		{
			get { return m_Value; }
			set
			{
				m_Value = value;
				Invalidate();
			}
		}

		protected override IEnumerable<string> Variables
		{
			get { return new string[] { m_VariableName }; }
		}

		protected override IEnumerable<string> LabelNames
		{
			get { return new string[] { m_NumberRangeVariableName, m_NotUsedVariableName, m_Value1VariableName, m_Value2VariableName, m_Value3VariableName }; }
		}

		private float CellWidth
		{
			get
			{
				if (m_BitRange <= 0)
				{
					return 0;
				}
				return (Width - 2f) / m_BitRange;
			}
		}
		#endregion

		#region Overrides
		protected override void OnValueChanged(string name)
		{
			Value = ToolFunctions.ConvertStringToByteArray(Convert.ToString(Raw(name)));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			float w = CellWidth;
			int number = (int)Math.Min(m_BitNumberRange, (uint)m_BitRange);
			int unused = Math.Min(m_BitNotUsedRange, m_BitRange - number);
			string[] values = new string[] { m_Value1VariableName, m_Value2VariableName, m_Value3VariableName };
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			center.LineAlignment = StringAlignment.Center;

			for (int i = 0; i < m_BitRange; i++)
			{
				int b = m_BitRange - 1 - i;
				RectangleF cell = new RectangleF(1 + i * w, CTOP, w, CCELL);
				Color back;
				if (i < number)
				{
					back = Color.FromArgb(220, 232, 245);
				}
				else if (i < number + unused)
				{
					back = Color.Gainsboro;
				}
				else if (Bit(b) == 1)
				{
					back = Color.FromArgb(150, 220, 150);
				}
				else
				{
					back = Color.White;
				}
				using (Brush brush = new SolidBrush(back))
				{
					g.FillRectangle(brush, cell);
				}
				g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
				g.DrawString(b.ToString(), Font, Brushes.Gray, new RectangleF(cell.X, 0, w, CTOP), center);
				int bit = Bit(b);
				g.DrawString(bit < 0 ? "-" : bit.ToString(), Font, Brushes.Black, cell, center);
				// single bits are captioned from bit 0 up
				if (i >= number + unused && b < values.Length && Label(values[b]) != "")
				{
					g.TranslateTransform(cell.X + w / 2 + Font.Height / 2, CTOP + CCELL + 4);
					g.RotateTransform(90);
					g.DrawString(Label(values[b]), Font, Brushes.Black, 0, 0);
					g.ResetTransform();
				}
			}

			float y = CTOP + CCELL + 4;
			StringFormat top = new StringFormat();
			top.Alignment = StringAlignment.Center;
			if (number > 0)
			{
				long n = 0;
				for (int b = m_BitRange - 1; b >= m_BitRange - number; b--)
				{
					n = (n << 1) | (uint)Math.Max(0, Bit(b));
				}
				RectangleF block = new RectangleF(1, y, number * w, Font.Height * 3);
				g.DrawString(n + "\n" + Label(m_NumberRangeVariableName), Font, Brushes.Black, block, top);
			}
			if (unused > 0)
			{
				g.DrawString(Label(m_NotUsedVariableName), Font, Brushes.Black, new RectangleF(1 + number * w, y, unused * w, Font.Height * 3), top);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			float w = CellWidth;
			if (w > 0 && e.X >= 1 && e.X < 1 + m_BitRange * w && BitClicked != null)
			{
				BitClicked(this, new BaseEventArgs<int>((int)((e.X - 1) / w)));
			}
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Bit (0, 1) of bit number b counted from the last byte's bit 0; -1 if there is none.
		/// </summary>
		private int Bit(int b)
		{
			if (m_Value == null || b / 8 >= m_Value.Length)
			{
				return -1;
			}
			return ToolFunctions.GetBit(m_Value[m_Value.Length - 1 - b / 8], b % 8);
		}
		#endregion
	}
}
