using DorsaVia;

namespace CalviMex
{
    partial class NavigateBar
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.stopAndRefreshButton1 = new DorsaVia.StopAndRefreshButton();
            this.goBackButton1 = new DorsaVia.GoBackButton();
            this.goForwardButton1 = new DorsaVia.GoForwardButton();
            this.gotoButton1 = new DorsaVia.GotoButton();
            this.queryButton1 = new DorsaVia.QueryButton();
            this.txtSearch = new CalviMex.SearchTextBox();
            this.URL = new CalviMex.WebAddressBox();
            this.SuspendLayout();
            // 
            // stopAndRefreshButton1
            // 
            this.stopAndRefreshButton1.BackColor = System.Drawing.Color.Transparent;
            this.stopAndRefreshButton1.ControlType = DorsaVia.StopAndRefreshButton.eControlType.Stop;
            this.stopAndRefreshButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.stopAndRefreshButton1.Location = new System.Drawing.Point(83, 7);
            this.stopAndRefreshButton1.Name = "stopAndRefreshButton1";
            this.stopAndRefreshButton1.Size = new System.Drawing.Size(32, 28);
            this.stopAndRefreshButton1.TabIndex = 21;
            this.stopAndRefreshButton1.Text = "stopAndRefreshButton1";
            this.stopAndRefreshButton1.UseVisualStyleBackColor = true;
            this.stopAndRefreshButton1.Click += new System.EventHandler(this.stopAndRefreshButton1_Click);
            this.stopAndRefreshButton1.MouseLeave += new System.EventHandler(this.stopAndRefreshButton1_MouseLeave);
            this.stopAndRefreshButton1.MouseHover += new System.EventHandler(this.stopAndRefreshButton1_MouseHover);
            // 
            // goBackButton1
            // 
            this.goBackButton1.BackColor = System.Drawing.Color.Transparent;
            this.goBackButton1.Enabled = false;
            this.goBackButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.goBackButton1.Location = new System.Drawing.Point(7, 8);
            this.goBackButton1.Name = "goBackButton1";
            this.goBackButton1.Size = new System.Drawing.Size(36, 26);
            this.goBackButton1.TabIndex = 22;
            this.goBackButton1.Text = "goBackButton1";
            this.goBackButton1.UseVisualStyleBackColor = false;
            this.goBackButton1.Click += new System.EventHandler(this.goBackButton1_Click);
            this.goBackButton1.MouseLeave += new System.EventHandler(this.goBackButton1_MouseLeave);
            this.goBackButton1.MouseHover += new System.EventHandler(this.goBackButton1_MouseHover);
            // 
            // goForwardButton1
            // 
            this.goForwardButton1.BackColor = System.Drawing.Color.Transparent;
            this.goForwardButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.goForwardButton1.Location = new System.Drawing.Point(42, 8);
            this.goForwardButton1.Name = "goForwardButton1";
            this.goForwardButton1.Size = new System.Drawing.Size(36, 26);
            this.goForwardButton1.TabIndex = 23;
            this.goForwardButton1.Text = "goForwardButton1";
            this.goForwardButton1.UseVisualStyleBackColor = false;
            this.goForwardButton1.Click += new System.EventHandler(this.goForwardButton1_Click);
            this.goForwardButton1.MouseLeave += new System.EventHandler(this.goForwardButton1_MouseLeave);
            this.goForwardButton1.MouseHover += new System.EventHandler(this.goForwardButton1_MouseHover);
            // 
            // gotoButton1
            // 
            this.gotoButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gotoButton1.BackColor = System.Drawing.Color.Transparent;
            this.gotoButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.gotoButton1.Location = new System.Drawing.Point(462, 7);
            this.gotoButton1.Name = "gotoButton1";
            this.gotoButton1.Size = new System.Drawing.Size(28, 27);
            this.gotoButton1.TabIndex = 24;
            this.gotoButton1.Text = "gotoButton1";
            this.gotoButton1.UseVisualStyleBackColor = false;
            this.gotoButton1.Click += new System.EventHandler(this.gotoButton1_Click);
            // 
            // queryButton1
            // 
            this.queryButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.queryButton1.BackColor = System.Drawing.Color.Transparent;
            this.queryButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
            this.queryButton1.Location = new System.Drawing.Point(659, 7);
            this.queryButton1.Name = "queryButton1";
            this.queryButton1.Size = new System.Drawing.Size(28, 27);
            this.queryButton1.TabIndex = 25;
            this.queryButton1.Text = "queryButton1";
            this.queryButton1.UseVisualStyleBackColor = false;
            this.queryButton1.Click += new System.EventHandler(this.queryButton1_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(495, 7);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(165, 29);
            this.txtSearch.TabIndex = 19;
            // 
            // URL
            // 
            this.URL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.URL.Location = new System.Drawing.Point(122, 7);
            this.URL.Name = "URL";
            this.URL.Size = new System.Drawing.Size(341, 29);
            this.URL.TabIndex = 6;
            this.URL.Leave += new System.EventHandler(this.URL_Leave);
            // 
            // NavigateBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.queryButton1);
            this.Controls.Add(this.gotoButton1);
            this.Controls.Add(this.goForwardButton1);
            this.Controls.Add(this.goBackButton1);
            this.Controls.Add(this.stopAndRefreshButton1);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.URL);
            this.Name = "NavigateBar";
            this.Size = new System.Drawing.Size(691, 40);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NavigateBar_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion

        private SearchTextBox txtSearch;
        public WebAddressBox URL;
        private StopAndRefreshButton stopAndRefreshButton1;
        private GoBackButton goBackButton1;
        private GoForwardButton goForwardButton1;
        private GotoButton gotoButton1;
        private QueryButton queryButton1;

    }
}
