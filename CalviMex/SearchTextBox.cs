using System;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    /// The search box of the navigate bar. Enter searches the same way as the query button: the
    /// results open in a new tab.
    /// </summary>
    public partial class SearchTextBox : UserControl
    {
        public SearchTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 搜索地址：搜索引擎的查询地址加上编码后的关键字。The Search setting names the engine;
        /// "baidu", its default, is the only one offered, so the words go to Baidu.
        /// </summary>
        public string GetSearchUrl
        {
            get { return "http://www.baidu.com/s?ie=utf-8&wd=" + Uri.EscapeDataString(txtWords.Text.Trim()); }
        }

        private void txtWords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressed so the single-line box does not beep.
                e.SuppressKeyPress = true;
                if (SysShare.exeList.Count == 0)
                    return;
                SysShare.AddWebBrowser(GetSearchUrl);
            }
        }
    }
}
