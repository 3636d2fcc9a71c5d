using System;
using System.Windows.Forms;
using DorsaVia;

namespace GalmeRia
{
    /// <summary>
    /// Shown at exit for a running download whose IsStop the caller has set. It waits while the
    /// download stops and closes with OK once its state has left 1 (downloading).
    /// </summary>
    public partial class FormStopDownload : GForm
    {
        private DownloadClass _dlClass;

        public FormStopDownload(DownloadClass dlClass)
        {
            InitializeComponent();
            _dlClass = dlClass;
            this.labMessage.Text = "正在暂停下载任务，请稍候……\n" + dlClass.FileName;
        }

        private void FormStopDownload_Load(object sender, EventArgs e)
        {
            this.timerState.Start();
        }

        /// <summary>
        /// The download thread sets the state on the UI thread, which this dialog keeps pumping.
        /// </summary>
        private void timerState_Tick(object sender, EventArgs e)
        {
            if (_dlClass.State != 1)
            {
                this.timerState.Stop();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
