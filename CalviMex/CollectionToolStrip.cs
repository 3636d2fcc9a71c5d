/*
 * Shows the user's saved collection as a toolbar whose fixed add button and separator are followed
 * by one item per top-level saved entry. Folder entries become split buttons whose drop-downs hold
 * nested menu items, built recursively. Address entries become plain buttons. Each item's Tag
 * holds the entry's ID string. The observer methods use that Tag to find and patch the matching
 * item in place when an entry is renamed, removed or added, so the toolbar is not rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Management;
using DorsaVia;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using CalviMex.Properties;

namespace CalviMex
{
    public class CollectionToolStrip : ToolStrip, ICollectionObserver
    {
        /// <summary>
        /// Supplies the click, mouse-up and text-setting handlers that every collection item uses;
        /// it is only assigned by the MainForm constructor.
        /// </summary>
        private MainForm mainForm;
        public ToolStripButton tsBtnCollection = new ToolStripButton();
        private ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();

        /// <summary>
        /// Builds only the fixed add button and separator; no collection items are loaded on this
        /// path.
        /// </summary>
        public CollectionToolStrip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the add button and separator sit
        /// at the start of Items, ahead of every collection item appended below.
        /// </summary>
        public CollectionToolStrip(MainForm mform)
            : this()
        {
            //注册收藏变更通知
            SysData.Collection.RegisterInterest(this);
            // mainForm has to be set before LoadRootItem, because every item built there wires
            // handlers from it.
            mainForm = mform;
            // Loading starts from the configured root ID; each folder under it pulls its own
            // subtree through LoadSubItem.
            LoadRootItem(SysData.CollectionRootId, this.Items);

        }

        /// <summary>
        /// The add button and separator get no Tag, which is why the update, delete and add lookups
        /// skip items whose Tag is null.
        /// </summary>
        public void InitializeComponent()
        {
            // 
            // tsCollection
            // 
            this.tsBtnCollection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCollection.Image = global::CalviMex.Properties.Resources.IcoCollection.ToBitmap();
            this.tsBtnCollection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCollection.Name = "tsBtnCollection";
            this.tsBtnCollection.Size = new System.Drawing.Size(23, 22);
            this.tsBtnCollection.Text = "添加当前页到收藏夹";
            this.tsBtnCollection.Click += new System.EventHandler(this.tsBtnCollection_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.BackColor = System.Drawing.Color.FromArgb(230, 238, 249);
            this.Dock = System.Windows.Forms.DockStyle.None;
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnCollection,
            this.toolStripSeparator1});
            this.Location = new System.Drawing.Point(105, 25);
            this.Size = new System.Drawing.Size(41, 25);

        }

        /// <summary>
        /// The entry is not added here; any toolbar change comes back through the observer methods
        /// after the collection changes.
        /// </summary>
        private void tsBtnCollection_Click(object sender, EventArgs e)
        {
            MainMenuClass.CollectionAdd();
        }

        /// <summary>
        /// 装入首个目录
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="pItem"></param>
        private void LoadRootItem(string parentId, ToolStripItemCollection pItem)
        {
            // Doubling single quotes keeps a quote inside the ID from ending the quoted literal in
            // the filter expression; a null ID is filtered as an empty string.
            DataTable dt = SysData.Collection.GetTable("ParentId='" + (parentId ?? "").Replace("'", "''") + "'", "");
            
            foreach (DataRow row in dt.Rows)
            {
                // The check is on the text form of the column, so it matches only when the value
                // prints as "True" (for example a boolean true); any other value makes the row an
                // address entry.
                if (row["IsFolder"].ToString() == bool.TrueString)
                {
                    //文件类型
                    ToolStripSplitButton btn = new ToolStripSplitButton();
                    btn.Width = 100;
                    btn.AutoSize = false;
                    btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                    // The ID in Tag is the key that UpdateCollection, DelCollection and
                    // AddCollection later use to find this button.
                    btn.Tag = row["ID"].ToString();
                    btn.ToolTipText = row["FolderName"].ToString();
                    btn.AccessibleName = "Collection";
                    this.mainForm.ModifyButtonText(btn, row["FolderName"].ToString());
                    btn.Image = global::CalviMex.Properties.Resources.Folder.ToBitmap();
                    btn.MouseUp += mainForm.tButton_MouseUp;

                    // The drop-down is filled before the button is added to the toolbar, so the
                    // folder shows up with its whole subtree already in place.
                    LoadSubItem(row["ID"].ToString(), btn);

                    // Root items are appended in the order the table returns rows, after the fixed
                    // add button and separator.
                    pItem.Add(btn);
                }
                else
                {
                    //地址型
                    ToolStripButton btn = new ToolStripButton();
                    btn.Width = 100;
                    btn.AutoSize = false;
                    btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                    // The tooltip stores the caption, then a newline, then the address. The update
                    // code relies on this layout to keep the address when only the caption
                    // changes.
                    btn.ToolTipText = row["Caption"].ToString() + "\n" + row["Address"].ToString();
                    btn.Tag = row["ID"].ToString();
                    //获得ICONS
                    btn.Image = WebSiteLogo.GetWebSiteImage(row["Address"].ToString());
                    this.mainForm.ModifyButtonText(btn, row["Caption"].ToString());
                    btn.AccessibleName = "Collection";
                    btn.MouseUp += mainForm.tButton_MouseUp;
                    btn.Click += this.mainForm.ToolButton_Click;
                    pItem.Add(btn);
                }
            }
            // The table is disposed only after every row has been turned into a toolbar item.
            dt.Dispose();
        }
        /// <summary>
        /// 装入子目录
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="pItem"></param>
        private void LoadSubItem(string parentId, ToolStripDropDownItem pItem)
        {
            // Uses the same quote-escaped parent filter as LoadRootItem. Below the root, folders
            // and addresses are both ToolStripMenuItem, so only their text, image and handlers
            // differ.
            DataTable dt = SysData.Collection.GetTable("ParentId='" + (parentId ?? "").Replace("'", "''") + "'", "");
            foreach (DataRow row in dt.Rows)
            {
                ToolStripMenuItem btn = new ToolStripMenuItem();
                btn.Width = 100;
                btn.AutoSize = false;
                btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                btn.Tag = row["ID"].ToString();
                btn.AccessibleName = "Collection";
                if (row["IsFolder"].ToString() == bool.TrueString)
                {
                    //目录型
                    btn.ToolTipText = row["FolderName"].ToString();
                    btn.Image = global::CalviMex.Properties.Resources.Folder.ToBitmap();
                    this.mainForm.ModifyButtonText(btn, row["FolderName"].ToString());
                    // The recursion goes one level deeper per nested folder; a folder with no
                    // child rows ends up with an empty drop-down.
                    LoadSubItem(row["ID"].ToString(), btn);
                }
                else
                {
                    //地址型
                    btn.ToolTipText = row["Caption"].ToString() + "\n" + row["Address"].ToString();
                    //获得ICONS
                    btn.Image = WebSiteLogo.GetWebSiteImage(row["Address"].ToString());
                    this.mainForm.ModifyButtonText(btn, row["Caption"].ToString());
                    btn.Click += this.mainForm.ToolButton_Click;
                }
                // Both kinds get the mouse-up handler, but only address items get the click
                // handler, so clicking a folder item does not trigger ToolButton_Click.
                btn.MouseUp += mainForm.tButton_MouseUp;
                pItem.DropDownItems.Add(btn);
            }
            dt.Dispose();
        }

        #region ICollectionObserver 成员

        /// <summary>
        /// Root entries are matched among the toolbar's own items. Any other entry is found by
        /// walking each split-button folder until UpdateItems reports a match, and the search stops
        /// at the first one.
        /// </summary>
        public void UpdateCollection(string Id, bool isfolder, string parentid, string newtext)
        {
            if (parentid == SysData.CollectionRootId)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items[i] != null && this.Items[i].Tag != null && this.Items[i].Tag.ToString() == Id)
                    {
                        if (isfolder)
                        {

                            this.Items[i].ToolTipText = newtext;
                        }
                        else
                        {
                            // Splitting "A\nB" gives ["A", "B"], so with newtext "C" the tooltip
                            // becomes "C\nB". If the tooltip has no newline, the address part
                            // becomes empty.
                            string[] taddress = this.Items[i].ToolTipText.Split('\n');
                            string address = "";
                            if (taddress.Length > 1)
                            {
                                address = taddress[1];
                            }
                            this.Items[i].ToolTipText = newtext + "\n" + address;
                        }
                        // The visible text is refreshed for both kinds, after the tooltip.
                        this.mainForm.ModifyButtonText(this.Items[i], newtext);
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ToolStripSplitButton pItem = this.Items[i] as ToolStripSplitButton;
                    if (pItem != null)
                    {
                        if (UpdateItems(pItem, Id, isfolder, parentid, newtext))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true once the item is found and changed. If this node's Tag equals parentid,
        /// only its direct children are searched. Otherwise the search goes into each child menu
        /// item.
        /// </summary>
        private bool UpdateItems(ToolStripDropDownItem pItem, string Id, bool isfolder, string parentid, string newtext)
        {
            if (pItem == null)
            {
                return false;
            }
            // This compares the node itself with the parent ID. For example, with parentid "7",
            // only the node tagged "7" searches its children for Id.
            bool pnstate = (pItem.Tag.ToString() == parentid);
            for (int i = 0; i < pItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem sItem = pItem.DropDownItems[i] as ToolStripMenuItem;
                if (sItem != null && sItem.Tag != null)
                {
                    if (pnstate)
                    {
                        if (sItem.Tag.ToString() == Id)
                        {
                            if (isfolder)
                            {

                                sItem.ToolTipText = newtext;
                            }
                            else
                            {
                                string[] taddress = sItem.ToolTipText.Split('\n');
                                string address = "";
                                if (taddress.Length > 1)
                                {
                                    address = taddress[1];
                                }
                                sItem.ToolTipText = newtext + "\n" + address;
                            }
                            this.mainForm.ModifyButtonText(sItem, newtext);
                            return true;
                        }
                    }
                    else
                    {
                        // A child only returns true if the target was found inside it, so a false
                        // result moves on to the next sibling.
                        if (UpdateItems(sItem, Id, isfolder, parentid, newtext))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same root-versus-nested split as UpdateCollection. If no item matches, nothing
        /// is removed and no error is raised.
        /// </summary>
        public void DelCollection(string Id, string parentid)
        {
            if (parentid == SysData.CollectionRootId)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items[i] != null && this.Items[i].Tag != null && this.Items[i].Tag.ToString() == Id)
                    {
                        // The method returns straight after Remove, so the shifted indexes of the
                        // items that follow are never read.
                        this.Items.Remove(this.Items[i]);
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ToolStripSplitButton pItem = this.Items[i] as ToolStripSplitButton;
                    if (pItem != null)
                    {
                        if (DeleteItems(pItem, Id, parentid))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has the same traversal as UpdateItems, but removes the matched child from its parent's
        /// drop-down. A removed folder takes its whole subtree with it.
        /// </summary>
        private bool DeleteItems(ToolStripDropDownItem pItem, string Id, string parentid)
        {
            if (pItem == null)
            {
                return false;
            }
            bool pnstate = (pItem.Tag.ToString() == parentid);
            for (int i = 0; i < pItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem sItem = pItem.DropDownItems[i] as ToolStripMenuItem;
                if (sItem != null && sItem.Tag != null)
                {
                    if (pnstate)
                    {
                        if (sItem.Tag.ToString() == Id)
                        {
                            // Removing the item inside the loop is fine because the method returns
                            // at once.
                            pItem.DropDownItems.Remove(pItem.DropDownItems[i]);
                            return true;
                        }
                    }
                    else
                    {
                        if (DeleteItems(sItem, Id, parentid))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 增加收藏
        /// </summary>
        /// <param name="Id">收藏ID</param>
        /// <param name="isfolder">是否目录类型</param>
        /// <param name="caption">标题</param>
        /// <param name="address">地址</param>
        /// <param name="foldername">目录类型标题名</param>
        /// <param name="parentid">父节点ID</param>
        public void AddCollection(string Id, bool isfolder, string caption, string address, string foldername, string parentid)
        {
            // A root entry is appended to the end of the toolbar. A nested entry goes into the
            // first folder subtree whose Tag equals parentid. If no such folder is shown, nothing
            // is added.
            if (parentid == SysData.CollectionRootId)
            {
                ToolStripItem btn;
                if (isfolder)
                {
                    //文件类型
                    btn = new ToolStripSplitButton();
                    btn.ToolTipText = foldername;
                    this.mainForm.ModifyButtonText(btn, foldername);
                    btn.Image = global::CalviMex.Properties.Resources.Folder.ToBitmap();
                }
                else
                {
                    //地址型
                    btn = new ToolStripButton();
                    btn.ToolTipText = caption + "\n" + address;
                    //获得ICONS
                    btn.Image = WebSiteLogo.GetWebSiteImage(address);
                    this.mainForm.ModifyButtonText(btn, caption);
                    btn.Click += this.mainForm.ToolButton_Click;
                }
                btn.Width = 100;
                btn.AutoSize = false;
                btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                btn.Tag = Id;
                btn.AccessibleName = "Collection";
                btn.MouseUp += mainForm.tButton_MouseUp;
                // The new item is placed after all existing items, not in any sorted position.
                this.Items.Add(btn);
            }
            else
            {
                // Only split buttons are searched, since root address buttons cannot hold
                // children.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ToolStripSplitButton pItem = this.Items[i] as ToolStripSplitButton;
                    if (pItem != null)
                    {
                        if (AddItems(pItem, Id, isfolder, caption, address, foldername, parentid))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike UpdateItems and DeleteItems, this checks the node itself against parentid and
        /// adds the new menu item directly to its drop-down. On a match it returns true at once,
        /// without looking for other nodes with the same Tag.
        /// </summary>
        private bool AddItems(ToolStripDropDownItem pItem, string Id, bool isfolder, string caption, string address, string foldername, string parentid)
        {
            if (pItem == null)
            {
                return false;
            }
            if (pItem.Tag == null)
            {
                return false;
            }
            // A new folder gets no children here; later adds that name it as parent attach to this
            // item through the recursion below.
            if (pItem.Tag.ToString() == parentid)
            {
                ToolStripMenuItem btn = new ToolStripMenuItem();
                btn.Width = 100;
                btn.AutoSize = false;
                btn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                btn.Tag = Id;
                btn.AccessibleName = "Collection";
                if (isfolder)
                {
                    //目录型
                    btn.ToolTipText = foldername;
                    btn.Image = global::CalviMex.Properties.Resources.Folder.ToBitmap();
                    this.mainForm.ModifyButtonText(btn, foldername);
                }
                else
                {
                    //地址型
                    btn.ToolTipText = caption + "\n" + address;
                    //获得ICONS
                    btn.Image = WebSiteLogo.GetWebSiteImage(address);
                    this.mainForm.ModifyButtonText(btn, caption);
                    btn.Click += this.mainForm.ToolButton_Click;
                }
                btn.MouseUp += mainForm.tButton_MouseUp;
                pItem.DropDownItems.Add(btn);
                return true;
            }
            else
            {
                // Every child menu item is visited, including address items, depth-first in
                // display order.
                for (int i = 0; i < pItem.DropDownItems.Count; i++)
                {
                    ToolStripMenuItem sItem = pItem.DropDownItems[i] as ToolStripMenuItem;
                    if (sItem != null && AddItems(sItem, Id, isfolder, caption, address, foldername, parentid))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

    }
}
