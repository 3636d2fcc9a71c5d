/*
 * Shows a borderless, always-on-top popup drawn from a bitmap resource that hides itself 1.5
 * seconds after ShowForm is called, or at once when the small transparent panel near its top-right
 * corner is clicked. ShowForm starts the shared timer, and its tick stops the timer before hiding
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalviMex
{
	/// <summary>
	/// Summary description for FormSoundDialog2.
	/// </summary>
	public class FormSoundDialog2 : Form
	{
		Timer timer = new Timer();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private Panel panelExit;

		/// <summary>
		/// 构造者
		/// </summary>
		public FormSoundDialog2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            new BitmapRegion();
            // The same resource is also set as BackgroundImage in InitializeComponent.
            BitmapRegion.CreateControlRegion(this, CalviMex.Properties.Resources.SoundDialog2);

			

			timer.Enabled = false;
			// 1500 ms gives the 1.5 second display time.
			timer.Interval = 1500;
			timer.Stop();
			timer.Tick +=new EventHandler(timer_Tick);

			

		}

		private void timer_Tick(object sender,EventArgs e)
		{
			// Stopping first makes each ShowForm produce a single tick, so the form is not hidden
			// over and over.
			timer.Stop();
			timer.Enabled = false;
			Hide();
		}

		/// <summary>
		/// 显示控件
		/// </summary>
		public void ShowForm()
		{
			Show();
			timer.Enabled = true;
			timer.Start();
		}

		private void panelExit_Click(object sender, EventArgs e)
		{
			// The timer keeps running here, so its pending tick only hides the already hidden
			// form.
			Hide();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelExit = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelExit
            // 
            this.panelExit.BackColor = System.Drawing.Color.Transparent;
            this.panelExit.Location = new System.Drawing.Point(329, 10);
            this.panelExit.Name = "panelExit";
            this.panelExit.Size = new System.Drawing.Size(19, 18);
            this.panelExit.TabIndex = 0;
            this.panelExit.Click += new System.EventHandler(this.panelExit_Click);
            // 
            // FormSoundDialog2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalviMex.Properties.Resources.SoundDialog2;
            this.ClientSize = new System.Drawing.Size(357, 69);
            this.Controls.Add(this.panelExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSoundDialog2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSoundDialog2";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.ResumeLayout(false);

		}
		#endregion
	}
}
