/*
 * A button control that draws one of three images, chosen by whether it is enabled and whether it
 * is pressed, and can draw its Text below the image or on top of it. A left mouse press sets
 * IsPressed, which repaints the button and raises Pressed. Any mouse release clears it again.
 * Disabling the button also clears the pressed state. The width and aspect hints measure the same
 * image-plus-text layout that OnPaint draws. A parent such as ScrollBarButtons uses them to size
 * the button.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ScrollTest
{
	/// <summary>
	/// Summary description for ImageButton.
	/// </summary>
	public class ImageButton : Control
	{
		/// <summary>
		/// This changes only through IsPressed, which ignores writes while the button is disabled.
		/// </summary>
		private bool m_bIsPressed;
		private Image m_upImage;
		private Image m_downImage;
		private Image m_disabledImage;
		private ImageAttributes m_imageAttributes;
        /// <summary>
        /// The label position is read only in OnPaint, and its setter does not invalidate, so a
        /// change shows at the next repaint.
        /// </summary>
        private LABEL_POSITION m_LabelPosition;
        /// <summary>
        /// When false, the image is stretched to fill its area; when true, it is letterboxed inside
        /// that area.
        /// </summary>
        private bool m_PreserveImageAspect;


        #region Events
        /// <summary>
        /// This is the backing delegate for Pressed. It is raised only from the IsPressed setter.
        /// </summary>
        private event EventHandler m_Pressed;

        public event EventHandler Pressed
        {
            add {m_Pressed += value;}
            remove {m_Pressed -= value;}
        }
        #endregion

        #region Constructors
        /// <summary>
        /// With null images, Image is null and OnPaint draws nothing of its own until images are
        /// assigned.
        /// </summary>
        public ImageButton()
            : this(null, null)
        {
        }

        public ImageButton( Image a_upImage, Image a_downImage ) 
		{		
			m_imageAttributes = new ImageAttributes();

			m_upImage = a_upImage;
            m_downImage = a_downImage;

            m_bIsPressed = false;
            m_PreserveImageAspect = false;

            m_LabelPosition = LABEL_POSITION.BELOW;
            
            // Double buffering paints into an off-screen buffer first, which avoids flicker when
            // the images swap on press and release.
            SetStyle(ControlStyles.DoubleBuffer, true);
        }
        #endregion

        #region public interfaces

        public bool PreserveImageAspect
        {
            get
            {
                return m_PreserveImageAspect;
            }
            set
            {
                m_PreserveImageAspect = value;
                
                // Before the handle exists there is nothing to lay out. The new value is simply
                // used by the first paint.
                if(IsHandleCreated)
                    PerformLayout();
            }
        }

        public Image UpImage
        {
            get {return m_upImage;}
            set
            {
                m_upImage = value;
                if(IsHandleCreated)
                    Invalidate();
            }
        }

        public Image DownImage
        {
            get {return m_downImage;}
            set
            {
                m_downImage = value;
                if(IsHandleCreated)
                    Invalidate();
            }
        }

        public Image DisabledImage
        {
            get{ return m_disabledImage;}
            set
            {
                m_disabledImage = value;
                if(IsHandleCreated)
                    Invalidate();
            }
        }

        /// <summary>
        /// The setter stores the value without invalidating.
        /// </summary>
        public LABEL_POSITION LabelPosition
        {
            get{ return m_LabelPosition; }
            set
            {
                m_LabelPosition = value;
            }
        }

        /// <summary>
        /// This hides the base Enabled property, so the pressed-state reset runs only when the
        /// property is set through an ImageButton reference.
        /// </summary>
        public new bool Enabled
        {
            get{ return base.Enabled;}
            set
            {
                // This must come before disabling, because IsPressed ignores writes once Enabled
                // is false. In the reverse order a disabled button could stay drawn with its down
                // image.
                if(!value)
                    IsPressed = false;
                
                base.Enabled = value;

                if(IsHandleCreated)
                    Invalidate();
            }
        }

        /// <summary>
        /// A write of true raises Pressed each time, even when the button is already pressed. A
        /// write of false only repaints.
        /// </summary>
        public bool IsPressed
        {
            get {return m_bIsPressed;}
            set
            {
                if(Enabled)
                {
                    m_bIsPressed = value;
                    if(IsHandleCreated)
                        Invalidate();
                    
                    if(value && m_Pressed != null)
                        m_Pressed(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Use this function to figure out how wide the button should be at
        /// the given height.
        /// </summary>
        /// <param name="a_iHeight"></param>
        /// <returns></returns>
        public int GetWidthHintFromHeight(int a_iHeight)
        {
            // The hint depends on the current state image, so it can differ between the enabled,
            // pressed and disabled states.
            if(Image == null)
            {
                if(Text != null)
                {
                    Graphics gTemp = this.CreateGraphics();
                    // Adding 2.5 before truncating rounds the measured width up and leaves about
                    // two pixels of slack.
                    int iWidth = (int) (gTemp.MeasureString(Text, Font).Width + 2.5);
                    gTemp.Dispose();
                    
                    return iWidth;
                }
                else
                    return 0;
            }
            else
            {
                if(Text != null && Text.Length > 0)
                {
                    Graphics gTemp = this.CreateGraphics();
                    SizeF stringSize = gTemp.MeasureString(Text, Font);
                    gTemp.Dispose();

                    // The image area is the height minus the text row and a 2-pixel gap, scaled by
                    // the image aspect. Example: height 100, a 50 x 40 image and 10-pixel text
                    // give 100 * 50 / 52 = 96.15, returned as 96 unless the text is wider.
                    double widthHint = (double) a_iHeight * Image.Width / (Image.Height + 2 + stringSize.Height);
                    
                    // The button is never narrower than its label, so wide text overrides the
                    // image-based width.
                    if(widthHint <= stringSize.Width)
                        return ((int) (stringSize.Width + 2.5));
                    else
                        return ((int) (widthHint + .5));
                }
                else
                    return (a_iHeight * Image.Width + Image.Height / 2) / Image.Height;
            }
        }
        /// <summary>
        /// The ratio uses the same image-plus-gap-plus-text denominator as GetWidthHintFromHeight.
        /// With no image it returns 1.0, so callers get a square button. A 40 x 20 image without
        /// text returns 2.0.
        /// </summary>
        public double WidthOverHeightHint()
        {
            if(Image == null)
                return 1.0;
            else if( ( Text != null )
                && (Text.Length > 0) )
            {
                Graphics gTemp = this.CreateGraphics();
                SizeF stringSize = gTemp.MeasureString( Text, Font );
                gTemp.Dispose();
                
                return ((double)Image.Width) / (Image.Height + 2 + stringSize.Height);
            }
            else
                return ((double)Image.Width) / Image.Height;
        }

        public int TextWidth
        {
            get{
                // Unlike the hint methods, this truncates the measured width with no rounding
                // margin.
                using(Graphics gTemp = CreateGraphics())
                    return (int) gTemp.MeasureString(Text, Font).Width;
            }
        }

		#endregion

		#region events
        override protected void OnMouseDown( MouseEventArgs a_args )
        {
            // Only the left button presses, but the base handler still runs for every button.
            if( a_args.Button.Equals(MouseButtons.Left) )
                IsPressed = true;
            base.OnMouseDown(a_args);
        }

		override protected void OnMouseUp( MouseEventArgs a_args )
		{
            // Any mouse button releases a pressed button, and the release raises no event.
            if(IsPressed)
                IsPressed = false;
            base.OnMouseUp(a_args);
		}

		/// <summary>
		/// Painting for toggle buttons is a bit harder.  We have to figure
		/// out when to use the up and down pictures.
		/// </summary>
		/// <param name="pe"></param>
		override protected void OnPaint(PaintEventArgs pe)
		{
            // With no state image nothing is drawn here, not even Text; only the base painting
            // runs.
            if(Image != null)
            {
                //Image and string case
                if(Text != null)
                {
                    if(Text.Length > 0)
                    {
                        // With a label below, the text takes a strip of its measured height at the
                        // bottom. The image gets the rest, minus a 2-pixel gap.
                        if(m_LabelPosition.Equals(LABEL_POSITION.BELOW))
                        {
                            SizeF stringSize = pe.Graphics.MeasureString(Text, Font);
                            // Widening the text box to the full control width lets centred
                            // alignment centre the label across the button.
                            stringSize.Width = Width;
                        
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;

                            //when we preserve the aspect of the image, we don't necessarily
                            //want to fill the full image area

                            RectangleF imageRect;
                            if(m_PreserveImageAspect)
                            {
                                // Example: Height 100 and text height 14 give an 84-pixel image
                                // area; a 40 x 20 image then wants 168 pixels of width.
                                float newHeight = Height - stringSize.Height - 2;

                                float newWidth = newHeight * Image.Width / Image.Height;
                                
                                if(newWidth < Width)
                                {
                                    imageRect = new RectangleF((Width - newWidth) / 2, 
                                        0, 
                                        newWidth,
                                        newHeight);
                                }
                                else
                                {
                                    // When the aspect width would overflow, the image is fitted to
                                    // the width and centred vertically. Width 50 with a 40 x 20
                                    // image gives 25 pixels, placed at (84 - 25) / 2 = 29.5. The
                                    // product is computed in integers, so it truncates before it
                                    // is converted to float.
                                    float scaledHeight = (Width * Image.Height)/Image.Width;
                                    imageRect = 
                                        new RectangleF(0, 
                                        (newHeight - scaledHeight) / 2,
                                        Width,
                                        scaledHeight);
                                }
                            }
                            else
                            {
                                // Without aspect preservation the image is stretched to the full
                                // width and the remaining height.
                                imageRect = 
                                    new RectangleF(new PointF(0, 0),
                                    new SizeF(Width, Height - stringSize.Height - 2));
                            }

                            pe.Graphics.DrawImage(Image, 
                                imageRect, 
                                new RectangleF(new PointF(0,0), 
                                new SizeF(Image.Width, Image.Height)), 
                                GraphicsUnit.Pixel);
                            
                            // The text rectangle starts one pixel below the image area's bottom
                            // edge, leaving the 2-pixel gap partly shared.
                            using(SolidBrush foreBrush = new SolidBrush(ForeColor))
                                pe.Graphics.DrawString(Text, Font,
                                    foreBrush,
                                    new RectangleF(  new PointF(0, Height - stringSize.Height - 1), stringSize), sf);
                            sf.Dispose();
                        }
                        else if(m_LabelPosition.Equals(LABEL_POSITION.ONTOP))
                        {
                            // With the label on top, the image fills the whole control and the
                            // text is centred both ways over it.
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;

                            RectangleF rect = new RectangleF(0, 0, Width, Height);

                            pe.Graphics.DrawImage(Image, 
                                rect, 
                                new RectangleF(new PointF(0, 0), 
                                new SizeF(Image.Width, Image.Height)), 
                                GraphicsUnit.Pixel);
                            
                            using(SolidBrush foreBrush = new SolidBrush(ForeColor))
                                pe.Graphics.DrawString(Text, Font,
                                    foreBrush,
                                    rect, sf);
                            sf.Dispose();
                        }

                    }
                    else
                        pe.Graphics.DrawImage(Image, 
                            new Rectangle(new Point(0,0),
                            Size), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                }
                else //image only
                    pe.Graphics.DrawImage(Image, 
                        new Rectangle(new Point(0,0),
                        Size), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
            }

			base.OnPaint(pe);
		}

		#endregion

        #region Helpers
        /// <summary>
        /// Disabled takes priority over pressed. DisabledImage is shown while disabled even if
        /// IsPressed is still true; if it is null, nothing is drawn.
        /// </summary>
        protected Image Image
        {
            get
            {
                if(!Enabled)
                    return m_disabledImage;
                else if(IsPressed)
                    return m_downImage;
                else
                    return m_upImage;
            }
        }
        #endregion

        /// <summary>
        /// BELOW is the constructor default. A value outside these two members draws no image or
        /// text.
        /// </summary>
        public enum LABEL_POSITION
        {
            BELOW ,
            ONTOP
        };
	}
}
