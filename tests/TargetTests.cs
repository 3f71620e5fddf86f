/*
 * Checks each scroll target alone: the user control clamps its pixel position, the row grid maps
 * positions to its top row, the pixel grid gives rows random heights, and a shown form keeps the
 * bar in step when grid rows are added.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace ScrollTest.Tests
{
	/// <summary>
	/// The three targets; the grids run on the stand-in grid in stubs/.
	/// </summary>
	public class TargetTests
	{
		[Fact]
		public void UserControlClampsToItsRange()
		{
			using (UserControl1 userControl = new UserControl1())
			{
				userControl.ScrollPosition = -10;
				Assert.Equal(0, userControl.ScrollPosition);

				userControl.ScrollPosition = 10000;
				Assert.Equal(800 - userControl.DisplayRectangle.Height, userControl.ScrollPosition);
			}
		}

		[Fact]
		public void GridByRowsScrollsTheTopRow()
		{
			using (UserControlGridScrollByRows grid = new UserControlGridScrollByRows())
			{
				Rectangle rectMove;
				// Positions are row numbers: 4 becomes TopRowIndex 4, and 0 is raised to row 1,
				// the first row below the header.
				grid.ScrollPosition = 4;
				Assert.Equal(4, grid.GridControl.TopRowIndex);

				grid.ScrollToBottom();
				Assert.Equal(grid.GridControl.GetMaximumPossibleTopRow(out rectMove), grid.ScrollPosition);
				Assert.True(grid.ScrollPosition > 1 + grid.GetLargeChangeValue());

				grid.ScrollPosition = 0;
				Assert.Equal(1, grid.GridControl.TopRowIndex);
			}
		}

		[Fact]
		public void GridByPixelsGivesEveryRowAShownRandomHeight()
		{
			using (UserControlGridScrollByPixels grid = new UserControlGridScrollByPixels())
			{
				GridControl gridControl = grid.GridControl;
				// Rows added after construction are checked like the first ones; raising RowCount
				// appends rows and raises RowsInserted.
				gridControl.RowCount += 5;

				for (int i = 1; i <= gridControl.RowCount; i++)
				{
					Assert.InRange(gridControl.RowHeights[i], 10, 199);
					Assert.Equal(gridControl.RowHeights[i].ToString(), gridControl[i, 1].CellValue);
				}
			}
		}

		[Fact]
		public void InsertedGridRowsUpdateScrollBar()
		{
			using (Form1 form = new Form1())
			{
				form.Show();
				((Button)form.Controls["m_buttonSetGridScrollableByRows"]).PerformClick();
				UserControlGridScrollByRows grid = (UserControlGridScrollByRows)form.Controls["m_UserControlGridScrollByRows"];
				VScrollBar bar = (VScrollBar)form.Controls["m_ScrollBarButtons"].Controls["m_vScrollBar"];
				int iMaximum = bar.Maximum;

				grid.GridControl.RowCount += 10;

				// Each appended row lifts the bar's Maximum by one.
				Assert.Equal(iMaximum + 10, bar.Maximum);
			}
		}
	}
}
