/*
 * Stand-in for ComponentOne's grid (C1.Win.C1FlexGrid.C1FlexGrid, "classic" API) on WinForms'
 * DataGridView, with the members the event lists use: grid row 0 is the fixed header row (the
 * DataGridView's column headers), columns come from ColumnInfo and are found by their key,
 * AddItem/SetData/SetCellImage fill rows, Rows/Cols count them.
 * ColumnInfo: "count,...,Columns:0{Name:\"KEY\";Caption:\"text\";Width:80;}\t1{...}".
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum AllowDraggingEnum { None, Columns, Rows, Both }
	public enum AllowSortingEnum { None, SingleColumn, MultiColumn }
	public enum FocusRectEnum { None, Light, Heavy, Solid, Raised, Inset }
	public enum HighLightEnum { Never, Always, WithFocus }

	/// <summary>
	/// One grid row; row 0 is the header.
	/// </summary>
	public class Row
	{
		private readonly C1FlexGrid m_Grid;

		internal Row(C1FlexGrid grid, int index)
		{
			m_Grid = grid;
			Index = index;
		}

		public int Index { get; }

		/// <summary>
		/// Content of a cell (the caption in row 0).
		/// </summary>
		public object this[int col]
		{
			get { return Index == 0 ? m_Grid.Columns[col].HeaderText : m_Grid.Rows2[Index - 1].Cells[col].Value; }
			set { m_Grid.SetData(Index, col, value); }
		}
	}

	public class RowCollection
	{
		private readonly C1FlexGrid m_Grid;

		internal RowCollection(C1FlexGrid grid) { m_Grid = grid; }

		/// <summary>
		/// Rows with the header; setting it adds empty rows or drops rows at the end.
		/// </summary>
		public int Count
		{
			get { return m_Grid.Rows2.Count + 1; }
			set
			{
				while (m_Grid.Rows2.Count > Math.Max(0, value - 1))
					m_Grid.Rows2.RemoveAt(m_Grid.Rows2.Count - 1);
				while (m_Grid.Rows2.Count < value - 1 && m_Grid.Columns.Count > 0)
					m_Grid.Rows2.Add();
			}
		}

		/// <summary>
		/// Height of the rows in pixels, at least the text's (Mono draws no text into a lower cell).
		/// </summary>
		public int DefaultSize
		{
			get { return m_Grid.RowTemplate.Height; }
			set { m_Grid.RowTemplate.Height = Math.Max(value, m_Grid.Font.Height + 5); m_Grid.ColumnHeadersHeight = m_Grid.RowTemplate.Height; }
		}

		public Row this[int index] { get { return new Row(m_Grid, index); } }
	}

	public class ColumnCollection
	{
		private readonly C1FlexGrid m_Grid;

		internal ColumnCollection(C1FlexGrid grid) { m_Grid = grid; }

		public int Count { get { return m_Grid.Columns.Count; } }
	}

	public class C1FlexGrid : DataGridView
	{
		private string m_ColumnInfo = "";
		private bool m_ExtendLastCol;

		public C1FlexGrid()
		{
			Rows = new RowCollection(this);
			Cols = new ColumnCollection(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			RowHeadersVisible = false;
			ReadOnly = true;
			BackgroundColor = Color.White;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		}

		internal DataGridViewRowCollection Rows2 { get { return base.Rows; } }

		/// <summary>
		/// All rows, the header row 0 included.
		/// </summary>
		public new RowCollection Rows { get; }

		public ColumnCollection Cols { get; }

		public AllowDraggingEnum AllowDragging
		{
			get { return AllowUserToOrderColumns ? AllowDraggingEnum.Columns : AllowDraggingEnum.None; }
			set { AllowUserToOrderColumns = value == AllowDraggingEnum.Columns || value == AllowDraggingEnum.Both; }
		}

		public bool AllowEditing
		{
			get { return !ReadOnly; }
			set { ReadOnly = !value; }
		}

		public AllowSortingEnum AllowSorting { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		/// <summary>
		/// Never: selected cells look like the others.
		/// </summary>
		public HighLightEnum HighLight
		{
			get { return m_HighLight; }
			set
			{
				m_HighLight = value;
				DefaultCellStyle.SelectionBackColor = value == HighLightEnum.Never ? Color.White : SystemColors.Highlight;
				DefaultCellStyle.SelectionForeColor = value == HighLightEnum.Never ? ForeColor : SystemColors.HighlightText;
			}
		}
		private HighLightEnum m_HighLight = HighLightEnum.Always;

		/// <summary>
		/// Style settings; kept, not applied.
		/// </summary>
		public string StyleInfo { get; set; }

		/// <summary>
		/// The last column fills the remaining width.
		/// </summary>
		public bool ExtendLastCol
		{
			get { return m_ExtendLastCol; }
			set { m_ExtendLastCol = value; Extend(); }
		}

		/// <summary>
		/// Defines the columns: their count, keys, captions and widths.
		/// </summary>
		public string ColumnInfo
		{
			get { return m_ColumnInfo; }
			set
			{
				m_ColumnInfo = value ?? "";
				Columns.Clear();
				int count;
				int.TryParse(m_ColumnInfo.Split(',')[0], out count);
				for (int i = 0; i < count; i++)
				{
					DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable, Name = "" };
					Match m = Regex.Match(m_ColumnInfo, @"(^|[:\t])" + i + @"\{([^}]*)\}");
					if (m.Success)
					{
						col.Name = Setting(m.Groups[2].Value, "Name");
						col.HeaderText = Setting(m.Groups[2].Value, "Caption");
						int width;
						if (int.TryParse(Setting(m.Groups[2].Value, "Width"), out width) && width > 0)
							col.Width = width;
					}
					Columns.Add(col);
				}
				Extend();
			}
		}

		private static string Setting(string settings, string key)
		{
			Match m = Regex.Match(settings, key + @":(""([^""]*)""|[^;]*)");
			return !m.Success ? "" : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value;
		}

		private void Extend()
		{
			for (int i = 0; i < Columns.Count; i++)
				Columns[i].AutoSizeMode = m_ExtendLastCol && i == Columns.Count - 1 ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
		}

		/// <summary>
		/// Appends a row with the items from column 0.
		/// </summary>
		public Row AddItem(object[] items)
		{
			return AddItem(items, Rows.Count, 0);
		}

		/// <summary>
		/// Inserts a row at rowIndex (1 = first row under the header) with the items from colIndex.
		/// </summary>
		public Row AddItem(object[] items, int rowIndex, int colIndex)
		{
			int at = Math.Max(0, Math.Min(rowIndex - 1, Rows2.Count));
			Rows2.Insert(at, 1);
			for (int i = 0; i < items.Length && colIndex + i < Columns.Count; i++)
				Rows2[at].Cells[colIndex + i].Value = items[i];
			return new Row(this, at + 1);
		}

		/// <summary>
		/// Sets a cell of the column with key colName (row 0: its caption).
		/// </summary>
		public void SetData(int row, string colName, object value)
		{
			if (Columns.Contains(colName))
				SetData(row, Columns[colName].Index, value);
		}

		public void SetData(int row, int col, object value)
		{
			if (row == 0)
				Columns[col].HeaderText = value == null ? "" : value.ToString();
			else
				Rows2[row - 1].Cells[col].Value = value;
		}

		/// <summary>
		/// Shows image at the left of a cell, before its text.
		/// </summary>
		public void SetCellImage(int row, int col, Image image)
		{
			if (row > 0)
			{
				Rows2[row - 1].Cells[col].Tag = image;
				InvalidateCell(col, row - 1);
			}
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			Image image = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? Rows2[e.RowIndex].Cells[e.ColumnIndex].Tag as Image : null;
			if (image == null || e.Handled)
				return;
			e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
			Rectangle r = e.CellBounds;
			int size = Math.Min(image.Height, r.Height - 2);
			e.Graphics.DrawImage(image, r.Left + 2, r.Top + (r.Height - size) / 2, size, size);
			Rectangle text = new Rectangle(r.Left + size + 4, r.Top, Math.Max(0, r.Width - size - 4), r.Height);
			TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			e.Handled = true;
		}
	}
}
