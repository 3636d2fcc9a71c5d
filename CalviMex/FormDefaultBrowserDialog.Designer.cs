namespace CalviMex
{
    partial class FormDefaultBrowserDialog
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
            this.cbCheck = new System.Windows.Forms.CheckBox();
            this.btnYes = new DorsaVia.GButton();
            this.btnNo = new DorsaVia.GButton();
            this.SuspendLayout();
            // 
            // labMessage
            // 
            this.labMessage.Location = new System.Drawing.Point(12, 46);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(360, 36);
            this.labMessage.TabIndex = 0;
            // 
            // cbCheck
            // 
            this.cbCheck.AutoSize = true;
            this.cbCheck.Location = new System.Drawing.Point(14, 88);
            this.cbCheck.Name = "cbCheck";
            this.cbCheck.Size = new System.Drawing.Size(216, 16);
            this.cbCheck.TabIndex = 1;
            this.cbCheck.Text = "启动时总是检查是否为默认浏览器";
            this.cbCheck.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYes.Location = new System.Drawing.Point(216, 116);
            this.btnYes.Name = "btnYes";
            this.btnYes.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnYes.Size = new System.Drawing.Size(75, 26);
            this.btnYes.TabIndex = 2;
            this.btnYes.Text = "是";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNo.Location = new System.Drawing.Point(297, 116);
            this.btnNo.Name = "btnNo";
            this.btnNo.RoundStyle = DorsaVia.GButton.eRoundStyle.All;
            this.btnNo.Size = new System.Drawing.Size(75, 26);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "否";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // FormDefaultBrowserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderWidth = 3;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(384, 154);
            this.CloseBoxSize = new System.Drawing.Size(40, 20);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.cbCheck);
            this.Controls.Add(this.labMessage);
            this.Icon = global::CalviMex.Properties.Resources.Logo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDefaultBrowserDialog";
            this.Radius = 16;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "默认浏览器";
            this.Load += new System.EventHandler(this.FormDefaultBrowserDialog_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDefaultBrowserDialog_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.CheckBox cbCheck;
        private DorsaVia.GButton btnYes;
        private DorsaVia.GButton btnNo;
    }
}
