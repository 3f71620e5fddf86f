/*
 * A scrollable control that paints ten stacked "Cell" bands with black divider lines and a red
 * line over the sixth band, and forces its own position and size on every layout pass. The band
 * height is derived from the current Height on every paint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ScrollTest
{
    /// <summary>
    /// Its only members are the size default, the painting and the layout override; scrolling
    /// behaviour comes from the ScrollableControl base.
    /// </summary>
    public class CustomControl1 : ScrollableControl
    {
        public CustomControl1()
        {
        }

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(100, 800);
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.FillRectangle(Brushes.White, ClientRectangle);

            // Each band is a tenth of the height, so the default 800 gives 80-pixel bands; integer
            // division drops any remainder.
            int lineHeight = Height / 10;
            int currentY = 0;
            Pen blackPen = new Pen(Color.Black);
            Pen redPen = new Pen(Color.Red);
            // Eleven passes draw eleven lines: the ten band tops plus a closing bottom line.
            for (int i=0; i<11; i++)
            {
                // Index 5 is the sixth band, so "Cell 6" gets the red divider.
                if (i == 5)
                {
                    pe.Graphics.DrawLine(redPen, new Point(0, currentY), new Point(Width, currentY));
                    pe.Graphics.DrawString(string.Format("Cell {0}", i + 1), Font, blackPen.Brush, Width / 3f, currentY + lineHeight / 3);
                }
                else if (i < 10)
                {
                    pe.Graphics.DrawLine(blackPen, new Point(0, currentY), new Point(Width, currentY));
                    pe.Graphics.DrawString(string.Format("Cell {0}", i + 1), Font, blackPen.Brush, Width / 3f, currentY + lineHeight / 3);
                }
                else
                {
                    // At i = 10 currentY equals 10 * lineHeight, which can be the full Height and
                    // so one pixel past the last visible row. Stepping back by the pen width keeps
                    // the line inside: for Height 800 it draws at 799.
                    currentY -= (int)blackPen.Width;
                    pe.Graphics.DrawLine(blackPen, new Point(0, currentY), new Point(Width, currentY));
                }

                currentY += lineHeight;
            }
            blackPen.Dispose();
            redPen.Dispose();
            base.OnPaint(pe);
        }

        protected override void OnLayout(LayoutEventArgs a_lea)
        {
            //never layout, fixed size, always
            Bounds = new Rectangle(20, 20, 100, 300);
            // Assigning Bounds and then Size leaves the control at (20, 20) with size 100 x 800,
            // whatever layout asked for.
            Size = new Size(100, 800);
        }
    }
}
