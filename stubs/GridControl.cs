// Stand-in for the Syncfusion Windows Forms grid (Syncfusion.Windows.Forms.Grid), which no registry
// here serves. It is written from ScrollTest's two grid controls and holds only what they call: a
// plain painted grid with a header row and a header column, column widths, row heights, cell
// values and a top row. Settings that change nothing in its drawing are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	public enum GridScrollbarMode
	{
		Disabled
	}

	public delegate void GridRangeInsertedEventHandler(object sender, GridRangeInsertedEventArgs e);

	public class GridRangeInsertedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// One cell of the grid; its value is drawn as text.
	/// </summary>
	public class GridCell
	{
		public object CellValue { get; set; }
	}

	/// <summary>
	/// Grid of ColCount columns and RowCount rows below header row 0 and beside header column 0.
	/// Rows are drawn from TopRowIndex on, below the header row.
	/// </summary>
	public class GridControl : Control, ISupportInitialize
	{
		private const int DefaultColWidth = 64;
		private const int DefaultRowHeight = 20;

		private List<int> m_ColWidths = new List<int> { 35 };
		private List<int> m_RowHeights = new List<int> { DefaultRowHeight };
		private Dictionary<Point, GridCell> m_Cells = new Dictionary<Point, GridCell>();
		private int m_iTopRowIndex = 1;

		public event GridRangeInsertedEventHandler RowsInserted;

		public GridControl()
		{
			RowCount = 20;
		}

		public GridScrollbarMode HScrollBehavior { get; set; }
		public GridScrollbarMode VScrollBehavior { get; set; }
		public bool VScrollPixel { get; set; }
		public int VScrollIncrement { get; set; }

		/// <summary>
		/// Widths of header column 0 and of columns 1..ColCount.
		/// </summary>
		public List<int> ColWidths
		{
			get { return m_ColWidths; }
		}

		/// <summary>
		/// Heights of header row 0 and of rows 1..RowCount.
		/// </summary>
		public List<int> RowHeights
		{
			get { return m_RowHeights; }
		}

		public int ColCount
		{
			get { return m_ColWidths.Count - 1; }
			set
			{
				SetCount(m_ColWidths, value, DefaultColWidth);
				Invalidate();
			}
		}

		/// <summary>
		/// Raising the count appends rows of the default height and raises RowsInserted.
		/// </summary>
		public int RowCount
		{
			get { return m_RowHeights.Count - 1; }
			set
			{
				int iOldCount = RowCount;
				SetCount(m_RowHeights, value, DefaultRowHeight);
				if (value > iOldCount && RowsInserted != null)
					RowsInserted(this, new GridRangeInsertedEventArgs());
				Invalidate();
			}
		}

		public GridCell this[int a_iRow, int a_iCol]
		{
			get
			{
				Point key = new Point(a_iCol, a_iRow);
				if (!m_Cells.ContainsKey(key))
					m_Cells[key] = new GridCell();
				return m_Cells[key];
			}
		}

		public int TopRowIndex
		{
			get { return m_iTopRowIndex; }
			set
			{
				m_iTopRowIndex = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The smallest top row from which all remaining rows fit below the header row: 1 when all
		/// fit, the last row when even it alone does not. a_rectMove is the area that scrolls.
		/// </summary>
		public int GetMaximumPossibleTopRow(out Rectangle a_rectMove)
		{
			int iHeight = ClientSize.Height - m_RowHeights[0];
			a_rectMove = new Rectangle(0, m_RowHeights[0], ClientSize.Width, iHeight);

			int iTopRow = RowCount;
			int iRowsHeight = 0;
			for (int i = RowCount; i >= 1; i--)
			{
				iRowsHeight += m_RowHeights[i];
				if (iRowsHeight > iHeight)
					break;
				iTopRow = i;
			}
			return Math.Max(iTopRow, 1);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.FillRectangle(Brushes.White, ClientRectangle);

			int y = 0;
			for (int row = 0; row <= RowCount && y < ClientSize.Height; row = (row == 0) ? m_iTopRowIndex : row + 1)
			{
				int x = 0;
				for (int col = 0; col <= ColCount && x < ClientSize.Width; col++)
				{
					Rectangle rect = new Rectangle(x, y, m_ColWidths[col], m_RowHeights[row]);
					string sText;
					if (row == 0 || col == 0)
					{
						pe.Graphics.FillRectangle(SystemBrushes.Control, rect);
						sText = (row == 0 && col == 0) ? "" : Math.Max(row, col).ToString();
					}
					else
						sText = Convert.ToString(this[row, col].CellValue);

					pe.Graphics.DrawRectangle(Pens.Gray, rect);
					pe.Graphics.DrawString(sText, Font, Brushes.Black, rect);
					x += m_ColWidths[col];
				}
				y += m_RowHeights[row];
			}
			base.OnPaint(pe);
		}

		private static void SetCount(List<int> a_Sizes, int a_iCount, int a_iDefaultSize)
		{
			while (a_Sizes.Count <= a_iCount)
				a_Sizes.Add(a_iDefaultSize);
			if (a_Sizes.Count > a_iCount + 1)
				a_Sizes.RemoveRange(a_iCount + 1, a_Sizes.Count - a_iCount - 1);
		}
	}
}
