/*
 * Exposes a grid's top row index as a clamped scroll position so that outside buttons can drive a
 * grid whose own scroll bars are disabled. The constructor splits the width evenly over the data
 * columns, turns on pixel scrolling and gives every row a random height. Inserting rows
 * re-randomizes all heights and raises ScrollSizeChanged. Each set of ScrollPosition clamps
 * between 1 and the grid's maximum possible top row before writing TopRowIndex.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Diagnostics;

namespace ScrollTest
{
	/// <summary>
	/// Grid with random row heights that scrolls vertically by pixels.
	/// </summary>
	public class UserControlGridScrollByPixels : System.Windows.Forms.UserControl, IScrollableWithScrollBar, IScrollable
	{
		private Syncfusion.Windows.Forms.Grid.GridControl m_GridControl;

		public Syncfusion.Windows.Forms.Grid.GridControl GridControl
		{
			get
			{
				return this.m_GridControl;
			}
		}

		/// <summary>
		/// Starts at 1, the value GetMinScrollPosition returns, so the stored position begins at
		/// its lower bound.
		/// </summary>
		private int	m_iScrollPosition = 1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlGridScrollByPixels()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Column 0 is excluded, and integer division drops any odd pixel; for example, a
			// 125-pixel grid with a 25-pixel column 0 and 2 columns gives (125 - 25) / 2 = 50
			// each.
			int widthOfEachColumn = (this.m_GridControl.Width - this.m_GridControl.ColWidths[0]) / this.m_GridControl.ColCount;
			for (int i=1; i<=this.m_GridControl.ColCount; i++)
				this.m_GridControl.ColWidths[i] = widthOfEachColumn;

			m_GridControl.VScrollPixel = true;
			m_GridControl.VScrollIncrement = GetSmallChangeValue();
			// Sets heights for the rows present at construction; rows added later are handled by
			// the RowsInserted handler.
			ResizeGridRowHeights();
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
			this.m_GridControl = new Syncfusion.Windows.Forms.Grid.GridControl();
			((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// m_GridControl
			// 
			this.m_GridControl.ColCount = 2;
			this.m_GridControl.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.m_GridControl.Location = new System.Drawing.Point(15, 15);
			this.m_GridControl.Name = "m_GridControl";
			this.m_GridControl.Size = new System.Drawing.Size(125, 125);
			this.m_GridControl.TabIndex = 0;
			this.m_GridControl.Text = "m_GridControl";
			this.m_GridControl.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.m_GridControl.RowsInserted += new Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventHandler(this.m_GridControl_RowsInserted);
			// 
			// UserControlGridScrollByPixels
			// 
			this.Controls.Add(this.m_GridControl);
			this.Name = "UserControlGridScrollByPixels";
			((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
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

		public int GetSmallChangeValue()
		{
			return 1;
		}

		public int GetLargeChangeValue()
		{
			// A page step moves six positions, whereas ScrollUp and ScrollDown move one.
			return 6;
		}

		#region Fire events
		private event EventHandler m_evScrollSizeChanged;

		public event EventHandler ScrollSizeChanged
		{
			add { m_evScrollSizeChanged += value; }
			remove { m_evScrollSizeChanged -= value; }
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

				// Out-of-range values are clamped rather than rejected: ScrollPageDown from 3 with
				// a maximum of 5 tries 9 and stores 5. PerformScroll runs even when the value is
				// unchanged.
				if (value < iMin)
					m_iScrollPosition = iMin;
				else if (value > iMax)
					m_iScrollPosition = iMax;
				else
					m_iScrollPosition = value;

				PerformScroll();
			}
		}

		public int GetMinScrollPosition()
		{
			int iMin = 1;
			Trace.WriteLine("GetMinScrollPosition() returned " + iMin);
			return iMin;
		}

		public int GetMaxScrollPosition()
		{
			Rectangle rectMove = new Rectangle();
			// Only the returned index is used; rectMove is filled by the grid and appears only in
			// the trace text.
			int iMaxTopRow = this.m_GridControl.GetMaximumPossibleTopRow(out rectMove);
			Trace.WriteLine(String.Format("GetMaximumPossibleTopRow() returned {0}, rectMove = {1}", iMaxTopRow, rectMove.ToString()));
			return iMaxTopRow;
		}


		#endregion

		#region Internal Methods
		/// <summary>
		/// Sets the scroll position of the contained control.
		/// </summary>
		private void PerformScroll()
		{
			this.SuspendLayout();

			this.m_GridControl.SuspendLayout();

			this.m_GridControl.TopRowIndex= m_iScrollPosition;

			this.m_GridControl.ResumeLayout(false);

			this.ResumeLayout(false);
		}
		#endregion

		private void ResizeGridRowHeights()
		{
			Random rnd = new Random((int)DateTime.Now.Ticks);
			for (int i=1; i<=m_GridControl.RowCount; i++)
			{
				// Next(200) yields 0 to 199 and Math.Max lifts anything under 10, so heights range
				// from 10 to 199; a draw of 4 becomes 10.
				int rowHeight = Math.Max(10, rnd.Next(200));
				m_GridControl.RowHeights[i] = rowHeight;
				m_GridControl[i, 1].CellValue = rowHeight.ToString();
			}		
		}

		private void m_GridControl_RowsInserted(object sender, Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventArgs e)
		{
			// Every row, old and new, gets a fresh height, so listeners are then told to re-read
			// the limits.
			ResizeGridRowHeights();
			if (m_evScrollSizeChanged != null)
				m_evScrollSizeChanged(this, EventArgs.Empty);
		}
	}
}
