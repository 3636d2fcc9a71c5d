/*
 * Shows a borderless, always-on-top popup for a moment and then hides it. ShowForm makes the form
 * visible and arms a 1.5 second timer whose tick hides the form. Clicking the exit panel hides it
 * earlier.
 */
using System;
using System.Windows.Forms;

namespace CalviMex
{
    public partial class FormSoundDialog1 : Form
    {
        private Timer timer = new Timer();//计时器

        public FormSoundDialog1()
        {
            InitializeComponent();
            new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, Properties.Resources.SoundDialog1);

            timer.Enabled = false;
            timer.Interval = 1500;
            timer.Stop();
            timer.Tick += new EventHandler(timer_Tick);
        }

        #region 定时事件
        /// <summary>
        /// The timer is stopped before hiding, so each ShowForm call gives a single 1500 ms display
        /// rather than a repeating tick.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Enabled = false;
            this.Hide();
        }
        #endregion

        public void ShowForm()
        {
            this.Show();
            timer.Enabled = true;
            timer.Start();
        }

        private void panelExit_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
