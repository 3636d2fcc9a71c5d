namespace GalmeRia
{
    partial class FormDownload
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownload));
            this.palList = new System.Windows.Forms.Panel();
            this.palButtom = new System.Windows.Forms.Panel();
            this.pBoxSearch = new DorsaVia.GPictureBox(this.components);
            this.gTextBox1 = new DorsaVia.GTextBox();
            this.pBoxDownloadSet = new DorsaVia.GPictureBox(this.components);
            this.pBoxAdd = new DorsaVia.GPictureBox(this.components);
            this.btnClear = new DorsaVia.GButton();
            this.palButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDownloadSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // palList
            // 
            this.palList.AutoScroll = true;
            this.palList.BackColor = System.Drawing.Color.White;
            this.palList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.palList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palList.Location = new System.Drawing.Point(4, 31);
            this.palList.Name = "palList";
            this.palList.Size = new System.Drawing.Size(426, 245);
            this.palList.TabIndex = 0;
            // 
            // palButtom
            // 
            this.palButtom.Controls.Add(this.pBoxSearch);
            this.palButtom.Controls.Add(this.gTextBox1);
            this.palButtom.Controls.Add(this.pBoxDownloadSet);
            this.palButtom.Controls.Add(this.pBoxAdd);
            this.palButtom.Controls.Add(this.btnClear);
            this.palButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palButtom.Location = new System.Drawing.Point(4, 276);
            this.palButtom.Name = "palButtom";
            this.palButtom.Size = new System.Drawing.Size(426, 32);
            this.palButtom.TabIndex = 1;
            // 
            // pBoxSearch
            // 
            this.pBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxSearch.DefaultImage = null;
            this.pBoxSearch.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSearch.Image")));
            this.pBoxSearch.InvalidationImage = null;
            this.pBoxSearch.Location = new System.Drawing.Point(339, 7);
            this.pBoxSearch.MouseDownImage = null;
            this.pBoxSearch.MouseEnterImage = null;
            this.pBoxSearch.MouseLeaveImage = null;
            this.pBoxSearch.Name = "pBoxSearch";
            this.pBoxSearch.Size = new System.Drawing.Size(18, 18);
            this.pBoxSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxSearch.TabIndex = 5;
            this.pBoxSearch.TabStop = false;
            this.pBoxSearch.Click += new System.EventHandler(this.pBoxSearch_Click);
            // 
            // gTextBox1
            // 
            this.gTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gTextBox1.DisableTextColor = System.Drawing.Color.DarkGray;
            this.gTextBox1.Location = new System.Drawing.Point(198, 6);
            this.gTextBox1.Name = "gTextBox1";
            this.gTextBox1.Size = new System.Drawing.Size(140, 21);
            this.gTextBox1.TabIndex = 4;
            // 
            // pBoxDownloadSet
            // 
            this.pBoxDownloadSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxDownloadSet.DefaultImage = null;
            this.pBoxDownloadSet.Image = ((System.Drawing.Image)(resources.GetObject("pBoxDownloadSet.Image")));
            this.pBoxDownloadSet.InvalidationImage = null;
            this.pBoxDownloadSet.Location = new System.Drawing.Point(399, 7);
            this.pBoxDownloadSet.MouseDownImage = null;
            this.pBoxDownloadSet.MouseEnterImage = null;
            this.pBoxDownloadSet.MouseLeaveImage = null;
            this.pBoxDownloadSet.Name = "pBoxDownloadSet";
            this.pBoxDownloadSet.Size = new System.Drawing.Size(18, 18);
            this.pBoxDownloadSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxDownloadSet.TabIndex = 3;
            this.pBoxDownloadSet.TabStop = false;
            this.pBoxDownloadSet.Click += new System.EventHandler(this.pBoxDownloadSet_Click);
            // 
            // pBoxAdd
            // 
            this.pBoxAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBoxAdd.DefaultImage = null;
            this.pBoxAdd.Image = ((System.Drawing.Image)(resources.GetObject("pBoxAdd.Image")));
            this.pBoxAdd.InvalidationImage = null;
            this.pBoxAdd.Location = new System.Drawing.Point(369, 7);
            this.pBoxAdd.MouseDownImage = null;
            this.pBoxAdd.MouseEnterImage = null;
            this.pBoxAdd.MouseLeaveImage = null;
            this.pBoxAdd.Name = "pBoxAdd";
            this.pBoxAdd.Size = new System.Drawing.Size(18, 18);
            this.pBoxAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBoxAdd.TabIndex = 2;
            this.pBoxAdd.TabStop = false;
            this.pBoxAdd.Click += new System.EventHandler(this.pBoxAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(12, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnClear.Size = new System.Drawing.Size(75, 26);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清空列表";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FormDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 312);
            this.CloseBoxSize = new System.Drawing.Size(28, 18);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.palList);
            this.Controls.Add(this.palButtom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDownload";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Radius = 16;
            this.RoundStyle = DorsaVia.RoundStyle.Top;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "闪闪下(下载管理)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDownload_FormClosed);
            this.Load += new System.EventHandler(this.FormDownload_Load);
            this.palButtom.ResumeLayout(false);
            this.palButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDownloadSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxAdd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel palList;
        private System.Windows.Forms.Panel palButtom;
        private DorsaVia.GButton btnClear;
        private DorsaVia.GPictureBox pBoxDownloadSet;
        private DorsaVia.GPictureBox pBoxAdd;
        private DorsaVia.GPictureBox pBoxSearch;
        private DorsaVia.GTextBox gTextBox1;
    }
}
