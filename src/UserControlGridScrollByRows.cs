/*
 * Exposes a grid's top row index as a clamped scroll position so that outside buttons can drive a
 * grid whose own scroll bars are disabled. A line step is 1 row and a page step is 6. The lower
 * bound is row 1, and the upper bound comes from the grid's GetMaximumPossibleTopRow; both bounds
 * are written to Trace on every query. Inserting rows only raises ScrollSizeChanged so that
 * listeners can re-read the bounds.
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
	/// Grid whose scroll position is its top row index.
	/// </summary>
	public class UserControlGridScrollByRows : System.Windows.Forms.UserControl, IScrollableWithScrollBar, IScrollable
	{
		private Syncfusion.Windows.Forms.Grid.GridControl gridControl1;

		public Syncfusion.Windows.Forms.Grid.GridControl GridControl
		{
			get
			{
				return this.gridControl1;
			}
		}

		/// <summary>
		/// Starts at the lower bound of 1; it is not pushed into the grid until ScrollPosition is
		/// first set.
		/// </summary>
		private int	m_iScrollPosition = 1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlGridScrollByRows()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both data columns get equal shares of the width left after column 0, and integer
			// division drops any odd pixel; for example, 125 - 24 = 101 gives 50 each.
			int widthOfEachColumn = (this.gridControl1.Width - this.gridControl1.ColWidths[0]) / this.gridControl1.ColCount;
			for (int i=1; i<=this.gridControl1.ColCount; i++)
				this.gridControl1.ColWidths[i] = widthOfEachColumn;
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
			this.gridControl1 = new Syncfusion.Windows.Forms.Grid.GridControl();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.ColCount = 2;
			this.gridControl1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridControl1.Location = new System.Drawing.Point(15, 15);
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(125, 125);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.Text = "gridControl1";
			this.gridControl1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridControl1.RowsInserted += new Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventHandler(this.gridControl1_RowsInserted);
			// 
			// UserControlGridScrollByRows
			// 
			this.Controls.Add(this.gridControl1);
			this.Name = "UserControlGridScrollByRows";
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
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
			// Calls GetMaxScrollPosition, so each check queries the grid and writes a trace line.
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
			// Six rows per page, a constant that does not depend on row heights or the visible
			// area.
			return 6;
		}

		#region Fire events
		private event EventHandler m_evScrollSizeChanged;

		public event EventHandler ScrollSizeChanged
		{
			add { m_evScrollSizeChanged += value; }
			remove { m_evScrollSizeChanged -= value; }
		}

		private void gridControl1_RowsInserted(object sender, Syncfusion.Windows.Forms.Grid.GridRangeInsertedEventArgs e)
		{
			// Raised without touching the position; subscribers decide whether to refresh.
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

				// Min is checked first, so if the grid reports a maximum below 1, values of 1 or
				// more are stored as that maximum and lower values are stored as 1.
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
			int iMaxTopRow = this.gridControl1.GetMaximumPossibleTopRow(out rectMove);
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

			this.gridControl1.SuspendLayout();

			// The clamped value is handed to the grid as its top row index.
			this.gridControl1.TopRowIndex= m_iScrollPosition;

			this.gridControl1.ResumeLayout(false);

			this.ResumeLayout(false);
		}
		#endregion
	}
}
