namespace CalviMex
{
    partial class CollectionTree
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CollectionToolBar = new DorsaVia.GToolBar();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.panelCollection = new System.Windows.Forms.Panel();
            this.gtreeView = new DorsaVia.GTreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemOpenCollect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEditCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopyCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemReNameCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.CollectionToolBar.SuspendLayout();
            this.panelCollection.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // CollectionToolBar
            // 
            this.CollectionToolBar.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.CollectionToolBar.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.CollectionToolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.CollectionToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDel});
            this.CollectionToolBar.Location = new System.Drawing.Point(0, 0);
            this.CollectionToolBar.Name = "CollectionToolBar";
            this.CollectionToolBar.Size = new System.Drawing.Size(222, 25);
            this.CollectionToolBar.StylePlan = DorsaVia.GToolBar.mStylePlan.Office2007;
            this.CollectionToolBar.TabIndex = 0;
            this.CollectionToolBar.Text = "bToolBar1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::CalviMex.Properties.Resources.CollectionAdd;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 22);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::CalviMex.Properties.Resources.CollectionEdit;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(49, 22);
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.BtnEditClick);
            // 
            // btnDel
            // 
            this.btnDel.Image = global::CalviMex.Properties.Resources.CollectionDel;
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(49, 22);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.BtnDelClick);
            // 
            // panelCollection
            // 
            this.panelCollection.AutoScroll = true;
            this.panelCollection.Controls.Add(this.gtreeView);
            this.panelCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCollection.Location = new System.Drawing.Point(0, 25);
            this.panelCollection.Name = "panelCollection";
            this.panelCollection.Size = new System.Drawing.Size(222, 295);
            this.panelCollection.TabIndex = 4;
            // 
            // gtreeView
            // 
            this.gtreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.gtreeView.HotTracking = true;
            this.gtreeView.ItemHeight = 24;
            this.gtreeView.LabelEdit = true;
            this.gtreeView.Location = new System.Drawing.Point(3, 3);
            this.gtreeView.Name = "gtreeView";
            this.gtreeView.NodeSpace = 22;
            this.gtreeView.Size = new System.Drawing.Size(181, 175);
            this.gtreeView.TabIndex = 4;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpen,
            this.MenuItemDel,
            this.MenuItemReName,
            this.toolStripMenuItem1,
            this.MenuItemAddCollection,
            this.toolStripMenuItem2,
            this.MenuItemCopy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 126);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(148, 22);
            this.MenuItemOpen.Text = "打开";
            this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(148, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // MenuItemReName
            // 
            this.MenuItemReName.Name = "MenuItemReName";
            this.MenuItemReName.Size = new System.Drawing.Size(148, 22);
            this.MenuItemReName.Text = "重命名";
            this.MenuItemReName.Click += new System.EventHandler(this.MenuItemReName_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuItemAddCollection
            // 
            this.MenuItemAddCollection.Name = "MenuItemAddCollection";
            this.MenuItemAddCollection.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAddCollection.Text = "添加到收藏夹";
            this.MenuItemAddCollection.Click += new System.EventHandler(this.MenuItemAddCollection_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.Size = new System.Drawing.Size(148, 22);
            this.MenuItemCopy.Text = "复制网址URL";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemStretch,
            this.MenuItemDelete});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(147, 48);
            this.contextMenuStrip2.Opened += new System.EventHandler(this.contextMenuStrip2_Opened);
            // 
            // MenuItemStretch
            // 
            this.MenuItemStretch.Name = "MenuItemStretch";
            this.MenuItemStretch.ShortcutKeyDisplayString = "Ctrl+A";
            this.MenuItemStretch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.MenuItemStretch.Size = new System.Drawing.Size(146, 22);
            this.MenuItemStretch.Text = "展开";
            this.MenuItemStretch.Click += new System.EventHandler(this.MenuItemStretch_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeyDisplayString = "Ctrl+D";
            this.MenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuItemDelete.Size = new System.Drawing.Size(146, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpenCollect,
            this.MenuItemEditCollection,
            this.MenuItemCopyCollection,
            this.toolStripMenuItem3,
            this.MenuItemReNameCollection,
            this.MenuItemDelCollection});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(148, 120);
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // MenuItemOpenCollect
            // 
            this.MenuItemOpenCollect.Name = "MenuItemOpenCollect";
            this.MenuItemOpenCollect.Size = new System.Drawing.Size(147, 22);
            this.MenuItemOpenCollect.Text = "打开";
            this.MenuItemOpenCollect.Click += new System.EventHandler(this.MenuItemOpen_Click);
            // 
            // MenuItemEditCollection
            // 
            this.MenuItemEditCollection.Name = "MenuItemEditCollection";
            this.MenuItemEditCollection.Size = new System.Drawing.Size(147, 22);
            this.MenuItemEditCollection.Text = "编辑";
            this.MenuItemEditCollection.Click += new System.EventHandler(this.MenuItemEditCollection_Click);
            // 
            // MenuItemCopyCollection
            // 
            this.MenuItemCopyCollection.Name = "MenuItemCopyCollection";
            this.MenuItemCopyCollection.Size = new System.Drawing.Size(147, 22);
            this.MenuItemCopyCollection.Text = "复制网址URL";
            this.MenuItemCopyCollection.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(144, 6);
            // 
            // MenuItemReNameCollection
            // 
            this.MenuItemReNameCollection.Name = "MenuItemReNameCollection";
            this.MenuItemReNameCollection.Size = new System.Drawing.Size(147, 22);
            this.MenuItemReNameCollection.Text = "重命名";
            this.MenuItemReNameCollection.Click += new System.EventHandler(this.MenuItemReName_Click);
            // 
            // MenuItemDelCollection
            // 
            this.MenuItemDelCollection.Name = "MenuItemDelCollection";
            this.MenuItemDelCollection.Size = new System.Drawing.Size(147, 22);
            this.MenuItemDelCollection.Text = "删除";
            this.MenuItemDelCollection.Click += new System.EventHandler(this.MenuItemDelCollection_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CollectionTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelCollection);
            this.Controls.Add(this.CollectionToolBar);
            this.Name = "CollectionTree";
            this.Size = new System.Drawing.Size(222, 320);
            this.Load += new System.EventHandler(this.CollectionTree_Load);
            this.CollectionToolBar.ResumeLayout(false);
            this.CollectionToolBar.PerformLayout();
            this.panelCollection.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DorsaVia.GToolBar CollectionToolBar;
        private System.Windows.Forms.Panel panelCollection;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAddCollection;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemStretch;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenCollect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEditCollection;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyCollection;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReNameCollection;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelCollection;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private DorsaVia.GTreeView gtreeView;
        private DorsaVia.GTreeNode nodeOften = new DorsaVia.GTreeNode("最常访问");
        private DorsaVia.GTreeNode nodeLately = new DorsaVia.GTreeNode("最近访问");
        private DorsaVia.GTreeNode nodeCollection = new DorsaVia.GTreeNode("收藏夹");
        private System.Windows.Forms.ImageList imageList1;
    }
}
