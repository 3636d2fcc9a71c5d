namespace CalviMex
{
    partial class FormRename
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRename));
            this.btnSure = new DorsaVia.GButton();
            this.textBox1 = new DorsaVia.GTextBox();
            this.btnCancel = new DorsaVia.GButton();
            this.SuspendLayout();
            // 
            // btnSure
            // 
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Location = new System.Drawing.Point(115, 81);
            this.btnSure.Name = "btnSure";
            this.btnSure.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnSure.Size = new System.Drawing.Size(75, 26);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.DisableTextColor = System.Drawing.Color.DarkGray;
            this.textBox1.Location = new System.Drawing.Point(12, 46);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(360, 21);
            this.textBox1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(196, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(384, 120);
            this.CloseBoxSize = new System.Drawing.Size(40, 20);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSure);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRename";
            this.Opacity = 0.95D;
            this.Radius = 16;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收藏项目重命名";
            this.Load += new System.EventHandler(this.FormRename_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DorsaVia.GButton btnSure;
        private DorsaVia.GButton btnCancel;
        public DorsaVia.GTextBox textBox1;
    }
}
