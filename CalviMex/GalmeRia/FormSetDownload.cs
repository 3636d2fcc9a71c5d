using System;
using System.IO;
using System.Windows.Forms;
using DorsaVia;
using CalviMex;

namespace GalmeRia
{
    /// <summary>
    /// The "new download" dialog: address, file name, folder and the way to download. It closes
    /// with OK or Cancel; the caller reads the fields back.
    /// </summary>
    public partial class FormSetDownload : GForm
    {
        public FormSetDownload()
        {
            InitializeComponent();
            // The folder starts at the fixed download folder when one is set in the options,
            // otherwise at the folder used last time (or the download folder before any was used).
            string lastFolder = SysSetHelper.Instance.LastDownloadFolder;
            string folder = SysSetHelper.Instance.DownloadFolder;
            if (!string.IsNullOrEmpty(lastFolder) && lastFolder != folder)
            {
                this.ccbDownloadPath.Items.Add(lastFolder);
            }
            this.ccbDownloadPath.Items.Add(folder);
            if (SysSetHelper.Instance.IsSetDownloadFolder || string.IsNullOrEmpty(lastFolder))
            {
                this.ccbDownloadPath.Text = folder;
            }
            else
            {
                this.ccbDownloadPath.Text = lastFolder;
            }
            // The same two ways as in the options; "IE" there means the browser's own download.
            this.cbbDownloadProgram.Items.Add(SysSetHelper.Instance.SoftName + "闪闪下");
            this.cbbDownloadProgram.Items.Add("IE下载");
            this.cbbDownloadProgram.SelectedIndex = SysSetHelper.Instance.DownloadProgram == "IE" ? 1 : 0;
        }

        /// <summary>
        /// Opens with the address filled in, and the file name taken from it.
        /// </summary>
        public FormSetDownload(string url) : this()
        {
            this.txtUrl.Text = url;
        }

        /// <summary>
        /// 使用浏览器自身的下载
        /// </summary>
        public bool IsIEDownload
        {
            get { return this.cbbDownloadProgram.SelectedIndex == 1; }
        }

        /// <summary>
        /// The file name is the last part of the address without its query, unescaped. For
        /// example, http://a.com/d/my%20file.zip?x=1 gives "my file.zip".
        /// </summary>
        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            string path = this.txtUrl.Text.Split('?', '#')[0];
            this.txtFileName.Text = Uri.UnescapeDataString(path.Substring(path.LastIndexOf('/') + 1));
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = this.ccbDownloadPath.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.ccbDownloadPath.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// The folder is made if it is missing and kept as the last one used.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(this.ccbDownloadPath.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法创建保存目录：" + ex.Message);
                return;
            }
            SysSetHelper.Instance.LastDownloadFolder = this.ccbDownloadPath.Text;
            SysSetHelper.Instance.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
