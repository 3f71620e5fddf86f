/*
 * Checks the scroll-bar column on its own: how its bar and two image buttons mirror a target's
 * position and range, how the pad properties place them, and how an image button decides when it
 * is pressed and where it draws its label. Most tests build a Form1 without showing it and reach
 * the controls by designer name.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ScrollTest.Tests
{
	public class ScrollBarButtonsTests
	{
		/// <summary>
		/// Exposes the protected mouse and paint handlers so tests can feed events straight to the
		/// button without real input or a window.
		/// </summary>
		private class ClickableImageButton : ImageButton
		{
			public void PressMouse(MouseButtons a_button)
			{
				OnMouseDown(new MouseEventArgs(a_button, 1, 0, 0, 0));
			}

			public void ReleaseMouse()
			{
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			}

			public void PaintTo(Graphics a_graphics)
			{
				OnPaint(new PaintEventArgs(a_graphics, ClientRectangle));
			}
		}

		[Fact]
		public void BarAndButtonsFollowUserControl()
		{
			using (Form1 form = new Form1())
			{
				Control scrollBarButtons = form.Controls["m_ScrollBarButtons"];
				VScrollBar bar = (VScrollBar)scrollBarButtons.Controls["m_vScrollBar"];
				ImageButton upButton = (ImageButton)scrollBarButtons.Controls["m_UpButton"];
				ImageButton downButton = (ImageButton)scrollBarButtons.Controls["m_DownButton"];
				UserControl1 userControl = (UserControl1)form.Controls["m_userControl1"];
				int iVisible = userControl.DisplayRectangle.Height;

				Assert.Equal(0, bar.Minimum);
				// 799 is the last position plus one page minus 1: (800 - visible) + visible - 1.
				Assert.Equal(799, bar.Maximum);
				Assert.Equal(iVisible, bar.LargeChange);
				Assert.Equal(1, bar.SmallChange);
				Assert.False(upButton.Enabled);

				// Pressing the down button scrolls one page, and the bar's Value follows the
				// target.
				downButton.IsPressed = true;
				Assert.Equal(iVisible, userControl.ScrollPosition);
				Assert.Equal(iVisible, bar.Value);

				bar.Value = 100;
				Assert.Equal(100, userControl.ScrollPosition);

				// The lowest value a dragged thumb reaches is the target's maximum.
				bar.Value = bar.Maximum - bar.LargeChange + 1;
				Assert.Equal(userControl.GetMaxScrollPosition(), bar.Value);
				Assert.False(downButton.Enabled);
				Assert.True(upButton.Enabled);
			}
		}

		[Fact]
		public void ChoosingTargetKeepsItsPosition()
		{
			using (Form1 form = new Form1())
			{
				ScrollBarButtons scrollBarButtons = (ScrollBarButtons)form.Controls["m_ScrollBarButtons"];
				UserControlGridScrollByRows grid = (UserControlGridScrollByRows)form.Controls["m_UserControlGridScrollByRows"];
				grid.ScrollPosition = 5;

				// Choosing a target reads its current position into the bar rather than resetting
				// it to the top.
				scrollBarButtons.SetScrollableControl(grid);

				Assert.Equal(5, grid.ScrollPosition);
				Assert.Equal(5, ((VScrollBar)scrollBarButtons.Controls["m_vScrollBar"]).Value);
			}
		}

		[Fact]
		public void PadsPlaceButtonsAndBar()
		{
			using (ScrollBarButtons scrollBarButtons = new ScrollBarButtons())
			{
				scrollBarButtons.TopBottomPad = 3;
				scrollBarButtons.LeftRightPad = 4;
				scrollBarButtons.InterButtonPad = 5;
				scrollBarButtons.PerformLayout();
				ImageButton upButton = (ImageButton)scrollBarButtons.Controls["m_UpButton"];
				ImageButton downButton = (ImageButton)scrollBarButtons.Controls["m_DownButton"];
				Control bar = scrollBarButtons.Controls["m_vScrollBar"];

				// The control is 50 by 312 by default, so each child is 50 - 2 * 4 = 42 wide and
				// starts 4 in; the up button's height comes from that width and the button's
				// width-to-height hint, cut to an integer.
				Assert.Equal(new System.Drawing.Rectangle(4, 3, 42, (int)(42 / upButton.WidthOverHeightHint())), upButton.Bounds);
				Assert.Equal(4, downButton.Left);
				Assert.Equal(42, downButton.Width);
				Assert.Equal(312 - 3, downButton.Bottom);
				// The bar fills the gap between the buttons, with InterButtonPad above and below
				// it.
				Assert.Equal(new System.Drawing.Rectangle(4, upButton.Bottom + 5, 42, downButton.Top - 5 - upButton.Bottom - 5), bar.Bounds);
			}
		}

		[Fact]
		public void ImageButtonPressRules()
		{
			using (ClickableImageButton button = new ClickableImageButton())
			{
				int iPressed = 0;
				int iMouseEvents = 0;
				button.Pressed += delegate { iPressed++; };
				button.MouseDown += delegate { iMouseEvents++; };
				button.MouseUp += delegate { iMouseEvents++; };

				// A right press raises no Pressed event, yet both presses and the release still
				// raise MouseDown or MouseUp, which makes three.
				button.PressMouse(MouseButtons.Right);
				Assert.Equal(0, iPressed);
				button.PressMouse(MouseButtons.Left);
				Assert.Equal(1, iPressed);
				button.ReleaseMouse();
				Assert.False(button.IsPressed);
				Assert.Equal(3, iMouseEvents);

				// Disabling releases the button, and while it is disabled setting IsPressed has no
				// effect and raises nothing.
				button.Enabled = false;
				Assert.False(button.IsPressed);
				button.IsPressed = true;
				Assert.False(button.IsPressed);
				Assert.Equal(1, iPressed);
			}
		}

		[Fact]
		public void ImageButtonLabelSitsBelowAspectFittedImage()
		{
			using (ClickableImageButton button = new ClickableImageButton())
			using (Bitmap wideImage = new Bitmap(100, 20))
			using (Bitmap canvas = new Bitmap(50, 80))
			using (Graphics graphics = Graphics.FromImage(canvas))
			{
				using (Graphics imageGraphics = Graphics.FromImage(wideImage))
					imageGraphics.Clear(Color.Red);
				graphics.Clear(Color.White);
				button.Size = new Size(50, 80);
				button.UpImage = wideImage;
				button.PreserveImageAspect = true;
				button.Text = "W";
				button.ForeColor = Color.Black;

				button.PaintTo(graphics);

				// The image is 10 pixels high, centred in the image area; the label goes below it.
				bool bLabelAtBottom = false;
				// Pure red has brightness 0.5 and white 1, so only the black label can pass the
				// 0.3 test in the bottom 30 rows.
				for (int y = 50; y < 80; y++)
					for (int x = 0; x < 50; x++)
						bLabelAtBottom |= canvas.GetPixel(x, y).GetBrightness() < 0.3f;
				Assert.True(bLabelAtBottom);
			}
		}
	}
}
