namespace GalmeRia
{
    partial class FormSetDownload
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

        private void InitializeComponent()
        {
            this.labUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.labFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.labPath = new System.Windows.Forms.Label();
            this.ccbDownloadPath = new System.Windows.Forms.ComboBox();
            this.btnBrowse = new DorsaVia.GButton();
            this.labProgram = new System.Windows.Forms.Label();
            this.cbbDownloadProgram = new System.Windows.Forms.ComboBox();
            this.btnSure = new DorsaVia.GButton();
            this.btnCancel = new DorsaVia.GButton();
            this.SuspendLayout();
            // 
            // labUrl
            // 
            this.labUrl.AutoSize = true;
            this.labUrl.BackColor = System.Drawing.Color.Transparent;
            this.labUrl.Location = new System.Drawing.Point(14, 48);
            this.labUrl.Name = "labUrl";
            this.labUrl.Size = new System.Drawing.Size(65, 12);
            this.labUrl.TabIndex = 0;
            this.labUrl.Text = "下载地址：";
            // 
            // txtUrl
            // 
            this.txtUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUrl.Location = new System.Drawing.Point(84, 44);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(370, 21);
            this.txtUrl.TabIndex = 1;
            this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_TextChanged);
            // 
            // labFileName
            // 
            this.labFileName.AutoSize = true;
            this.labFileName.BackColor = System.Drawing.Color.Transparent;
            this.labFileName.Location = new System.Drawing.Point(14, 80);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(65, 12);
            this.labFileName.TabIndex = 2;
            this.labFileName.Text = "文件名称：";
            // 
            // txtFileName
            // 
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Location = new System.Drawing.Point(84, 76);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(370, 21);
            this.txtFileName.TabIndex = 3;
            // 
            // labPath
            // 
            this.labPath.AutoSize = true;
            this.labPath.BackColor = System.Drawing.Color.Transparent;
            this.labPath.Location = new System.Drawing.Point(14, 112);
            this.labPath.Name = "labPath";
            this.labPath.Size = new System.Drawing.Size(65, 12);
            this.labPath.TabIndex = 4;
            this.labPath.Text = "保存目录：";
            // 
            // ccbDownloadPath
            // 
            this.ccbDownloadPath.FormattingEnabled = true;
            this.ccbDownloadPath.Location = new System.Drawing.Point(84, 108);
            this.ccbDownloadPath.Name = "ccbDownloadPath";
            this.ccbDownloadPath.Size = new System.Drawing.Size(289, 20);
            this.ccbDownloadPath.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(379, 106);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labProgram
            // 
            this.labProgram.AutoSize = true;
            this.labProgram.BackColor = System.Drawing.Color.Transparent;
            this.labProgram.Location = new System.Drawing.Point(14, 144);
            this.labProgram.Name = "labProgram";
            this.labProgram.Size = new System.Drawing.Size(65, 12);
            this.labProgram.TabIndex = 7;
            this.labProgram.Text = "下载方式：";
            // 
            // cbbDownloadProgram
            // 
            this.cbbDownloadProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDownloadProgram.FormattingEnabled = true;
            this.cbbDownloadProgram.Location = new System.Drawing.Point(84, 140);
            this.cbbDownloadProgram.Name = "cbbDownloadProgram";
            this.cbbDownloadProgram.Size = new System.Drawing.Size(178, 20);
            this.cbbDownloadProgram.TabIndex = 8;
            // 
            // btnSure
            // 
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Location = new System.Drawing.Point(298, 176);
            this.btnSure.Name = "btnSure";
            this.btnSure.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnSure.Size = new System.Drawing.Size(75, 26);
            this.btnSure.TabIndex = 9;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(379, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSetDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(470, 216);
            this.CloseBoxSize = new System.Drawing.Size(40, 20);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.cbbDownloadProgram);
            this.Controls.Add(this.labProgram);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.ccbDownloadPath);
            this.Controls.Add(this.labPath);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.labUrl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetDownload";
            this.Opacity = 0.95D;
            this.Radius = 16;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建下载任务";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labUrl;
        public System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label labFileName;
        public System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label labPath;
        public System.Windows.Forms.ComboBox ccbDownloadPath;
        private DorsaVia.GButton btnBrowse;
        private System.Windows.Forms.Label labProgram;
        private System.Windows.Forms.ComboBox cbbDownloadProgram;
        private DorsaVia.GButton btnSure;
        private DorsaVia.GButton btnCancel;
    }
}
