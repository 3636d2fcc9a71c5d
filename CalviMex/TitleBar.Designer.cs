namespace CalviMex
{
    partial class TitleBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.sideButton1 = new DorsaVia.SideButton();
            this.RightPanel = new System.Windows.Forms.Panel();
            this.pBoxCut = new DorsaVia.GPictureBox(this.components);
            this.goLeftButton1 = new DorsaVia.GoLeftButton();
            this.homeButton1 = new DorsaVia.HomeButton();
            this.goRightButton1 = new DorsaVia.GoRightButton();
            this.downButton1 = new DorsaVia.DownButton();
            this.CutMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmCopyScreenArea = new System.Windows.Forms.ToolStripMenuItem();
            this.cmCopyScreenFull = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseOther = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAddAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRefreshAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemStopAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MidPanel = new System.Windows.Forms.Panel();
            this.AddButton = new DorsaVia.AddButton();
            this.GdownMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LeftPanel.SuspendLayout();
            this.RightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCut)).BeginInit();
            this.CutMenu.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.MidPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(188, 220, 247);
            this.BottomPanel.Location = new System.Drawing.Point(7, 39);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(613, 4);
            this.BottomPanel.TabIndex = 0;
            // 
            // LeftPanel
            // 
            this.LeftPanel.Controls.Add(this.sideButton1);
            this.LeftPanel.Location = new System.Drawing.Point(0, 1);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(30, 30);
            this.LeftPanel.TabIndex = 1;
            // 
            // sideButton1
            // 
            this.sideButton1.BackColor = System.Drawing.Color.Transparent;
            this.sideButton1.ForeColor = System.Drawing.Color.FromArgb(147, 182, 230);
            this.sideButton1.Location = new System.Drawing.Point(6, 5);
            this.sideButton1.Name = "sideButton1";
            this.sideButton1.Size = new System.Drawing.Size(21, 20);
            this.sideButton1.TabIndex = 2;
            this.sideButton1.Text = "sideButton1";
            this.sideButton1.UseVisualStyleBackColor = false;
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.pBoxCut);
            this.RightPanel.Controls.Add(this.goLeftButton1);
            this.RightPanel.Controls.Add(this.homeButton1);
            this.RightPanel.Controls.Add(this.goRightButton1);
            this.RightPanel.Controls.Add(this.downButton1);
            this.RightPanel.Location = new System.Drawing.Point(628, 1);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(122, 30);
            this.RightPanel.TabIndex = 2;
            // 
            // pBoxCut
            // 
            this.pBoxCut.DefaultImage = null;
            this.pBoxCut.InvalidationImage = null;
            this.pBoxCut.Location = new System.Drawing.Point(51, 7);
            this.pBoxCut.MouseDownImage = null;
            this.pBoxCut.MouseEnterImage = null;
            this.pBoxCut.MouseLeaveImage = null;
            this.pBoxCut.Name = "pBoxCut";
            this.pBoxCut.Size = new System.Drawing.Size(16, 16);
            this.pBoxCut.TabIndex = 4;
            this.pBoxCut.TabStop = false;
            this.pBoxCut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBoxCut_MouseClick);
            // 
            // goLeftButton1
            // 
            this.goLeftButton1.BackColor = System.Drawing.Color.Transparent;
            this.goLeftButton1.ForeColor = System.Drawing.Color.FromArgb(67, 129, 193);
            this.goLeftButton1.Location = new System.Drawing.Point(4, 6);
            this.goLeftButton1.Name = "goLeftButton1";
            this.goLeftButton1.Size = new System.Drawing.Size(19, 17);
            this.goLeftButton1.TabIndex = 3;
            this.goLeftButton1.Text = "goLeftButton1";
            this.goLeftButton1.UseVisualStyleBackColor = false;
            this.goLeftButton1.Visible = false;
            this.goLeftButton1.Click += new System.EventHandler(this.goLeftButton1_Click);
            // 
            // homeButton1
            // 
            this.homeButton1.BackColor = System.Drawing.Color.Transparent;
            this.homeButton1.ForeColor = System.Drawing.Color.FromArgb(67, 129, 193);
            this.homeButton1.Location = new System.Drawing.Point(72, 3);
            this.homeButton1.Name = "homeButton1";
            this.homeButton1.Size = new System.Drawing.Size(22, 22);
            this.homeButton1.TabIndex = 2;
            this.homeButton1.Text = "homeButton1";
            this.homeButton1.UseVisualStyleBackColor = false;
            this.homeButton1.Click += new System.EventHandler(this.homeButton1_Click);
            // 
            // goRightButton1
            // 
            this.goRightButton1.BackColor = System.Drawing.Color.Transparent;
            this.goRightButton1.ForeColor = System.Drawing.Color.FromArgb(67, 129, 193);
            this.goRightButton1.Location = new System.Drawing.Point(27, 6);
            this.goRightButton1.Name = "goRightButton1";
            this.goRightButton1.Size = new System.Drawing.Size(19, 17);
            this.goRightButton1.TabIndex = 2;
            this.goRightButton1.Text = "goRightButton1";
            this.goRightButton1.UseVisualStyleBackColor = false;
            this.goRightButton1.Visible = false;
            this.goRightButton1.Click += new System.EventHandler(this.goRightButton1_Click);
            // 
            // downButton1
            // 
            this.downButton1.BackColor = System.Drawing.Color.Transparent;
            this.downButton1.ForeColor = System.Drawing.Color.FromArgb(67, 129, 193);
            this.downButton1.Location = new System.Drawing.Point(97, 3);
            this.downButton1.Name = "downButton1";
            this.downButton1.Size = new System.Drawing.Size(22, 22);
            this.downButton1.TabIndex = 2;
            this.downButton1.Text = "downButton1";
            this.downButton1.UseVisualStyleBackColor = false;
            this.downButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.downButton1_MouseClick);
            // 
            // CutMenu
            // 
            this.CutMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmCopyScreenArea,
            this.cmCopyScreenFull});
            this.CutMenu.Name = "CutMenu";
            this.CutMenu.Size = new System.Drawing.Size(119, 48);
            // 
            // cmCopyScreenArea
            // 
            this.cmCopyScreenArea.Name = "cmCopyScreenArea";
            this.cmCopyScreenArea.Size = new System.Drawing.Size(118, 22);
            this.cmCopyScreenArea.Text = "区域截图";
            this.cmCopyScreenArea.Click += new System.EventHandler(this.cmCopyScreenArea_Click);
            // 
            // cmCopyScreenFull
            // 
            this.cmCopyScreenFull.Name = "cmCopyScreenFull";
            this.cmCopyScreenFull.Size = new System.Drawing.Size(118, 22);
            this.cmCopyScreenFull.Text = "全屏截图";
            this.cmCopyScreenFull.Click += new System.EventHandler(this.cmCopyScreenFull_Click);
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemClose,
            this.MenuItemCloseOther,
            this.MenuItemCloseAll,
            this.toolStripMenuItem1,
            this.MenuItemAdd,
            this.MenuItemAddAll,
            this.toolStripMenuItem2,
            this.MenuItemRefresh,
            this.MenuItemRefreshAll,
            this.toolStripMenuItem3,
            this.MenuItemStop,
            this.MenuItemStopAll});
            this.ContextMenuStrip1.Name = "GdownMenu";
            this.ContextMenuStrip1.Size = new System.Drawing.Size(209, 220);
            this.ContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // MenuItemClose
            // 
            this.MenuItemClose.Name = "MenuItemClose";
            this.MenuItemClose.ShortcutKeyDisplayString = "";
            this.MenuItemClose.Size = new System.Drawing.Size(208, 22);
            this.MenuItemClose.Text = "关闭(&C)";
            this.MenuItemClose.Click += new System.EventHandler(this.MenuItemClose_Click);
            // 
            // MenuItemCloseOther
            // 
            this.MenuItemCloseOther.Name = "MenuItemCloseOther";
            this.MenuItemCloseOther.Size = new System.Drawing.Size(208, 22);
            this.MenuItemCloseOther.Text = "关闭其它页面(&O)";
            this.MenuItemCloseOther.Click += new System.EventHandler(this.MenuItemCloseOther_Click);
            // 
            // MenuItemCloseAll
            // 
            this.MenuItemCloseAll.Name = "MenuItemCloseAll";
            this.MenuItemCloseAll.Size = new System.Drawing.Size(208, 22);
            this.MenuItemCloseAll.Text = "关闭所有页面(&W)";
            this.MenuItemCloseAll.Click += new System.EventHandler(this.MenuItemCloseAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(205, 6);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(208, 22);
            this.MenuItemAdd.Text = "添加到收藏夹(&A)";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemAddAll
            // 
            this.MenuItemAddAll.Name = "MenuItemAddAll";
            this.MenuItemAddAll.Size = new System.Drawing.Size(208, 22);
            this.MenuItemAddAll.Text = "添加所有页面到收藏夹(&B)";
            this.MenuItemAddAll.Click += new System.EventHandler(this.MenuItemAddAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(205, 6);
            // 
            // MenuItemRefresh
            // 
            this.MenuItemRefresh.Name = "MenuItemRefresh";
            this.MenuItemRefresh.Size = new System.Drawing.Size(208, 22);
            this.MenuItemRefresh.Text = "刷新(&R)";
            this.MenuItemRefresh.Click += new System.EventHandler(this.MenuItemRefresh_Click);
            // 
            // MenuItemRefreshAll
            // 
            this.MenuItemRefreshAll.Name = "MenuItemRefreshAll";
            this.MenuItemRefreshAll.Size = new System.Drawing.Size(208, 22);
            this.MenuItemRefreshAll.Text = "刷新所有页面(&E)";
            this.MenuItemRefreshAll.Click += new System.EventHandler(this.MenuItemRefreshAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(205, 6);
            // 
            // MenuItemStop
            // 
            this.MenuItemStop.Name = "MenuItemStop";
            this.MenuItemStop.Size = new System.Drawing.Size(208, 22);
            this.MenuItemStop.Text = "停止(&S)";
            this.MenuItemStop.Click += new System.EventHandler(this.MenuItemStop_Click);
            // 
            // MenuItemStopAll
            // 
            this.MenuItemStopAll.Name = "MenuItemStopAll";
            this.MenuItemStopAll.Size = new System.Drawing.Size(208, 22);
            this.MenuItemStopAll.Text = "停止所有页面(&T)";
            this.MenuItemStopAll.Click += new System.EventHandler(this.MenuItemStopAll_Click);
            // 
            // MidPanel
            // 
            this.MidPanel.Controls.Add(this.AddButton);
            this.MidPanel.Location = new System.Drawing.Point(30, 1);
            this.MidPanel.Name = "MidPanel";
            this.MidPanel.Size = new System.Drawing.Size(596, 30);
            this.MidPanel.TabIndex = 3;
            this.MidPanel.Resize += new System.EventHandler(this.MidPanel_Resize);
            // 
            // AddButton
            // 
            this.AddButton.BackColor = System.Drawing.Color.Transparent;
            this.AddButton.ForeColor = System.Drawing.Color.FromArgb(67, 129, 193);
            this.AddButton.Location = new System.Drawing.Point(5, 7);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(19, 17);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "addButton2";
            this.AddButton.UseVisualStyleBackColor = false;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // GdownMenu
            // 
            this.GdownMenu.Name = "GdownMenu";
            this.GdownMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // TitleBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.ContextMenuStrip1;
            this.Controls.Add(this.MidPanel);
            this.Controls.Add(this.RightPanel);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "TitleBar";
            this.Size = new System.Drawing.Size(757, 56);
            this.Load += new System.EventHandler(this.TitleBar_Load);
            this.LeftPanel.ResumeLayout(false);
            this.RightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCut)).EndInit();
            this.CutMenu.ResumeLayout(false);
            this.ContextMenuStrip1.ResumeLayout(false);
            this.MidPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public System.Windows.Forms.Panel BottomPanel;
        public System.Windows.Forms.Panel LeftPanel;
        public System.Windows.Forms.Panel RightPanel;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseOther;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRefresh;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRefreshAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemStop;
        private System.Windows.Forms.ToolStripMenuItem MenuItemStopAll;
        public System.Windows.Forms.Panel MidPanel;
        private System.Windows.Forms.ContextMenuStrip GdownMenu;
        private DorsaVia.AddButton AddButton;
        private DorsaVia.DownButton downButton1;
        private DorsaVia.HomeButton homeButton1;
        public DorsaVia.SideButton sideButton1;
        private DorsaVia.GoRightButton goRightButton1;
        private DorsaVia.GoLeftButton goLeftButton1;
        private DorsaVia.GPictureBox pBoxCut;
        private System.Windows.Forms.ContextMenuStrip CutMenu;
        private System.Windows.Forms.ToolStripMenuItem cmCopyScreenArea;
        private System.Windows.Forms.ToolStripMenuItem cmCopyScreenFull;
    }
}
