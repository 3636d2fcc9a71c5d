using System;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    /// The area under the title bar: the left panel (favourites or history, switched by the
    /// buttons at its top) and the right panel, which holds the current page's exeContainer.
    /// </summary>
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            InitializeComponent();
        }

        #region 收藏夹、历史记录切换
        /// <summary>
        /// 在左侧面板中显示收藏夹
        /// </summary>
        public void ClickCollection()
        {
            this.historyTree1.Visible = false;
            this.collectionTree1.Visible = true;
            this.btnCollection.Checked = true;
            this.btnHistory.Checked = false;
            this.collectionTree1.ClickCollection();
        }

        private void btnCollection_Click(object sender, EventArgs e)
        {
            this.ClickCollection();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            this.collectionTree1.Visible = false;
            this.historyTree1.Visible = true;
            this.btnCollection.Checked = false;
            this.btnHistory.Checked = true;
        }
        #endregion

        private void LeftPanel_VisibleChanged(object sender, EventArgs e)
        {
            // The splitter is shown only beside a visible left panel.
            this.splitter1.Visible = this.LeftPanel.Visible;
        }
    }
}
