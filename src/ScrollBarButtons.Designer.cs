namespace ScrollTest
{
    public partial class ScrollBarButtons
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_UpButton = new ScrollTest.ImageButton();
            this.m_DownButton = new ScrollTest.ImageButton();
            this.m_vScrollBar = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // m_UpButton
            // 
            this.m_UpButton.DisabledImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsDisabled.png");
            this.m_UpButton.DownImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsPressed.png");
            this.m_UpButton.Name = "m_UpButton";
            this.m_UpButton.TabIndex = 0;
            this.m_UpButton.Text = "Up";
            this.m_UpButton.UpImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsUp.png");
            this.m_UpButton.Pressed += new System.EventHandler(this.OnUpPressed);
            // 
            // m_DownButton
            // 
            this.m_DownButton.DisabledImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsDisabled.png");
            this.m_DownButton.DownImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsPressed.png");
            this.m_DownButton.Name = "m_DownButton";
            this.m_DownButton.TabIndex = 2;
            this.m_DownButton.Text = "Down";
            this.m_DownButton.UpImage = new System.Drawing.Bitmap(typeof(ScrollBarButtons), "ScrollBarButtonsUp.png");
            this.m_DownButton.Pressed += new System.EventHandler(this.OnDownPressed);
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.Name = "m_vScrollBar";
            this.m_vScrollBar.TabIndex = 1;
            this.m_vScrollBar.ValueChanged += new System.EventHandler(this.m_vScrollBar_ValueChanged);
            this.m_vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_vScrollBar_Scroll);
            // 
            // ScrollBarButtons
            // 
            this.Controls.Add(this.m_UpButton);
            this.Controls.Add(this.m_vScrollBar);
            this.Controls.Add(this.m_DownButton);
            this.Name = "ScrollBarButtons";
            this.Size = new System.Drawing.Size(50, 312);
            this.SizeChanged += new System.EventHandler(this.ScrollBarButtons_SizeChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ScrollBarButtons_Layout);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
