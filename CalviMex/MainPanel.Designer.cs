namespace CalviMex
{
    partial class MainPanel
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
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.LeftPanel_Content = new System.Windows.Forms.Panel();
            this.collectionTree1 = new CalviMex.CollectionTree();
            this.historyTree1 = new CalviMex.HistoryTree();
            this.LeftToolBar = new DorsaVia.GToolBar();
            this.btnCollection = new System.Windows.Forms.ToolStripButton();
            this.btnHistory = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.LeftPanel.SuspendLayout();
            this.LeftPanel_Content.SuspendLayout();
            this.LeftToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // LeftPanel
            // 
            this.LeftPanel.Controls.Add(this.LeftPanel_Content);
            this.LeftPanel.Controls.Add(this.LeftToolBar);
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(300, 445);
            this.LeftPanel.TabIndex = 0;
            this.LeftPanel.Visible = false;
            this.LeftPanel.VisibleChanged += new System.EventHandler(this.LeftPanel_VisibleChanged);
            // 
            // LeftPanel_Content
            // 
            this.LeftPanel_Content.Controls.Add(this.collectionTree1);
            this.LeftPanel_Content.Controls.Add(this.historyTree1);
            this.LeftPanel_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftPanel_Content.Location = new System.Drawing.Point(0, 25);
            this.LeftPanel_Content.Name = "LeftPanel_Content";
            this.LeftPanel_Content.Size = new System.Drawing.Size(300, 420);
            this.LeftPanel_Content.TabIndex = 1;
            // 
            // collectionTree1
            // 
            this.collectionTree1.BackColor = System.Drawing.Color.White;
            this.collectionTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collectionTree1.Location = new System.Drawing.Point(0, 0);
            this.collectionTree1.Name = "collectionTree1";
            this.collectionTree1.Size = new System.Drawing.Size(300, 420);
            this.collectionTree1.TabIndex = 0;
            // 
            // historyTree1
            // 
            this.historyTree1.BackColor = System.Drawing.Color.White;
            this.historyTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historyTree1.Location = new System.Drawing.Point(0, 0);
            this.historyTree1.Name = "historyTree1";
            this.historyTree1.Size = new System.Drawing.Size(300, 420);
            this.historyTree1.TabIndex = 1;
            this.historyTree1.Visible = false;
            // 
            // LeftToolBar
            // 
            this.LeftToolBar.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.LeftToolBar.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.LeftToolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.LeftToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCollection,
            this.btnHistory});
            this.LeftToolBar.Location = new System.Drawing.Point(0, 0);
            this.LeftToolBar.Name = "LeftToolBar";
            this.LeftToolBar.Size = new System.Drawing.Size(300, 25);
            this.LeftToolBar.StylePlan = DorsaVia.GToolBar.mStylePlan.Office2007;
            this.LeftToolBar.TabIndex = 0;
            this.LeftToolBar.Text = "LeftToolBar";
            // 
            // btnCollection
            // 
            this.btnCollection.Checked = true;
            this.btnCollection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCollection.Name = "btnCollection";
            this.btnCollection.Size = new System.Drawing.Size(45, 22);
            this.btnCollection.Text = "收藏夹";
            this.btnCollection.Click += new System.EventHandler(this.btnCollection_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(57, 22);
            this.btnHistory.Text = "历史记录";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(220)))), ((int)(((byte)(247)))));
            this.splitter1.Location = new System.Drawing.Point(300, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 445);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // RightPanel
            // 
            this.RightPanel.BackColor = System.Drawing.Color.White;
            this.RightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightPanel.Location = new System.Drawing.Point(0, 0);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(786, 445);
            this.RightPanel.TabIndex = 2;
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RightPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.LeftPanel);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(786, 445);
            this.LeftPanel.ResumeLayout(false);
            this.LeftPanel.PerformLayout();
            this.LeftPanel_Content.ResumeLayout(false);
            this.LeftToolBar.ResumeLayout(false);
            this.LeftToolBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel LeftPanel;
        public System.Windows.Forms.Panel LeftPanel_Content;
        public System.Windows.Forms.Panel RightPanel;
        private System.Windows.Forms.Splitter splitter1;
        private DorsaVia.GToolBar LeftToolBar;
        private System.Windows.Forms.ToolStripButton btnCollection;
        private System.Windows.Forms.ToolStripButton btnHistory;
        private CollectionTree collectionTree1;
        private HistoryTree historyTree1;
    }
}
