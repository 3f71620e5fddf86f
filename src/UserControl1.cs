using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScrollTest
{
	/// <summary>
	/// Scrolls a tall contained control by moving it inside this control.
	/// </summary>
	public class UserControl1 : System.Windows.Forms.UserControl, IScrollableWithScrollBar, IScrollable
	{
		private CustomControl1 m_ContainedControl;
		/// <summary>
		/// Pixels of the contained control hidden above this control's top edge. The ScrollPosition
		/// setter keeps this between 0 and GetMaxScrollPosition().
		/// </summary>
		private	int	m_iScrollPosition = 0;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControl1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				return new Size(150, 150);
			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ContainedControl = new ScrollTest.CustomControl1();
			this.SuspendLayout();
			// 
			// m_ContainedControl
			// 
			this.m_ContainedControl.Location = new System.Drawing.Point(20, 0);
			this.m_ContainedControl.Name = "m_ContainedControl";
			this.m_ContainedControl.Size = new System.Drawing.Size(100, 800);
			this.m_ContainedControl.TabIndex = 0;
			this.m_ContainedControl.Text = "m_ContainedControl";
			this.Controls.Add(this.m_ContainedControl);
			this.Name = "UserControl1";
			this.SizeChanged += new System.EventHandler(this.UserControl1_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		#region IScrollable Members
		public bool CanScrollUp()
		{
			return ScrollPosition > GetMinScrollPosition();
		}

		public bool CanScrollDown()
		{
			return ScrollPosition < GetMaxScrollPosition();
		}

		public void ScrollUp()
		{
			ScrollPosition -= GetSmallChangeValue();
		}

		public void ScrollDown()
		{
			ScrollPosition += GetSmallChangeValue();
		}

		public void ScrollPageUp()
		{
			ScrollPosition -= GetLargeChangeValue();
		}

		public void ScrollPageDown()
		{
			ScrollPosition += GetLargeChangeValue();
		}

		public void ScrollToTop()
		{
			ScrollPosition = GetMinScrollPosition();
		}

		public void ScrollToBottom()
		{
			ScrollPosition = GetMaxScrollPosition();
		}

		public int GetMinScrollPosition()
		{
			return 0;
		}

		public int GetMaxScrollPosition()
		{
			// Example: contained height 800 and display height 150 give a maximum of 650. If the
			// contained control fits, the difference is negative and is raised to 0, so neither
			// direction can scroll.
			int iMaxScrollPosition = m_ContainedControl.Height - this.DisplayRectangle.Height;
			return Math.Max(iMaxScrollPosition, GetMinScrollPosition());
		}

		public int GetSmallChangeValue()
		{
			return 1;
		}

		public int GetLargeChangeValue()
		{
			// One page is the visible height. With a 150-pixel display, PageDown from 0 lands on
			// 150.
			return this.DisplayRectangle.Height;
		}

		#region Fire events
		private event EventHandler m_evScrollSizeChanged;

		public event EventHandler ScrollSizeChanged
		{
			add { m_evScrollSizeChanged += value; }
			remove { m_evScrollSizeChanged -= value; }
		}

		/// <summary>
		/// The maximum and the page both depend on the visible height.
		/// </summary>
		private void UserControl1_SizeChanged(object sender, System.EventArgs e)
		{
			// Re-clamped first: a taller display lowers the maximum.
			ScrollPosition = ScrollPosition;
			if (m_evScrollSizeChanged != null)
				m_evScrollSizeChanged(this, EventArgs.Empty);
		}

		#endregion
		#endregion

		#region IScrollableWithScrollBar Members
	
		public int ScrollPosition
		{
			get { return m_iScrollPosition; }
			set
			{
				int iMin = GetMinScrollPosition();
				int iMax = GetMaxScrollPosition();

				// Out-of-range values are clamped, not rejected. PageDown near the end therefore
				// stops exactly at the maximum.
				if (value < iMin)
					m_iScrollPosition = iMin;
				else if (value > iMax)
					m_iScrollPosition = iMax;
				else
					m_iScrollPosition = value;

				PerformScroll();
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Sets the scroll position of the contained control.
		/// </summary>
		private void PerformScroll()
		{
			this.SuspendLayout();

			m_ContainedControl.SuspendLayout();
			
			// move the contained control up so the scroll position is shown at the top
			m_ContainedControl.SetBounds(0, -m_iScrollPosition, 0, 0, BoundsSpecified.Y);
			
			m_ContainedControl.ResumeLayout(false);
			
			this.ResumeLayout(false);
		}
		#endregion

	}
}
