/*
 * Drives an IScrollable from six stacked buttons: each click calls the matching scroll method on
 * the assigned control and then re-reads CanScrollUp and CanScrollDown to enable or disable the
 * buttons. Assigning ScrollableControl refreshes the button states at once. A null control makes
 * every handler do nothing and leaves every button disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScrollTest
{
	/// <summary>
	/// Column of buttons that scrolls an IScrollable control.
	/// </summary>
	public class ScrollButtons : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button m_buttonPageDown;
		private System.Windows.Forms.Button m_buttonPageUp;
		private System.Windows.Forms.Button m_buttonDown;
		private System.Windows.Forms.Button m_buttonUp;

		/// <summary>
		/// Target of every click; may be null, which SetEnabledState and each click handler check
		/// before use.
		/// </summary>
		private IScrollable m_ScrollableControl;
		private System.Windows.Forms.Button m_buttonBottom;
		private System.Windows.Forms.Button m_buttonTop;

		/// <summary>
		/// Gets and sets the IScrollable control that this control will scroll.
		/// </summary>
		public IScrollable ScrollableControl
		{
			get
			{
				return m_ScrollableControl;
			}
			set
			{
				m_ScrollableControl = value;
				// Refresh now so the buttons reflect the new control, or all become disabled when
				// null is assigned.
				SetEnabledState();
			}
		}

		/// <summary>
		/// Sets the enabled state of controls based on the state of the ScrollableControl.
		/// </summary>
		private void SetEnabledState()
		{
			// Both flags start false so that a missing control disables all six buttons instead of
			// leaving their previous states.
			bool	bCanScrollUp = false;
			bool	bCanScrollDown = false;

			if (ScrollableControl != null)
			{
				bCanScrollUp = ScrollableControl.CanScrollUp();
				bCanScrollDown = ScrollableControl.CanScrollDown();
			}

			// Down, PageDown and Bottom share CanScrollDown, and Up, PageUp and Top share
			// CanScrollUp, so a control sitting at its minimum greys out the three upward buttons
			// while the downward ones stay usable.
			m_buttonDown.Enabled = m_buttonBottom.Enabled = m_buttonPageDown.Enabled = bCanScrollDown;
			m_buttonUp.Enabled = m_buttonPageUp.Enabled = m_buttonTop.Enabled = bCanScrollUp;
		}




		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ScrollButtons()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.m_buttonBottom = new System.Windows.Forms.Button();
			this.m_buttonTop = new System.Windows.Forms.Button();
			this.m_buttonPageDown = new System.Windows.Forms.Button();
			this.m_buttonPageUp = new System.Windows.Forms.Button();
			this.m_buttonDown = new System.Windows.Forms.Button();
			this.m_buttonUp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_buttonBottom
			// 
			this.m_buttonBottom.Location = new System.Drawing.Point(0, 270);
			this.m_buttonBottom.Name = "m_buttonBottom";
			this.m_buttonBottom.Size = new System.Drawing.Size(88, 48);
			this.m_buttonBottom.TabIndex = 13;
			this.m_buttonBottom.Text = "Bottom";
			this.m_buttonBottom.Click += new System.EventHandler(this.m_buttonBottom_Click);
			// 
			// m_buttonTop
			// 
			this.m_buttonTop.Name = "m_buttonTop";
			this.m_buttonTop.Size = new System.Drawing.Size(88, 48);
			this.m_buttonTop.TabIndex = 12;
			this.m_buttonTop.Text = "Top";
			this.m_buttonTop.Click += new System.EventHandler(this.m_buttonTop_Click);
			// 
			// m_buttonPageDown
			// 
			this.m_buttonPageDown.Location = new System.Drawing.Point(0, 216);
			this.m_buttonPageDown.Name = "m_buttonPageDown";
			this.m_buttonPageDown.Size = new System.Drawing.Size(88, 48);
			this.m_buttonPageDown.TabIndex = 11;
			this.m_buttonPageDown.Text = "PageDown";
			this.m_buttonPageDown.Click += new System.EventHandler(this.m_buttonPageDown_Click);
			// 
			// m_buttonPageUp
			// 
			this.m_buttonPageUp.Location = new System.Drawing.Point(0, 54);
			this.m_buttonPageUp.Name = "m_buttonPageUp";
			this.m_buttonPageUp.Size = new System.Drawing.Size(88, 48);
			this.m_buttonPageUp.TabIndex = 10;
			this.m_buttonPageUp.Text = "PageUp";
			this.m_buttonPageUp.Click += new System.EventHandler(this.m_buttonPageUp_Click);
			// 
			// m_buttonDown
			// 
			this.m_buttonDown.Location = new System.Drawing.Point(0, 162);
			this.m_buttonDown.Name = "m_buttonDown";
			this.m_buttonDown.Size = new System.Drawing.Size(88, 48);
			this.m_buttonDown.TabIndex = 9;
			this.m_buttonDown.Text = "Down";
			this.m_buttonDown.Click += new System.EventHandler(this.m_buttonDown_Click);
			// 
			// m_buttonUp
			// 
			this.m_buttonUp.Location = new System.Drawing.Point(0, 108);
			this.m_buttonUp.Name = "m_buttonUp";
			this.m_buttonUp.Size = new System.Drawing.Size(88, 48);
			this.m_buttonUp.TabIndex = 8;
			this.m_buttonUp.Text = "Up";
			this.m_buttonUp.Click += new System.EventHandler(this.m_buttonUp_Click);
			// 
			// ScrollButtons
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_buttonBottom,
																		  this.m_buttonTop,
																		  this.m_buttonPageDown,
																		  this.m_buttonPageUp,
																		  this.m_buttonDown,
																		  this.m_buttonUp});
			this.Name = "ScrollButtons";
			this.Size = new System.Drawing.Size(88, 320);
			this.ResumeLayout(false);

		}
		#endregion

		private void m_buttonTop_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollToTop();
				// Re-query after the move because it can reach a limit; after ScrollToTop the
				// target reports that it cannot scroll up, which disables the upward buttons.
				SetEnabledState();
			}
		}

		private void m_buttonPageUp_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollPageUp();
				SetEnabledState();
			}
		}

		private void m_buttonUp_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollUp();
				SetEnabledState();
			}
		}

		private void m_buttonDown_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollDown();
				SetEnabledState();
			}
		}

		private void m_buttonPageDown_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollPageDown();
				SetEnabledState();
			}
		
		}

		private void m_buttonBottom_Click(object sender, System.EventArgs e)
		{
			if (ScrollableControl != null)
			{
				ScrollableControl.ScrollToBottom();
				SetEnabledState();
			}
		
		}
	}
}
