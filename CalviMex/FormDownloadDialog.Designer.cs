namespace CalviMex
{
    partial class FormDownloadDialog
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelExit = new System.Windows.Forms.Panel();
            this.labQueryTask = new System.Windows.Forms.Label();
            this.labOpen = new System.Windows.Forms.Label();
            this.labOpenDir = new System.Windows.Forms.Label();
            this.labFileName = new System.Windows.Forms.Label();
            this.labState = new System.Windows.Forms.Label();
            this.pBoxFileIcon = new DorsaVia.GPictureBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFileIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExit
            // 
            this.panelExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelExit.BackColor = System.Drawing.Color.Transparent;
            this.panelExit.Location = new System.Drawing.Point(228, 10);
            this.panelExit.Name = "panelExit";
            this.panelExit.Size = new System.Drawing.Size(8, 8);
            this.panelExit.TabIndex = 0;
            this.panelExit.Click += new System.EventHandler(this.panelExit_Click);
            // 
            // labQueryTask
            // 
            this.labQueryTask.AutoSize = true;
            this.labQueryTask.BackColor = System.Drawing.Color.Transparent;
            this.labQueryTask.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQueryTask.ForeColor = System.Drawing.Color.FromArgb(0, 136, 0);
            this.labQueryTask.Location = new System.Drawing.Point(156, 53);
            this.labQueryTask.Name = "labQueryTask";
            this.labQueryTask.Size = new System.Drawing.Size(77, 12);
            this.labQueryTask.TabIndex = 15;
            this.labQueryTask.Text = "查看下载任务";
            this.labQueryTask.Click += new System.EventHandler(this.labQueryTask_Click);
            // 
            // labOpen
            // 
            this.labOpen.AutoSize = true;
            this.labOpen.BackColor = System.Drawing.Color.Transparent;
            this.labOpen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOpen.ForeColor = System.Drawing.Color.FromArgb(0, 136, 0);
            this.labOpen.Location = new System.Drawing.Point(48, 53);
            this.labOpen.Name = "labOpen";
            this.labOpen.Size = new System.Drawing.Size(29, 12);
            this.labOpen.TabIndex = 14;
            this.labOpen.Text = "打开";
            this.labOpen.Click += new System.EventHandler(this.labOpen_Click);
            // 
            // labOpenDir
            // 
            this.labOpenDir.AutoSize = true;
            this.labOpenDir.BackColor = System.Drawing.Color.Transparent;
            this.labOpenDir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOpenDir.ForeColor = System.Drawing.Color.FromArgb(0, 136, 0);
            this.labOpenDir.Location = new System.Drawing.Point(84, 53);
            this.labOpenDir.Name = "labOpenDir";
            this.labOpenDir.Size = new System.Drawing.Size(65, 12);
            this.labOpenDir.TabIndex = 13;
            this.labOpenDir.Text = "打开文件夹";
            this.labOpenDir.Click += new System.EventHandler(this.labOpenDir_Click);
            // 
            // labFileName
            // 
            this.labFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labFileName.AutoSize = true;
            this.labFileName.BackColor = System.Drawing.Color.Transparent;
            this.labFileName.Location = new System.Drawing.Point(48, 35);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(41, 12);
            this.labFileName.TabIndex = 11;
            this.labFileName.Text = "文件名";
            // 
            // labState
            // 
            this.labState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labState.AutoSize = true;
            this.labState.BackColor = System.Drawing.Color.Transparent;
            this.labState.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labState.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labState.Location = new System.Drawing.Point(48, 10);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(67, 14);
            this.labState.TabIndex = 12;
            this.labState.Text = "下载完成";
            // 
            // pBoxFileIcon
            // 
            this.pBoxFileIcon.DefaultImage = null;
            this.pBoxFileIcon.InvalidationImage = null;
            this.pBoxFileIcon.Location = new System.Drawing.Point(10, 10);
            this.pBoxFileIcon.MouseDownImage = null;
            this.pBoxFileIcon.MouseEnterImage = null;
            this.pBoxFileIcon.MouseLeaveImage = null;
            this.pBoxFileIcon.Name = "pBoxFileIcon";
            this.pBoxFileIcon.Size = new System.Drawing.Size(32, 32);
            this.pBoxFileIcon.TabIndex = 10;
            this.pBoxFileIcon.TabStop = false;
            // 
            // FormDownloadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 90);
            this.Controls.Add(this.labQueryTask);
            this.Controls.Add(this.labOpen);
            this.Controls.Add(this.labOpenDir);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.labState);
            this.Controls.Add(this.pBoxFileIcon);
            this.Controls.Add(this.panelExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDownloadDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSoundDialog2";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Yellow;
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFileIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelExit;
        private System.Windows.Forms.Label labQueryTask;
        private System.Windows.Forms.Label labOpen;
        private System.Windows.Forms.Label labOpenDir;
        private System.Windows.Forms.Label labFileName;
        private System.Windows.Forms.Label labState;
        private DorsaVia.GPictureBox pBoxFileIcon;
    }
}
