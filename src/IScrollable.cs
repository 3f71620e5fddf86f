using System;
using System.Windows.Forms;


namespace ScrollTest
{
	/// <summary>
	/// Interface that allows some behaviors of a control to be enabled/disabled via a toolbar control.
	/// </summary>
	public interface IScrollable
	{
		/// <summary>
		/// Tells if the control can scroll in the up direction.  Used to enable/disable buttons.
		/// </summary>
		/// <returns>True if can scroll in the up direction, false if not.</returns>
		bool CanScrollUp();

		/// <summary>
		/// Tells if the control can scroll in the down direction.  Used to enable/disable buttons.
		/// </summary>
		/// <returns>True if can scroll in the down direction, false if not.</returns>
		bool CanScrollDown();

		/// <summary>
		/// Scrolls the control in the up direction just one "line".
		/// </summary>
		void ScrollUp();

		/// <summary>
		/// Scrolls the control in the down direction just one "line".
		/// </summary>
		void ScrollDown();

		/// <summary>
		/// Scrolls the control in the up direction by one "page".
		/// </summary>
		void ScrollPageUp();

		/// <summary>
		/// Scrolls the control in the down direction by one "page".
		/// </summary>
		void ScrollPageDown();

		/// <summary>
		/// Scrolls the control in the up direction to the "top" of the control
		/// </summary>
		void ScrollToTop();

		/// <summary>
		/// Scrolls the control in the down direction to the "end" of the control
		/// </summary>
		void ScrollToBottom();

		/// <summary>
		/// Informs users that the size of the scrollable portion of the control has changed.
		/// </summary>
		event EventHandler ScrollSizeChanged;
	}


	/// <summary>
	/// Interface that allows some behaviors of a control to be enabled/disabled via a toolbar control.
	/// </summary>
	public interface IScrollableWithScrollBar :
			IScrollable
	{
		// The minimum value of the scroll position for this control.
		int GetMinScrollPosition();

		// The maximum value of the scroll position for this control.
		int GetMaxScrollPosition();

		// The small change value for the scroll position for this control.
		int GetSmallChangeValue();

		// The large change value for the scroll position for this control.
		int GetLargeChangeValue();

		/// <summary>
		/// The current scroll position of this control, that is, what is
		/// currently shown at the very top of the control.
		/// </summary>
		int ScrollPosition
		{
			// Units are up to the implementer: pixels in UserControl1, a top row index in both
			// grid controls, where the minimum is 1.
			get;
			// The shown implementations clamp assigned values into the minimum..maximum range
			// instead of throwing. They reapply the position to the view on every set, even when
			// it is unchanged.
			set;
		}

	}

}
