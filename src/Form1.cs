/*
 * A test window that offers three scroll targets and two scroll-driver controls. Each "Set" button
 * points both drivers and the property grid at one target, then disables its own button and
 * enables the other two, so the disabled button always marks the current target. The constructor
 * runs the first handler so that the window opens with m_userControl1 selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScrollTest
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
    {
        #region Controls
            private System.Windows.Forms.Button m_buttonSetUserControlScrollable;
            private ScrollButtons m_ScrollButtons;
            private UserControlGridScrollByRows m_UserControlGridScrollByRows;
            private ScrollBarButtons m_ScrollBarButtons;
            private UserControlGridScrollByPixels m_UserControlGridScrollByPixels;
            private System.Windows.Forms.Button m_buttonSetGridScrollableByRows;
            private System.Windows.Forms.Button m_buttonSetGridScrollableByPixels;
            private System.Windows.Forms.PropertyGrid m_PropertyGrid;
            private UserControl1 m_userControl1;
        #endregion

        private System.ComponentModel.Container components = null;

		public Form1()
		{
 			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This runs after InitializeComponent because the handler uses the controls it
            // creates. Here it only picks the starting target and button state.
            m_buttonSetUserControlScrollable_Click(this, EventArgs.Empty);
            }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
            
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_buttonSetUserControlScrollable = new System.Windows.Forms.Button();
            this.m_ScrollButtons = new ScrollTest.ScrollButtons();
            this.m_buttonSetGridScrollableByRows = new System.Windows.Forms.Button();
            this.m_ScrollBarButtons = new ScrollTest.ScrollBarButtons();
            this.m_buttonSetGridScrollableByPixels = new System.Windows.Forms.Button();
            this.m_UserControlGridScrollByRows = new ScrollTest.UserControlGridScrollByRows();
            this.m_UserControlGridScrollByPixels = new ScrollTest.UserControlGridScrollByPixels();
            this.m_PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.m_userControl1 = new ScrollTest.UserControl1();
            this.SuspendLayout();
            // 
            // m_buttonSetUserControlScrollable
            // 
            this.m_buttonSetUserControlScrollable.BackColor = System.Drawing.Color.GhostWhite;
            this.m_buttonSetUserControlScrollable.Location = new System.Drawing.Point(232, 83);
            this.m_buttonSetUserControlScrollable.Name = "m_buttonSetUserControlScrollable";
            this.m_buttonSetUserControlScrollable.Size = new System.Drawing.Size(176, 32);
            this.m_buttonSetUserControlScrollable.TabIndex = 9;
            this.m_buttonSetUserControlScrollable.Text = "Set Scrollable User Control --->";
            this.m_buttonSetUserControlScrollable.Click += new System.EventHandler(this.m_buttonSetUserControlScrollable_Click);
            // 
            // m_ScrollButtons
            // 
            this.m_ScrollButtons.BackColor = System.Drawing.Color.Azure;
            this.m_ScrollButtons.Location = new System.Drawing.Point(24, 24);
            this.m_ScrollButtons.Name = "m_ScrollButtons";
            this.m_ScrollButtons.ScrollableControl = null;
            this.m_ScrollButtons.Size = new System.Drawing.Size(88, 320);
            this.m_ScrollButtons.TabIndex = 10;
            // 
            // m_buttonSetGridScrollableByRows
            // 
            this.m_buttonSetGridScrollableByRows.BackColor = System.Drawing.Color.GhostWhite;
            this.m_buttonSetGridScrollableByRows.Location = new System.Drawing.Point(232, 251);
            this.m_buttonSetGridScrollableByRows.Name = "m_buttonSetGridScrollableByRows";
            this.m_buttonSetGridScrollableByRows.Size = new System.Drawing.Size(176, 32);
            this.m_buttonSetGridScrollableByRows.TabIndex = 12;
            this.m_buttonSetGridScrollableByRows.Text = "Set Scrollable Grid by Rows --->";
            this.m_buttonSetGridScrollableByRows.Click += new System.EventHandler(this.m_buttonSetGridScrollableByRows_Click);
            // 
            // m_ScrollBarButtons
            // 
            this.m_ScrollBarButtons.InterButtonPad = 0;
            this.m_ScrollBarButtons.LeftRightPad = 0;
            this.m_ScrollBarButtons.Location = new System.Drawing.Point(136, 32);
            this.m_ScrollBarButtons.Name = "m_ScrollBarButtons";
            this.m_ScrollBarButtons.Size = new System.Drawing.Size(50, 312);
            this.m_ScrollBarButtons.TabIndex = 13;
            this.m_ScrollBarButtons.TopBottomPad = 0;
            // 
            // m_buttonSetGridScrollableByPixels
            // 
            this.m_buttonSetGridScrollableByPixels.BackColor = System.Drawing.Color.GhostWhite;
            this.m_buttonSetGridScrollableByPixels.Location = new System.Drawing.Point(232, 427);
            this.m_buttonSetGridScrollableByPixels.Name = "m_buttonSetGridScrollableByPixels";
            this.m_buttonSetGridScrollableByPixels.Size = new System.Drawing.Size(176, 32);
            this.m_buttonSetGridScrollableByPixels.TabIndex = 14;
            this.m_buttonSetGridScrollableByPixels.Text = "Set Scrollable Grid by Pixels --->";
            this.m_buttonSetGridScrollableByPixels.Click += new System.EventHandler(this.m_buttonSetGridScrollableByPixels_Click);
            // 
            // m_UserControlGridScrollByRows
            // 
            this.m_UserControlGridScrollByRows.Location = new System.Drawing.Point(424, 200);
            this.m_UserControlGridScrollByRows.Name = "m_UserControlGridScrollByRows";
            this.m_UserControlGridScrollByRows.ScrollPosition = 1;
            this.m_UserControlGridScrollByRows.TabIndex = 15;
            // 
            // m_UserControlGridScrollByPixels
            // 
            this.m_UserControlGridScrollByPixels.Location = new System.Drawing.Point(424, 376);
            this.m_UserControlGridScrollByPixels.Name = "m_UserControlGridScrollByPixels";
            this.m_UserControlGridScrollByPixels.ScrollPosition = 1;
            this.m_UserControlGridScrollByPixels.TabIndex = 0;
            // 
            // m_PropertyGrid
            // 
            this.m_PropertyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_PropertyGrid.CommandsVisibleIfAvailable = true;
            this.m_PropertyGrid.LargeButtons = false;
            this.m_PropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.m_PropertyGrid.Location = new System.Drawing.Point(688, 40);
            this.m_PropertyGrid.Name = "m_PropertyGrid";
            this.m_PropertyGrid.Size = new System.Drawing.Size(216, 480);
            this.m_PropertyGrid.TabIndex = 16;
            this.m_PropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.m_PropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // m_userControl1
            // 
            this.m_userControl1.Location = new System.Drawing.Point(424, 24);
            this.m_userControl1.Name = "m_userControl1";
            this.m_userControl1.ScrollPosition = 0;
            this.m_userControl1.TabIndex = 17;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(936, 561);
            this.Controls.Add(this.m_userControl1);
            this.Controls.Add(this.m_PropertyGrid);
            this.Controls.Add(this.m_UserControlGridScrollByPixels);
            this.Controls.Add(this.m_UserControlGridScrollByRows);
            this.Controls.Add(this.m_buttonSetGridScrollableByPixels);
            this.Controls.Add(this.m_ScrollBarButtons);
            this.Controls.Add(this.m_buttonSetGridScrollableByRows);
            this.Controls.Add(this.m_ScrollButtons);
            this.Controls.Add(this.m_buttonSetUserControlScrollable);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run shows the form and runs the message loop on this STA thread until
			// the form closes.
			Application.Run(new Form1());
		}

        /// <summary>
        /// Three target handlers follow the same pattern: attach the drivers, show the target in
        /// the property grid, then swap which button is disabled.
        /// </summary>
        private void m_buttonSetUserControlScrollable_Click(object sender, System.EventArgs e)
        {
            // Set User Control Scrollable
            m_ScrollButtons.ScrollableControl = m_userControl1;
            // SetScrollableControl detaches the previous target's ScrollSizeChanged handler before
            // attaching this one, so switching targets repeatedly never leaves stale
            // subscriptions.
            m_ScrollBarButtons.SetScrollableControl(m_userControl1);

            // The property grid shows the active target, so edits made there act on the control
            // the drivers are scrolling.
            m_PropertyGrid.SelectedObject = m_userControl1;

            // Disabling the current target's button stops a second selection of the control that
            // is already attached.
            m_buttonSetUserControlScrollable.Enabled = false;
            m_buttonSetGridScrollableByRows.Enabled = true;
            m_buttonSetGridScrollableByPixels.Enabled = true;
        }

        private void m_buttonSetGridScrollableByRows_Click(object sender, System.EventArgs e)
        {
            // Set Grid using row scrolling Scrollable
            m_ScrollButtons.ScrollableControl = m_UserControlGridScrollByRows;
            // This target is scrolled by rows; the drivers do not depend on its units because they
            // only call the shared scroll interface.
            m_ScrollBarButtons.SetScrollableControl(m_UserControlGridScrollByRows);

            m_PropertyGrid.SelectedObject = m_UserControlGridScrollByRows;

            m_buttonSetUserControlScrollable.Enabled = true;
            m_buttonSetGridScrollableByRows.Enabled = false;
            m_buttonSetGridScrollableByPixels.Enabled = true;
        }

        private void m_buttonSetGridScrollableByPixels_Click(object sender, System.EventArgs e)
        {
            // Set Grid using pixel scrolling Scrollable
            m_ScrollButtons.ScrollableControl = m_UserControlGridScrollByPixels;
            // Same wiring as the other handlers, pointed at the pixel-scrolling grid.
            m_ScrollBarButtons.SetScrollableControl(m_UserControlGridScrollByPixels);
            m_PropertyGrid.SelectedObject = m_UserControlGridScrollByPixels;

            m_buttonSetUserControlScrollable.Enabled = true;
            m_buttonSetGridScrollableByRows.Enabled = true;
            m_buttonSetGridScrollableByPixels.Enabled = false;
        }
    }
}
