/*
 * Shows a side panel tree with three fixed roots (most visited, recently visited and favorites)
 * and fills their children from SysData. Children load lazily the first time a node with no
 * children is clicked or expanded; the favorites root also loads at start. Each loaded site link
 * adds its own icon to imageList1 and points at the last index. Roots and folders use
 * contextMenuStrip2, favorite links contextMenuStrip3 and history entries contextMenuStrip1. Menu
 * handlers act on gtreeView.HotNode and toolbar buttons on SelectedNode. The public AddCollection,
 * DelCollection and UpdateCollection find favorites nodes by ID and change the tree to match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DorsaVia;
using CalviMex.Properties;
using System.ComponentModel;
using System.Drawing;

namespace CalviMex
{
    public partial class CollectionTree : System.Windows.Forms.UserControl, ICollectionObserver
    {
        public CollectionTree()
        {
            InitializeComponent();
        }

        #region 载入本地收藏夹树状列表
        /// <summary>
        /// Registers this control with SysData.Collection as an ICollectionObserver, sets up the
        /// three roots, adds them to the tree, attaches the tree events and then loads the
        /// favorites root.
        /// </summary>
        private void CollectionTree_Load(object sender, System.EventArgs e)
        {
            //注册收藏夹更新监视
            SysData.Collection.RegisterInterest(this);

            // These layout settings are set again at run time on top of the designer values;
            // ItemHeight 24 matches the designer.
            gtreeView.Dock = DockStyle.Fill;
            gtreeView.FullRowSelect = true;
            gtreeView.ShowPlusMinus = false;
            gtreeView.ShowLines = false;
            gtreeView.BorderStyle = BorderStyle.None;
            gtreeView.ItemHeight = 24;
            nodeOften.Name = "often";
            nodeOften.BackColor = Color.FromArgb(198, 222, 249);
            nodeOften.ContextMenuStrip = contextMenuStrip2;

            nodeLately.Name = "lately";
            
            nodeLately.BackColor = Color.FromArgb(198,222,249);
            nodeLately.ContextMenuStrip = contextMenuStrip2;

            nodeCollection.Name = "collection";
            nodeCollection.BackColor = Color.FromArgb(198, 222, 249);
            // Giving the favorites root the store's root id lets AddNode match top-level items,
            // whose parentid is that root id.
            nodeCollection.ID = SysData.CollectionRootId;
            nodeCollection.ContextMenuStrip = contextMenuStrip2;

            //加载本地存储收藏夹到节点树
            imageList1.Images.Add(Resources.IcoOften);
            // With IcoOften added just above, these four images take indices 0 to 3, which the
            // roots and folders use below and in AddNode and LoadCollectionNodes; site icons added
            // later start at index 4, so these four must stay first and in this order.
            imageList1.Images.Add(Resources.IcoLately);
            imageList1.Images.Add(Resources.IcoCollection);
            imageList1.Images.Add(Resources.Folder1);
            gtreeView.ImageList = imageList1;
            nodeOften.ImageIndex = 0;
            nodeOften.SelectedImageIndex = 0;
            nodeLately.ImageIndex = 1;
            nodeLately.SelectedImageIndex = 1;
            nodeCollection.ImageIndex = 2;
            nodeCollection.SelectedImageIndex = 2;

            gtreeView.Nodes.Add(nodeOften);
            gtreeView.Nodes.Add(nodeLately);
            gtreeView.Nodes.Add(nodeCollection);

            // The handlers are attached only after the roots are in the tree.
            gtreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(gtreeView_NodeMouseClick);
            gtreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(gtreeView_NodeMouseDoubleClick);
            gtreeView.AfterLabelEdit += new NodeLabelEditEventHandler(gtreeView_AfterLabelEdit);
            gtreeView.Resize += new EventHandler(gtreeView_Resize);
            // Fills the favorites root at once; ClickCollection checks that the root is empty, so
            // a later click does not load it again.
            ClickCollection();
        }
        #endregion
        #region 修改节点地址栏文本
        private void gtreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        { 
            // WinForms passes a null Label when the edit is cancelled, so nothing is written and
            // the node keeps its old text.
            if (string.IsNullOrEmpty(e.Label))
                return;
            GTreeNode node = e.Node as GTreeNode;
            if (node == null)
                return;
            // A favorite is renamed by ID, while a history entry is renamed by an Address filter
            // in which single quotes are doubled, e.g. the address a'b gives Address='a''b'.
            if (node.IsCollection)//本地收藏
                SysData.Collection.UpdateItem(node.ID.ToString(), e.Label);
            else//访问历史
                SysData.History.UpdateCaption(e.Label, "Address='" + (node.UrlAddress ?? "").Replace("'", "''") + "'");


        }
        #endregion
        #region 双击节点载入网页
        void gtreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            GTreeNode node = e.Node as GTreeNode;
            // Roots and folders with no address do nothing on double-click; a link opens in a new
            // browser view.
            if (!string.IsNullOrEmpty(node.UrlAddress))
                SysShare.AddWebBrowser(node.UrlAddress);
        }
        #endregion
        #region 窗口大小的改变重新绘制节点
        void gtreeView_Resize(object sender, EventArgs e)
        {
            // Runs RefreshText over each root and its expanded descendants when the tree changes
            // size.
            foreach (GTreeNode node in gtreeView.Nodes)
                RefreshNodes(node);
        }
        #endregion
        #region 重新绘制展开下的所有子节点
        /// <summary>
        /// Every node reached gets RefreshText, but the walk goes into the children of expanded
        /// nodes only, so collapsed subtrees keep their old text.
        /// </summary>
        private void RefreshNodes(GTreeNode gnode)
        {
            if (gnode.IsExpanded)
            {
                gnode.RefreshText();
                foreach (GTreeNode node in gnode.Nodes)
                    RefreshNodes(node);
            }
            else
            {
                gnode.RefreshText();                
            }
        }        
        #endregion
        #region 节点树鼠标单击和双击
        private void gtreeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // Only a node with no children loads; the root's name chooses the source, and any
            // other favorites node loads the rows whose ParentId is its own ID. An empty folder
            // stays at zero children, so each click on it queries again.
            if (e.Node.Nodes.Count == 0)
            {
                if (e.Node.Name == "collection")
                    LoadCollectionNodes(SysData.CollectionRootId, e.Node as GTreeNode);
                else if (e.Node.Name == "lately")
                    LoadLatelyNodes();
                else if (e.Node.Name == "often")
                    LoadOftenNodes();
                else
                {
                    GTreeNode gn = e.Node as GTreeNode;
                    if(gn!=null && gn.IsCollection)
                        LoadCollectionNodes(gn.ID, gn);
                }
            }
            // Only a left click toggles the node; a right click may load children but leaves the
            // node as it is.
            if (e.Button == MouseButtons.Left)
            {                
                if (e.Node.IsExpanded == true)
                {    
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.Expand();
                }
            }
        }
        #endregion
        #region 加载收藏夹节点
        /// <summary>
        /// Turns each Collection row whose ParentId equals nodeid into a child of parentNode,
        /// showing a wait cursor during the load.
        /// </summary>
        private void LoadCollectionNodes(string nodeid, GTreeNode parentNode)
        {
            this.Cursor = Cursors.WaitCursor;
            
            // Single quotes in the id are doubled before it goes into the filter text, and a null
            // id becomes an empty string.
            DataTable table = SysData.Collection.GetTable("ParentId='" + (nodeid ?? "").Replace("'", "''") + "'", "IsFolder");
            GTreeNode node = null;
            foreach (DataRow row in table.Rows)
            {
                node = new GTreeNode();
                node.IsCollection = true;
                node.FolderName = row["FolderName"].ToString();
                // The stripe comes from the favorites root's child count before the Add: with the
                // root as parent the first row sees 0 and gets white and the second sees 1 and
                // gets light blue.
                node.BackColor = (nodeCollection.Nodes.Count + 1) % 2 == 1 ? Color.White : Color.FromArgb(224, 237, 252);
                parentNode.Nodes.Add(node);
                // IsFolder is compared as text with Boolean.TrueString ("True"); folders get the
                // fixed folder image and the folder menu, links get a fresh site icon and
                // contextMenuStrip3.
                if (row["IsFolder"].ToString() == Boolean.TrueString)
                {

                    node.Title = row["FolderName"].ToString();
                    node.ImageIndex = 3;
                    node.SelectedImageIndex = 3;
                    node.ContextMenuStrip = contextMenuStrip2;
                }
                else
                {
                    node.Title = row["Caption"].ToString();
                    // Each link appends its own image, even for a site already shown, so
                    // imageList1 grows with every load.
                    imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
                    node.ImageIndex = imageList1.Images.Count - 1;
                    node.SelectedImageIndex = imageList1.Images.Count - 1;
                    node.ContextMenuStrip = contextMenuStrip3;
                }
                // ID and UrlAddress are taken from the row for folders as well as links.
                node.ID = row["ID"].ToString();
                node.UrlAddress = row["Address"].ToString();
            }
            table.Dispose();
            this.Cursor = Cursors.Default;
        }
        #endregion
        #region 加载访问历史节点
        private void LoadLatelyNodes()
        {
            this.Cursor = Cursors.WaitCursor;
            // Takes the 10 rows with the latest AccessTime and adds them under the recent root.
            DataTable table = SysData.History.GetRows(10, "", "AccessTime DESC");
            GTreeNode node = null;
            foreach (DataRow row in table.Rows)
            {
                node = new GTreeNode();
                imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
                node.ImageIndex = imageList1.Images.Count - 1;
                node.SelectedImageIndex = imageList1.Images.Count - 1;
                // The stripe is worked out before the Add, so the first entry sees 0 children and
                // is white, the second is light blue, and so on.
                node.BackColor = (nodeLately.Nodes.Count + 1) % 2 == 1 ? Color.White : Color.FromArgb(224, 237, 252);
                node.ContextMenuStrip = contextMenuStrip1;
                nodeLately.Nodes.Add(node);
                node.Title = row["Caption"].ToString();
                node.UrlAddress = row["Address"].ToString();
            }
            table.Dispose();
            this.Cursor = Cursors.Default;
        }
        private void LoadOftenNodes()
        {
            this.Cursor = Cursors.WaitCursor;
            // Same as LoadLatelyNodes, but the 10 rows are ordered by AccessCount, highest first,
            // and go under the most-visited root.
            DataTable table = SysData.History.GetRows(10, "", "AccessCount DESC");
            GTreeNode node = null;
            foreach (DataRow row in table.Rows)
            {
                node = new GTreeNode();
                imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
                node.ImageIndex = imageList1.Images.Count - 1;
                node.SelectedImageIndex = imageList1.Images.Count - 1;
                node.BackColor = (nodeOften.Nodes.Count + 1) % 2 == 1 ? Color.White : Color.FromArgb(224, 237, 252);
                node.ContextMenuStrip = contextMenuStrip1;
                nodeOften.Nodes.Add(node);
                node.Title = row["Caption"].ToString();
                node.UrlAddress = row["Address"].ToString();
            }
            table.Dispose();
            this.Cursor = Cursors.Default;
        }
        #endregion        
        #region 载入收藏夹节点树B
        /// <summary>
        /// 单击载入收藏夹节点树B
        /// </summary>
        public void ClickCollection()
        {
            // Loads and expands the favorites root only while it has no children, so calling it
            // again does nothing.
            if (nodeCollection.Nodes.Count == 0)
            {
                LoadCollectionNodes(SysData.CollectionRootId, nodeCollection);
                nodeCollection.Expand();
            }
        }
        #endregion
        #region 收藏夹工具栏按钮
        private void BtnAddClick(object sender, System.EventArgs e)
        {
            MainMenuClass.CollectionAdd();
        }

        /// <summary>
        /// Roots, which have no Parent, cannot be deleted. A favorite is deleted from the store by
        /// ID and its node is not removed here; a history entry is deleted by address and its node
        /// is removed at once.
        /// </summary>
        private void BtnDelClick(object sender, System.EventArgs e)
        {
            if (gtreeView.SelectedNode == null)
                return;
            if (gtreeView.SelectedNode.Parent == null)
            {
                MessageBox.Show("无法删除「" + gtreeView.SelectedNode.Text + "」根目录!");
                return;
            }
            GTreeNode gnode = gtreeView.SelectedNode as GTreeNode;
            if (gnode.IsCollection)
                SysData.Collection.DeleteItem(gnode.ID);
            else
            {
                SysData.History.DeleteItem(gnode.UrlAddress);
                gnode.Remove();
            }
        }

        /// <summary>
        /// For a favorite the dialog is filled from the node, and on OK only the node's title and
        /// address change; the store is not written here. A history entry goes into label edit,
        /// which ends in gtreeView_AfterLabelEdit.
        /// </summary>
        private void BtnEditClick(object sender, System.EventArgs e)
        {
            if (gtreeView.SelectedNode == null)
                return;
            if (gtreeView.SelectedNode.Parent == null)
            {
                MessageBox.Show("无法更改「" + gtreeView.SelectedNode.Text + "」根目录!");
                return;
            }
            GTreeNode gnode = gtreeView.SelectedNode as GTreeNode;
            if (gnode.IsCollection)
            {
                FormAddCollection formcollection = new FormAddCollection(false, gnode.Title, gnode.UrlAddress);
                if (formcollection.ShowDialog(this) == DialogResult.OK)
                {
                    gnode.Title = formcollection.txtCaption.Text;
                    gnode.UrlAddress = formcollection.txtAddress.Text;                    
                    gnode.RefreshText();
                }
            }
            else
                gnode.BeginEdit();
        }        
        #endregion
        #region 节点树右键菜单事件
        /// <summary>
        /// Used by both Open items, in contextMenuStrip1 and contextMenuStrip3; nodes without an
        /// address are skipped.
        /// </summary>
        private void MenuItemOpen_Click(object sender, System.EventArgs e)
        {
            if (gtreeView.HotNode == null)
                return;
            if (!string.IsNullOrEmpty(gtreeView.HotNode.UrlAddress))
                SysShare.AddWebBrowser(gtreeView.HotNode.UrlAddress);
        }

        /// <summary>
        /// Acts only on history entries: roots and favorites are skipped. The entry is deleted from
        /// the store by title and address, and then its node is removed.
        /// </summary>
        private void MenuItemDel_Click(object sender, System.EventArgs e)
        {
            if (gtreeView.HotNode == null)
                return;
            if (gtreeView.HotNode.Parent == null)
                return;
            if (gtreeView.HotNode.IsCollection)
                return;
            SysData.History.DeleteItem(gtreeView.HotNode.Title, gtreeView.HotNode.UrlAddress);
            gtreeView.HotNode.Remove();
        }

        private void MenuItemAddCollection_Click(object sender, System.EventArgs e)
        {
            if (gtreeView.HotNode != null)
            {
                string caption = gtreeView.HotNode.Title;
                string address = gtreeView.HotNode.UrlAddress;
                // The dialog is filled from the hot node's title and address with true as the
                // first argument; its result is not checked here.
                FormAddCollection fD = new FormAddCollection(true, caption, address);
                fD.ShowDialog();
            }
        }

        private void MenuItemCopy_Click(object sender, System.EventArgs e)
        {
            // Shared by the copy items in contextMenuStrip1 and contextMenuStrip3.
            if (gtreeView.HotNode != null)
                Clipboard.SetText(gtreeView.HotNode.UrlAddress);
        }

        private void MenuItemStretch_Click(object sender, System.EventArgs e)
        {
            // The menu text, set in contextMenuStrip2_Opened, chooses the action: while it reads
            // "展开" the node is loaded if empty and then expanded, and otherwise it collapses.
            if (MenuItemStretch.Text == "展开")
            {
                if (gtreeView.HotNode.Nodes.Count == 0)//加载子节点
                {
                    switch (gtreeView.HotNode.Name)
                    {
                        case "collection":
                            LoadCollectionNodes(SysData.CollectionRootId, nodeCollection);
                            break;
                        case "lately":
                            LoadLatelyNodes();
                            break;
                        case "often":
                            LoadOftenNodes();
                            break;
                        default:
                            // Folders and other favorites nodes load the rows whose ParentId is
                            // their own ID.
                            if (gtreeView.HotNode.IsCollection)
                                LoadCollectionNodes(gtreeView.HotNode.ID, gtreeView.HotNode);
                            break;
                    }
                }
                gtreeView.HotNode.Expand();
            }
            else
                gtreeView.HotNode.Collapse();
        }
        #endregion
        #region 节点菜单事件
        private void contextMenuStrip2_Opened(object sender, EventArgs e)
        {
            // Roots have no Parent, so the shared Delete item is hidden for them and shown for
            // folders.
            if (gtreeView.HotNode.Parent == null)//根节点无法删除
                this.MenuItemDelete.Visible = false;
            else
                this.MenuItemDelete.Visible = true;
            // The item text follows the node's present state, which is what MenuItemStretch_Click
            // checks.
            if (gtreeView.HotNode.IsExpanded == true)
                this.MenuItemStretch.Text = "折叠";
            else
                this.MenuItemStretch.Text = "展开";
        }
        #endregion
        #region
        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            // Uses HotNode, the node the menu acts on. A non-empty FolderName marks a folder, which
            // cannot be opened, edited or copied.
            GTreeNode node = gtreeView.HotNode;
            if (node == null)
                return;
            if (!string.IsNullOrEmpty(node.FolderName))
            {
                this.MenuItemOpenCollect.Enabled = false;
                this.MenuItemEditCollection.Enabled = false;
                this.MenuItemCopyCollection.Enabled = false;
            }
            else
            {
                // The same three items serve every node with this menu, so they must be enabled
                // again after a folder has disabled them.
                this.MenuItemOpenCollect.Enabled = true;
                this.MenuItemEditCollection.Enabled = true;
                this.MenuItemCopyCollection.Enabled = true;
            }
        }
        #endregion
        #region 菜单之重命名事件
        /// <summary>
        /// Shared by both rename items; the new label is saved in gtreeView_AfterLabelEdit.
        /// </summary>
        private void MenuItemReName_Click(object sender, EventArgs e)
        {
            if (gtreeView.HotNode != null)
                gtreeView.HotNode.BeginEdit();
        }
        #endregion
        #region 收藏夹菜单之编辑操作
        /// <summary>
        /// Works like the toolbar edit for favorites: on OK only the node's title and address
        /// change, and roots are refused.
        /// </summary>
        private void MenuItemEditCollection_Click(object sender, EventArgs e)
        {
            if (gtreeView.HotNode.Parent == null)
            {
                MessageBox.Show("无法更改「" + gtreeView.HotNode.Title + "」根目录!");
                return;
            }
            FormAddCollection formcollection = new FormAddCollection(false, gtreeView.HotNode.Title, gtreeView.HotNode.UrlAddress);
            if (formcollection.ShowDialog(this) == DialogResult.OK)
            {
                gtreeView.HotNode.Title = formcollection.txtCaption.Text;
                gtreeView.HotNode.UrlAddress = formcollection.txtAddress.Text;
                gtreeView.HotNode.RefreshText();
            }
        }
        #endregion
        #region 收藏夹菜单之删除操作
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            // The Ctrl+D delete on contextMenuStrip2 runs the favorites delete on the hot node;
            // the item is hidden for roots.
            MenuItemDelCollection_Click(sender, e);
        }

        private void MenuItemDelCollection_Click(object sender, EventArgs e)
        {
            // Deletes from the store by ID only; the tree node stays until DelCollection removes
            // it.
            if (gtreeView.HotNode != null)
                SysData.Collection.DeleteItem(gtreeView.HotNode.ID);
        }
        #endregion

        #region 支持收藏夹的节点操作
        /// <summary>
        /// Adds the item under the node whose ID equals parentid, searching depth-first from the
        /// favorites root.
        /// </summary>
        public void AddCollection(string Id, bool isfolder, string caption, string address, string foldername, string parentid)
        {
            AddNode(nodeCollection, Id, isfolder, caption, address, foldername, parentid);
        }
        private bool AddNode(GTreeNode gnode, string Id, bool isfolder, string caption, string address, string foldername, string parentid)
        {
            if (gnode.ID == parentid)
            {//相应父节点
                // A folder whose children were never loaded takes no node: its first expand loads
                // all of its rows, this one included. The root is loaded at start.
                if (gnode != nodeCollection && gnode.Nodes.Count == 0)
                    return true;
                // The new node is built the same way as in LoadCollectionNodes, including the
                // stripe from the root's child count and a fresh icon for links.
                GTreeNode tnode = new GTreeNode();
                tnode.IsCollection = true;
                tnode.FolderName = foldername;
                tnode.BackColor = (nodeCollection.Nodes.Count + 1) % 2 == 1 ? Color.White : Color.FromArgb(224, 237, 252);
                gnode.Nodes.Add(tnode);
                if (isfolder)//目录
                {
                    tnode.Title = foldername;
                    tnode.ImageIndex = 3;
                    tnode.SelectedImageIndex = 3;
                    tnode.ContextMenuStrip = contextMenuStrip2;

                }
                else//网址
                {
                    tnode.Title = caption;

                    imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(address));
                    tnode.ImageIndex = imageList1.Images.Count - 1;
                    tnode.SelectedImageIndex = imageList1.Images.Count - 1;
                    tnode.ContextMenuStrip = contextMenuStrip3;
                }
                tnode.ID = Id;
                tnode.UrlAddress = address;
                // Returning true stops the search, so only the first node with a matching ID gets
                // the new child.
                return true;
            }
            else
            {
                // Returns false when no loaded node has that ID, and then the tree is left
                // unchanged.
                foreach (GTreeNode tnode in gnode.Nodes)
                    if (AddNode(tnode, Id, isfolder, caption, address, foldername, parentid))
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Only Id is used; the search starts at the children of the favorites root, so the root
        /// itself is never removed.
        /// </summary>
        public void DelCollection(string Id, string parentid)
        {
            DeleteNode(nodeCollection, Id);
        }
        private bool DeleteNode(GTreeNode gnode, string Id)
        {
            // Checks each child before going into its subtree and stops at the first match; an ID
            // not loaded in the tree leaves it unchanged.
            foreach (GTreeNode tnode in gnode.Nodes)
            {
                if (tnode.ID == Id)
                {
                    tnode.Remove();
                    return true;
                }
                else if (DeleteNode(tnode, Id))
                    return true;
            }
            return false;
        }
        public void UpdateCollection(string Id, bool isfolder, string parentid, string newtext)
        {
            UpdateNode(nodeCollection, Id, isfolder, parentid, newtext);
        }
        /// <summary>
        /// Unlike DeleteNode, the starting node is compared too; only Title changes, and isfolder
        /// and parentid are just passed down the recursion.
        /// </summary>
        private bool UpdateNode(GTreeNode gnode, string Id, bool isfolder, string parentid, string newtext)
        {
            if (gnode.ID == Id)
            {
                gnode.Title = newtext;
                return true;
            }
            else
            {
                foreach (GTreeNode tnode in gnode.Nodes)
                    if (UpdateNode(tnode, Id, isfolder, parentid, newtext))
                        return true;
            }
            return false;
        }
        #endregion        
    }
}
