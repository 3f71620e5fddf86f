/*
 * Drives the program through a shown Form1, reaching each control by its designer name, and checks
 * that choosing a scroll target rewires the button column, the scroll bar and the property grid
 * together. Test parallelism is off for the assembly, so the forms are built and disposed one at a
 * time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScrollTest.Tests
{
	/// <summary>
	/// The jobs through Form1, its controls found by name as the program joins them.
	/// </summary>
	public class FormTests
	{
		private static Form1 ShowForm()
		{
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		/// <summary>
		/// Looks only among direct children, by Name; an unknown name gives null, which then fails
		/// at first use.
		/// </summary>
		private static Control Find(Control a_parent, string a_sName)
		{
			return a_parent.Controls[a_sName];
		}

		[Fact]
		public void StartsOnUserControlAndSelectorsMoveAllThree()
		{
			using (Form1 form = ShowForm())
			{
				ScrollButtons scrollButtons = (ScrollButtons)Find(form, "m_ScrollButtons");
				VScrollBar bar = (VScrollBar)Find(Find(form, "m_ScrollBarButtons"), "m_vScrollBar");
				PropertyGrid propertyGrid = (PropertyGrid)Find(form, "m_PropertyGrid");
				UserControl1 userControl = (UserControl1)Find(form, "m_userControl1");

				Assert.Same(userControl, scrollButtons.ScrollableControl);
				Assert.Same(userControl, propertyGrid.SelectedObject);
				// A scroll bar's highest reachable Value is Maximum - LargeChange + 1, so Maximum
				// is set so that this lands on the target's largest position; with 800 pixels of
				// content and 300 visible, 500 + 300 - 1 = 799.
				Assert.Equal(userControl.GetMaxScrollPosition() + userControl.GetLargeChangeValue() - 1, bar.Maximum);
				Assert.False(Find(form, "m_buttonSetUserControlScrollable").Enabled);

				((Button)Find(form, "m_buttonSetGridScrollableByRows")).PerformClick();

				UserControlGridScrollByRows grid = (UserControlGridScrollByRows)Find(form, "m_UserControlGridScrollByRows");
				Assert.Same(grid, scrollButtons.ScrollableControl);
				Assert.Same(grid, propertyGrid.SelectedObject);
				// Grid rows start at 1 below header row 0, so the bar's minimum follows the grid's
				// first row instead of 0.
				Assert.Equal(1, bar.Minimum);
				Assert.Equal(grid.GetMaxScrollPosition() + grid.GetLargeChangeValue() - 1, bar.Maximum);
				Assert.False(Find(form, "m_buttonSetGridScrollableByRows").Enabled);
				Assert.True(Find(form, "m_buttonSetUserControlScrollable").Enabled);
				Assert.True(Find(form, "m_buttonSetGridScrollableByPixels").Enabled);
			}
		}

		[Fact]
		public void ButtonColumnScrollsUserControl()
		{
			using (Form1 form = ShowForm())
			{
				Control scrollButtons = Find(form, "m_ScrollButtons");
				UserControl1 userControl = (UserControl1)Find(form, "m_userControl1");
				int iVisible = userControl.DisplayRectangle.Height;

				((Button)Find(scrollButtons, "m_buttonBottom")).PerformClick();
				Assert.Equal(800 - iVisible, userControl.ScrollPosition);
				Assert.False(Find(scrollButtons, "m_buttonDown").Enabled);
				Assert.False(Find(scrollButtons, "m_buttonPageDown").Enabled);
				Assert.False(Find(scrollButtons, "m_buttonBottom").Enabled);
				Assert.True(Find(scrollButtons, "m_buttonUp").Enabled);

				((Button)Find(scrollButtons, "m_buttonPageUp")).PerformClick();
				// Page up moves back one visible height: with 300 visible, 500 becomes 200.
				Assert.Equal(800 - 2 * iVisible, userControl.ScrollPosition);

				((Button)Find(scrollButtons, "m_buttonTop")).PerformClick();
				Assert.Equal(0, userControl.ScrollPosition);
				Assert.False(Find(scrollButtons, "m_buttonTop").Enabled);
			}
		}

		[Fact]
		public void SizeSetThroughPropertyGridUpdatesScrollBar()
		{
			using (Form1 form = ShowForm())
			{
				VScrollBar bar = (VScrollBar)Find(Find(form, "m_ScrollBarButtons"), "m_vScrollBar");
				PropertyGrid propertyGrid = (PropertyGrid)Find(form, "m_PropertyGrid");
				UserControl1 userControl = (UserControl1)propertyGrid.SelectedObject;

				// Setting Size through its property descriptor goes the same route as an edit in
				// the property grid, and the bar must follow it: LargeChange becomes the new
				// height and Maximum is recomputed from it.
				TypeDescriptor.GetProperties(userControl)["Size"].SetValue(userControl, new Size(150, 300));

				Assert.Equal(300, bar.LargeChange);
				Assert.Equal(userControl.GetMaxScrollPosition() + 300 - 1, bar.Maximum);
			}
		}
	}
}
