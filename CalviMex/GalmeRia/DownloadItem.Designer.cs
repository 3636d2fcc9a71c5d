namespace GalmeRia
{
    partial class DownloadItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DorsaVia.GPictureBox pBoxFileIcon;
        private System.Windows.Forms.ContextMenuStrip CMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemDecompression;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemOpenDirectory;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemDelMission;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemDelMissionAndFile;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemReDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemBrowserPage;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemCopyDownloadUrl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemFileAttribute;
        private System.Windows.Forms.Label labFileName;
        private System.Windows.Forms.Label labState;
        private DorsaVia.GPictureBox pboxOver;
        private DorsaVia.GPictureBox pBoxClose;
        private System.Windows.Forms.Label labOpenDir;
        private System.Windows.Forms.Label labOpen;
        private System.Windows.Forms.Label labJY;
        private DorsaVia.GProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemStopDownload;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemStartDownload;
        private DorsaVia.GPictureBox pBoxStop;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;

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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBoxFileIcon = new DorsaVia.GPictureBox(this.components);
            this.CMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemDecompression = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemOpenDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemDelMission = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDelMissionAndFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemReDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemStopDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemStartDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemBrowserPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemCopyDownloadUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemFileAttribute = new System.Windows.Forms.ToolStripMenuItem();
            this.labFileName = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.pboxOver = new DorsaVia.GPictureBox(this.components);
            this.pBoxClose = new DorsaVia.GPictureBox(this.components);
            this.labOpenDir = new System.Windows.Forms.Label();
            this.labOpen = new System.Windows.Forms.Label();
            this.labJY = new System.Windows.Forms.Label();
            this.progressBar1 = new DorsaVia.GProgressBar();
            this.pBoxStop = new DorsaVia.GPictureBox(this.components);
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFileIcon)).BeginInit();
            this.CMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxStop)).BeginInit();
            this.SuspendLayout();
            // 
            // pBoxFileIcon
            // 
            this.pBoxFileIcon.DefaultImage = null;
            this.pBoxFileIcon.InvalidationImage = null;
            this.pBoxFileIcon.Location = new System.Drawing.Point(12, 9);
            this.pBoxFileIcon.MouseDownImage = null;
            this.pBoxFileIcon.MouseEnterImage = null;
            this.pBoxFileIcon.MouseLeaveImage = null;
            this.pBoxFileIcon.Name = "pBoxFileIcon";
            this.pBoxFileIcon.Size = new System.Drawing.Size(32, 32);
            this.pBoxFileIcon.TabIndex = 0;
            this.pBoxFileIcon.TabStop = false;
            this.pBoxFileIcon.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.pBoxFileIcon.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.pBoxFileIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            // 
            // CMenu
            // 
            this.CMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemDecompression,
            this.tsMenuItemOpen,
            this.tsMenuItemOpenDirectory,
            this.toolStripMenuItem1,
            this.tsMenuItemDelMission,
            this.tsMenuItemDelMissionAndFile,
            this.tsMenuItemReDownload,
            this.tsMenuItemStopDownload,
            this.tsMenuItemStartDownload,
            this.toolStripMenuItem2,
            this.tsMenuItemBrowserPage,
            this.tsMenuItemCopyDownloadUrl,
            this.toolStripMenuItem3,
            this.tsMenuItemFileAttribute,
            this.testToolStripMenuItem});
            this.CMenu.Name = "CMenu";
            this.CMenu.Size = new System.Drawing.Size(161, 308);
            this.CMenu.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.CMenu.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // tsMenuItemDecompression
            // 
            this.tsMenuItemDecompression.Name = "tsMenuItemDecompression";
            this.tsMenuItemDecompression.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemDecompression.Text = "解压打开";
            this.tsMenuItemDecompression.Click += new System.EventHandler(this.tsMenuItemDecompression_Click);
            // 
            // tsMenuItemOpen
            // 
            this.tsMenuItemOpen.Name = "tsMenuItemOpen";
            this.tsMenuItemOpen.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemOpen.Text = "打开";
            this.tsMenuItemOpen.Click += new System.EventHandler(this.tsMenuItemOpen_Click);
            // 
            // tsMenuItemOpenDirectory
            // 
            this.tsMenuItemOpenDirectory.Name = "tsMenuItemOpenDirectory";
            this.tsMenuItemOpenDirectory.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemOpenDirectory.Text = "打开所在目录";
            this.tsMenuItemOpenDirectory.Click += new System.EventHandler(this.tsMenuItemOpenDirectory_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // tsMenuItemDelMission
            // 
            this.tsMenuItemDelMission.Name = "tsMenuItemDelMission";
            this.tsMenuItemDelMission.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemDelMission.Text = "删除任务";
            this.tsMenuItemDelMission.Click += new System.EventHandler(this.tsMenuItemDelMission_Click);
            // 
            // tsMenuItemDelMissionAndFile
            // 
            this.tsMenuItemDelMissionAndFile.Name = "tsMenuItemDelMissionAndFile";
            this.tsMenuItemDelMissionAndFile.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemDelMissionAndFile.Text = "删除任务和文件";
            this.tsMenuItemDelMissionAndFile.Click += new System.EventHandler(this.tsMenuItemDelMissionAndFile_Click);
            // 
            // tsMenuItemReDownload
            // 
            this.tsMenuItemReDownload.Name = "tsMenuItemReDownload";
            this.tsMenuItemReDownload.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemReDownload.Text = "重新下载";
            this.tsMenuItemReDownload.Click += new System.EventHandler(this.tsMenuItemReDownload_Click);
            // 
            // tsMenuItemStopDownload
            // 
            this.tsMenuItemStopDownload.Name = "tsMenuItemStopDownload";
            this.tsMenuItemStopDownload.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemStopDownload.Text = "暂停下载";
            this.tsMenuItemStopDownload.Click += new System.EventHandler(this.tsMenuItemStopDownload_Click);
            // 
            // tsMenuItemStartDownload
            // 
            this.tsMenuItemStartDownload.Name = "tsMenuItemStartDownload";
            this.tsMenuItemStartDownload.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemStartDownload.Text = "开始下载";
            this.tsMenuItemStartDownload.Click += new System.EventHandler(this.tsMenuItemStartDownload_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
            // 
            // tsMenuItemBrowserPage
            // 
            this.tsMenuItemBrowserPage.Name = "tsMenuItemBrowserPage";
            this.tsMenuItemBrowserPage.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemBrowserPage.Text = "浏览下载页面";
            this.tsMenuItemBrowserPage.Click += new System.EventHandler(this.tsMenuItemBrowserPage_Click);
            // 
            // tsMenuItemCopyDownloadUrl
            // 
            this.tsMenuItemCopyDownloadUrl.Name = "tsMenuItemCopyDownloadUrl";
            this.tsMenuItemCopyDownloadUrl.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemCopyDownloadUrl.Text = "复制下载地址";
            this.tsMenuItemCopyDownloadUrl.Click += new System.EventHandler(this.tsMenuItemCopyDownloadUrl_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(157, 6);
            // 
            // tsMenuItemFileAttribute
            // 
            this.tsMenuItemFileAttribute.Name = "tsMenuItemFileAttribute";
            this.tsMenuItemFileAttribute.Size = new System.Drawing.Size(160, 22);
            this.tsMenuItemFileAttribute.Text = "文件属性";
            this.tsMenuItemFileAttribute.Click += new System.EventHandler(this.tsMenuItemFileAttribute_Click);
            // 
            // labFileName
            // 
            this.labFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labFileName.BackColor = System.Drawing.Color.Transparent;
            this.labFileName.Location = new System.Drawing.Point(60, 4);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(285, 12);
            this.labFileName.TabIndex = 2;
            this.labFileName.Text = "label1";
            this.labFileName.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.labFileName.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.labFileName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            // 
            // labState
            // 
            this.labState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labState.BackColor = System.Drawing.Color.Transparent;
            this.labState.Location = new System.Drawing.Point(60, 35);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(330, 15);
            this.labState.TabIndex = 3;
            this.labState.Text = "完成";
            this.labState.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.labState.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.labState.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            // 
            // pboxOver
            // 
            this.pboxOver.DefaultImage = null;
            this.pboxOver.Image = global::CalviMex.Properties.Resources.over;
            this.pboxOver.InvalidationImage = null;
            this.pboxOver.Location = new System.Drawing.Point(30, 27);
            this.pboxOver.MouseDownImage = null;
            this.pboxOver.MouseEnterImage = null;
            this.pboxOver.MouseLeaveImage = null;
            this.pboxOver.Name = "pboxOver";
            this.pboxOver.Size = new System.Drawing.Size(14, 14);
            this.pboxOver.TabIndex = 4;
            this.pboxOver.TabStop = false;
            this.pboxOver.Visible = false;
            this.pboxOver.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.pboxOver.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.pboxOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            // 
            // pBoxClose
            // 
            this.pBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxClose.DefaultImage = null;
            this.pBoxClose.Image = global::CalviMex.Properties.Resources.close;
            this.pBoxClose.InvalidationImage = null;
            this.pBoxClose.Location = new System.Drawing.Point(374, 15);
            this.pBoxClose.MouseDownImage = null;
            this.pBoxClose.MouseEnterImage = null;
            this.pBoxClose.MouseLeaveImage = null;
            this.pBoxClose.Name = "pBoxClose";
            this.pBoxClose.Size = new System.Drawing.Size(16, 16);
            this.pBoxClose.TabIndex = 6;
            this.pBoxClose.TabStop = false;
            this.pBoxClose.Click += new System.EventHandler(this.pBoxClose_Click);
            this.pBoxClose.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.pBoxClose.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // labOpenDir
            // 
            this.labOpenDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labOpenDir.AutoSize = true;
            this.labOpenDir.BackColor = System.Drawing.Color.Transparent;
            this.labOpenDir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOpenDir.ForeColor = System.Drawing.Color.Blue;
            this.labOpenDir.Location = new System.Drawing.Point(325, 35);
            this.labOpenDir.Name = "labOpenDir";
            this.labOpenDir.Size = new System.Drawing.Size(65, 12);
            this.labOpenDir.TabIndex = 7;
            this.labOpenDir.Text = "打开文件夹";
            this.labOpenDir.Click += new System.EventHandler(this.labOpenDir_Click);
            this.labOpenDir.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.labOpenDir.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // labOpen
            // 
            this.labOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labOpen.AutoSize = true;
            this.labOpen.BackColor = System.Drawing.Color.Transparent;
            this.labOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOpen.ForeColor = System.Drawing.Color.Blue;
            this.labOpen.Location = new System.Drawing.Point(287, 35);
            this.labOpen.Name = "labOpen";
            this.labOpen.Size = new System.Drawing.Size(29, 12);
            this.labOpen.TabIndex = 8;
            this.labOpen.Text = "打开";
            this.labOpen.Click += new System.EventHandler(this.labOpen_Click);
            this.labOpen.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.labOpen.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // labJY
            // 
            this.labJY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labJY.AutoSize = true;
            this.labJY.BackColor = System.Drawing.Color.Transparent;
            this.labJY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labJY.ForeColor = System.Drawing.Color.Blue;
            this.labJY.Location = new System.Drawing.Point(249, 35);
            this.labJY.Name = "labJY";
            this.labJY.Size = new System.Drawing.Size(29, 12);
            this.labJY.TabIndex = 9;
            this.labJY.Text = "解压";
            this.labJY.Click += new System.EventHandler(this.labJY_Click);
            this.labJY.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.labJY.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(60, 19);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(285, 12);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.progressBar1.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.progressBar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            // 
            // pBoxStop
            // 
            this.pBoxStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxStop.DefaultImage = null;
            this.pBoxStop.Image = global::CalviMex.Properties.Resources.stop;
            this.pBoxStop.InvalidationImage = null;
            this.pBoxStop.Location = new System.Drawing.Point(352, 15);
            this.pBoxStop.MouseDownImage = null;
            this.pBoxStop.MouseEnterImage = null;
            this.pBoxStop.MouseLeaveImage = null;
            this.pBoxStop.Name = "pBoxStop";
            this.pBoxStop.Size = new System.Drawing.Size(16, 16);
            this.pBoxStop.TabIndex = 10;
            this.pBoxStop.TabStop = false;
            this.pBoxStop.Visible = false;
            this.pBoxStop.Click += new System.EventHandler(this.pBoxStop_Click);
            this.pBoxStop.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.pBoxStop.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.testToolStripMenuItem.Text = "test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // DownloadItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.CMenu;
            this.Controls.Add(this.labJY);
            this.Controls.Add(this.pBoxStop);
            this.Controls.Add(this.labOpen);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labOpenDir);
            this.Controls.Add(this.pBoxClose);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.pboxOver);
            this.Controls.Add(this.labState);
            this.Controls.Add(this.pBoxFileIcon);
            this.Name = "DownloadItem";
            this.Size = new System.Drawing.Size(403, 50);
            this.Load += new System.EventHandler(this.DownloadItem_Load);
            this.MouseEnter += new System.EventHandler(this.All_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.All_MouseLeave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.All_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFileIcon)).EndInit();
            this.CMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxStop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
