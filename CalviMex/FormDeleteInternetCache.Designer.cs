namespace CalviMex
{
    partial class FormDeleteInternetCache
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labMessage = new System.Windows.Forms.Label();
            this.btnSure = new DorsaVia.GButton();
            this.btnCancel = new DorsaVia.GButton();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new System.Drawing.Point(12, 46);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(360, 36);
            this.labMessage.TabIndex = 0;
            this.labMessage.Text = "将删除全部历史记录和网站访问记录，删除后不能恢复。确定要清除浏览记录吗？";
            // 
            // btnSure
            // 
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Location = new System.Drawing.Point(216, 90);
            this.btnSure.Name = "btnSure";
            this.btnSure.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnSure.Size = new System.Drawing.Size(75, 26);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(297, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormDeleteInternetCache
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(384, 128);
            this.CloseBoxSize = new System.Drawing.Size(40, 20);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.labMessage);
            this.Icon = global::CalviMex.Properties.Resources.Logo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeleteInternetCache";
            this.Radius = 16;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "清除浏览记录";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labMessage;
        private DorsaVia.GButton btnSure;
        private DorsaVia.GButton btnCancel;
    }
}
