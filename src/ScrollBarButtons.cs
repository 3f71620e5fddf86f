/*
 * A user control that drives an IScrollable target with an up button, a down button and a vertical
 * scroll bar stacked between them. SetScrollableControl subscribes to the target's
 * ScrollSizeChanged. When the target also implements IScrollableWithScrollBar, the scroll bar's
 * range and value mirror it, and scroll bar moves write back to its ScrollPosition. The up and
 * down buttons page the target, then resync the bar and the buttons' enabled states.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace ScrollTest
{
    /// <summary>
    /// Summary description for ScrollBarButtons.
    /// </summary>
    public partial class ScrollBarButtons : System.Windows.Forms.UserControl
    {
        #region Members
            /// <summary>
            /// The padding values are in pixels. Each setter triggers a relayout once the handle
            /// exists.
            /// </summary>
            private int m_iTopBottomPad;
            private int m_iLeftRightPad;
            private int m_iInterButtonPad;
        #endregion

        #region Controls
        private ImageButton m_UpButton;
        private ImageButton m_DownButton;
        private System.Windows.Forms.VScrollBar m_vScrollBar;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors
        public ScrollBarButtons()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public int TopBottomPad
        {
            get{
                return m_iTopBottomPad;
            }
            set
            {
                m_iTopBottomPad = value;

                if(IsHandleCreated)
                    PerformLayout();
            }
        }

        public int LeftRightPad
        {
            get{
                return m_iLeftRightPad;
            }
            set
            {
                m_iLeftRightPad = value;
                if(IsHandleCreated)
                    PerformLayout();
            }
        }

        public int InterButtonPad
        {
            get
            {
                return m_iInterButtonPad;
            }
            set
            {
                m_iInterButtonPad = value;

                if(IsHandleCreated)
                    PerformLayout();
            }

        }
        #endregion

        #region needs
        //scrollable
        IScrollable m_ScrollableControl = null;
        /// <summary>
        /// This is the same object as m_ScrollableControl, or null when the target only implements
        /// IScrollable. In that case the scroll bar is never synced and its events do not write
        /// back.
        /// </summary>
        IScrollableWithScrollBar m_ScrollBarControl = null;
        /// <summary>
        /// Passing null detaches the current target and disables both buttons; Dispose relies on
        /// this. Passing the current target again unsubscribes and resubscribes, so the handler is
        /// never attached twice.
        /// </summary>
        public void SetScrollableControl( IScrollable a_ScrollableControl )
        {
            //disconnect before we lose the control
            if( m_ScrollableControl != null )
                m_ScrollableControl.ScrollSizeChanged -= new EventHandler(ScrollSizeChangedEventHandler);
            
            m_ScrollableControl = a_ScrollableControl;
            m_ScrollBarControl = a_ScrollableControl as IScrollableWithScrollBar;

            if( m_ScrollableControl != null )
            {
                m_ScrollableControl.ScrollSizeChanged += new EventHandler(ScrollSizeChangedEventHandler);
                if(m_ScrollBarControl != null)
                    UpdateScrollbarValues();

            }
            // This runs even for a null target, so detaching leaves both buttons disabled.
            SetEnabledState();
        }
        #endregion

        #region Cleanup
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Detaching removes this control's handler from the target's event, so the target
                // no longer holds a reference that calls into a disposed control.
                SetScrollableControl(null);
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
            
        #region client events
        protected void OnUpPressed(object a_sender, EventArgs a_args)
        {           
            if(m_ScrollableControl != null)
            {
                m_ScrollableControl.ScrollPageUp();
                // Setting the bar's Value can raise ValueChanged, which writes the same position
                // back to the target.
                UpdateScrollbarValues();
                SetEnabledState();
            }
        }

        protected void OnDownPressed(object a_sender, EventArgs a_args)
        {
            if(m_ScrollableControl != null)
            {
                m_ScrollableControl.ScrollPageDown();
                UpdateScrollbarValues();
                SetEnabledState();
            }
        }

        private void UpdateScrollbarValues()
        {
            if(m_ScrollBarControl == null)
                return;

            // Read before the range changes: moving Minimum or Maximum past Value moves Value, and
            // ValueChanged writes that into the target.
            int iScrollPosition = m_ScrollBarControl.ScrollPosition;

            // WinForms scroll bars reach only Maximum - LargeChange + 1 by dragging, so
            // LargeChange - 1 is added to let the thumb reach the last position. Example: max 90,
            // page 10 gives Maximum 99.
            m_vScrollBar.Maximum = m_ScrollBarControl.GetMaxScrollPosition() + m_ScrollBarControl.GetLargeChangeValue() - 1;
            // Maximum is assigned before Minimum. Each assignment can clamp the bar's Value, which
            // is why the position was saved first.
            m_vScrollBar.Minimum = m_ScrollBarControl.GetMinScrollPosition();

            m_vScrollBar.LargeChange = m_ScrollBarControl.GetLargeChangeValue();
            m_vScrollBar.SmallChange = m_ScrollBarControl.GetSmallChangeValue();

            Debug.WriteLine(string.Format("UpdateScrollbarValues(): Max={0}, Min={1}, LargeChange={2}, SmallChange={3}",
                m_vScrollBar.Maximum, m_vScrollBar.Minimum, m_vScrollBar.LargeChange, m_vScrollBar.SmallChange));
            Debug.WriteLine(string.Format("UpdateScrollbarValues(): Setting ScrollBar value {0} to ScrollPosition value {1}",
                m_vScrollBar.Value, m_ScrollBarControl.ScrollPosition));

            // The saved position must lie within the new Minimum to Maximum range, because
            // ScrollBar.Value throws ArgumentOutOfRangeException outside it.
            m_vScrollBar.Value = iScrollPosition;
        }
        /// <summary>
        /// With no target, both flags stay false and both buttons are disabled.
        /// </summary>
        private void SetEnabledState()
        {
            bool bCanUp = false;
            bool bCanDown = false;
            
            if(m_ScrollableControl != null)
            {
                bCanUp = m_ScrollableControl.CanScrollUp();
                bCanDown = m_ScrollableControl.CanScrollDown();
            }

            m_DownButton.Enabled = bCanDown;
            m_UpButton.Enabled = bCanUp;
        }

        /// <summary>
        /// The target raises this when its scrollable extent changes, so both the bar range and the
        /// button states are recomputed.
        /// </summary>
        private void ScrollSizeChangedEventHandler(object a_oSender, EventArgs a_eArgs)
        {
            UpdateScrollbarValues();
            SetEnabledState();
        }

        #endregion

        #region UC Events
        private void ScrollBarButtons_SizeChanged(object sender, System.EventArgs e)
        {
            //necessary to repaint because pads change depending on size
            Invalidate(true);
            //and I don't know why I need this, but I think the invalidate should be enough
            PerformLayout();
        }

        /// <summary>
        /// Up button at the top, Down button at the bottom, each LeftRightPad in from the sides and
        /// TopBottomPad from its end, sized by the image hint; the scroll bar fills the gap between
        /// them, InterButtonPad from each.
        /// </summary>
        private void ScrollBarButtons_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Example: a 50 x 312 client area, zero padding and buttons without images (aspect
            // 1.0) give 50-pixel buttons at the top and at 262. The bar then sits at 50 with a
            // height of 212.
            int iWidth = ClientSize.Width - 2 * m_iLeftRightPad;
            // Button heights come from the image aspect, so wide images give short buttons; the
            // bar absorbs whatever height remains.
            int iUpHeight = (int) (iWidth / m_UpButton.WidthOverHeightHint());
            int iDownHeight = (int) (iWidth / m_DownButton.WidthOverHeightHint());

            m_UpButton.SetBounds(m_iLeftRightPad, m_iTopBottomPad, iWidth, iUpHeight);
            m_DownButton.SetBounds(m_iLeftRightPad, ClientSize.Height - m_iTopBottomPad - iDownHeight, iWidth, iDownHeight);
            m_vScrollBar.SetBounds(m_iLeftRightPad, m_UpButton.Bottom + m_iInterButtonPad,
                iWidth, m_DownButton.Top - m_UpButton.Bottom - 2 * m_iInterButtonPad);
        }
        #endregion

        #region designer generated

        private void m_vScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            if(m_ScrollBarControl != null)
            {
                // ValueChanged fires for programmatic changes too, including the one made in
                // UpdateScrollbarValues, so this write can repeat the target's current position.
                m_ScrollBarControl.ScrollPosition = m_vScrollBar.Value;
                SetEnabledState();
            }
        }

        private void m_vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if(m_ScrollBarControl != null)
            {
                // Scroll reports NewValue before the bar's Value changes, so the target follows
                // drags as they happen. ValueChanged may then write the same value again.
                m_ScrollBarControl.ScrollPosition = e.NewValue;
                SetEnabledState();
            }
        }
        #endregion


    }
}
