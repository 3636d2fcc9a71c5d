using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;
using Microsoft.Win32;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// Favourites and the address box through their real controls on a fresh database: the import
    /// of the Internet Explorer favourites folder, the favourites bar following the changes made
    /// through its dialogs and menu, the folders made, renamed and deleted in the add dialog, the
    /// favourites panel and its menus, and a suggestion deleted from the address box.
    /// </summary>
    public class FavouritesHistoryTests : IDisposable
    {
        private const string ShellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        private readonly string _data = TestData.NewDataDirectory();
        private readonly string _root = SysData.CollectionRootId;

        public FavouritesHistoryTests()
        {
            // The program has one main window per process, so the favourites observers and the
            // address box rows are static lists; those of forms that earlier tests made and
            // disposed are dropped so that only this test's controls are in them.
            Observers().Clear();
            WebAddressItem.ItemList.Clear();
        }

        public void Dispose()
        {
            Observers().Clear();
            WebAddressItem.ItemList.Clear();
            Directory.Delete(_data, true);
        }

        [Fact]
        public void InternetExplorerFolderBecomesTheSameFoldersAndLinks()
        {
            string favourites = Path.Combine(_data, "Favorites");
            Directory.CreateDirectory(Path.Combine(favourites, "News"));
            // Internet Explorer writes BASEURL before URL in a page's shortcut.
            File.WriteAllText(Path.Combine(favourites, "Home.url"), "[DEFAULT]\r\nBASEURL=http://home.test/x\r\n[InternetShortcut]\r\nURL=http://home.test/\r\n");
            File.WriteAllText(Path.Combine(favourites, "News", "Daily.url"), "[InternetShortcut]\r\nURL=http://daily.test/\r\n");
            File.WriteAllText(Path.Combine(favourites, "desktop.ini"), "");

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ShellFolders))
            {
                object saved = key.GetValue("Favorites");
                key.SetValue("Favorites", favourites);
                try
                {
                    AnswerMessageBoxesDuring("OK", MainMenuClass.ImportIECollection);
                }
                finally
                {
                    if (saved == null)
                        key.DeleteValue("Favorites");
                    else
                        key.SetValue("Favorites", saved);
                }
            }

            DataRow news = SysData.Collection.GetTable("IsFolder=1", "").Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { "News", _root }, new[] { news["FolderName"], news["ParentId"] });
            Assert.Equal(new[] { "Daily|http://daily.test/|" + news["ID"], "Home|http://home.test/|" + _root },
                SysData.Collection.GetTable("IsFolder=0", "Caption").Rows.Cast<DataRow>().Select(r => r["Caption"] + "|" + r["Address"] + "|" + r["ParentId"]));
        }

        [Fact]
        public void FavouritesBarFollowsAnAddARenameAndADelete()
        {
            using (MainForm main = new MainForm("about:blank"))
            {
                // The main window points the data folder at its own; this test keeps its own.
                SysData.DataDirectory = _data;
                CollectionToolStrip bar = new CollectionToolStrip(main);
                string folder = SysData.GetStringGuid();
                SysData.Collection.Insert(folder, true, "", "", "News", _root);
                ToolStripSplitButton news = bar.Items.OfType<ToolStripSplitButton>().Single();

                // Added into the folder through the add dialog.
                using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
                {
                    add.Show();
                    TreeView tree = (TreeView)add.Controls.Find("treeView1", true)[0];
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    Click(add, "btnSure");
                }
                ToolStripItem daily = news.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal("Daily\nhttp://daily.test/", daily.ToolTipText);

                // Renamed in the rename dialog that the bar's menu opens.
                using (FormRename rename = new FormRename(daily.Tag.ToString(), "", "Daily", daily.AccessibleName, false))
                {
                    rename.Show();
                    rename.textBox1.Text = "Today";
                    Click(rename, "btnSure");
                }
                Assert.Equal("Today", daily.Text);
                Assert.Equal("Today\nhttp://daily.test/", daily.ToolTipText);

                // Deleted from the bar's menu, opened on the link inside the folder.
                main.tButton_MouseUp(daily, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                ((ToolStripMenuItem)Field(main, "tsMenuItemDelUrl")).PerformClick();
                Assert.Empty(news.DropDownItems);
                Assert.Equal(0, SysData.Collection.GetTable("IsFolder=0", "").Rows.Count);
            }
        }

        [Fact]
        public void EmptyNameOfANewFolderGoesBackOnTheNewFolder()
        {
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                add.Show();
                TreeView tree = (TreeView)add.Controls.Find("treeView1", true)[0];
                Click(add, "btnCreate");
                TreeNode folder = tree.Nodes[0].Nodes.Cast<TreeNode>().Last();
                string name = folder.Text;

                // The label edit that Windows starts, ended with the name cleared, and the timer
                // that follows the message.
                Invoke(add, "treeView1_BeforeLabelEdit", tree, new NodeLabelEditEventArgs(folder));
                AnswerMessageBoxesDuring("OK", () => Invoke(add, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(folder, "")));
                Invoke(add, "timer_Tick", null, EventArgs.Empty);

                Assert.Equal("收藏夹", tree.Nodes[0].Text);
                Assert.Equal(name, folder.Text);
            }
        }

        [Fact]
        public void FolderMadeBeforeADeclinedReplaceCanStillBeDeleted()
        {
            SysData.Collection.WriteItem(false, "Daily", "http://daily.test/", "", _root);
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                TreeView tree = ShowFolders(add);
                Click(add, "btnCreate");
                TreeNode folder = tree.SelectedNode;
                // OK on the root, where Daily already is, declining to replace it; the dialog stays
                // open, and the new folder is deleted before the next OK.
                tree.SelectedNode = tree.Nodes[0];
                AnswerMessageBoxesDuring("No", () => Click(add, "btnSure"));
                tree.SelectedNode = folder;
                DeleteSelectedFolder(add);
                AnswerMessageBoxesDuring("No", () => Click(add, "btnSure"));
            }
            Assert.Empty(StoredFolders());
        }

        [Fact]
        public void OkWithoutACaptionKeepsTheDialogOpen()
        {
            using (FormAddCollection add = new FormAddCollection(true, "", "http://daily.test/"))
            {
                bool open = false;
                add.Shown += delegate
                {
                    AnswerMessageBoxesDuring("OK", () => Click(add, "btnSure"));
                    add.BeginInvoke((Action)delegate { open = add.Visible; Click(add, "btnCancel"); });
                };
                add.ShowDialog();
                Assert.True(open);
            }
        }

        [Fact]
        public void RightClickedFolderIsTheOneDeleted()
        {
            AddFolder("News", _root);
            AddFolder("Old", _root);
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                TreeView tree = ShowFolders(add);
                // News is selected by a left click, then the menu is opened on Old by a right click.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Invoke(add, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[1], MouseButtons.Right, 1, 0, 0));
                DeleteSelectedFolder(add);
                Click(add, "btnSure");
            }
            Assert.Equal(new[] { "News|" + _root }, StoredFolders());
        }

        [Fact]
        public void DeletedFolderIsNotAnotherOfTheSameName()
        {
            AddNewsTwice();
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                TreeView tree = ShowFolders(add);
                tree.SelectedNode = tree.Nodes[0].Nodes[1].Nodes[0];
                DeleteSelectedFolder(add);
                Click(add, "btnSure");
            }
            Assert.Equal(new[] { "News|" + _root, "Old|" + _root }, StoredFolders());
        }

        [Fact]
        public void RenamedFolderIsNotAnotherOfTheSameName()
        {
            string old = AddNewsTwice();
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                TreeView tree = ShowFolders(add);
                TreeNode news = tree.Nodes[0].Nodes[1].Nodes[0];
                tree.SelectedNode = news;
                Invoke(add, "treeView1_BeforeLabelEdit", tree, new NodeLabelEditEventArgs(news));
                Invoke(add, "treeView1_AfterLabelEdit", tree, new NodeLabelEditEventArgs(news, "World"));
                Click(add, "btnSure");
            }
            Assert.Equal(new[] { "News|" + _root, "Old|" + _root, "World|" + old }, StoredFolders());
        }

        [Fact]
        public void DeletedSubfolderStaysOutWhenItsParentIsClicked()
        {
            AddFolder("B", AddFolder("A", _root));
            using (FormAddCollection add = new FormAddCollection(true, "Daily", "http://daily.test/"))
            {
                TreeView tree = ShowFolders(add);
                TreeNode a = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = a.Nodes[0];
                DeleteSelectedFolder(add);
                Invoke(add, "treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(a, MouseButtons.Left, 1, 0, 0));
                Assert.Empty(a.Nodes);
            }
        }

        [Fact]
        public void FolderNeverOpenedShowsItsStoredBookmarksWithTheOneAdded()
        {
            string folder = SysData.GetStringGuid();
            SysData.Collection.Insert(folder, true, "", "", "News", _root);
            SysData.Collection.Insert(SysData.GetStringGuid(), false, "Old", "http://old.test/", "", folder);
            using (Form form = new Form())
            {
                CollectionTree panel = new CollectionTree();
                form.Controls.Add(panel);
                form.Show();
                SysData.Collection.Insert(SysData.GetStringGuid(), false, "New", "http://new.test/", "", folder);

                TreeView tree = (TreeView)Field(panel, "gtreeView");
                TreeNode news = tree.Nodes["collection"].Nodes[0];
                Invoke(panel, "gtreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(news, MouseButtons.Left, 1, 0, 0));
                Assert.Equal(new[] { "New", "Old" }, news.Nodes.Cast<DorsaVia.GTreeNode>().Select(n => n.Title).OrderBy(t => t));
            }
        }

        [Fact]
        public void BookmarkMenuFollowsTheBookmarkUnderThePointer()
        {
            AddFolder("News", _root);
            SysData.Collection.WriteItem(false, "Home", "http://home.test/", "", _root);
            using (Form form = new Form())
            {
                CollectionTree panel = new CollectionTree();
                form.Controls.Add(panel);
                form.Show();
                TreeView tree = (TreeView)Field(panel, "gtreeView");
                TreeNode[] nodes = tree.Nodes["collection"].Nodes.Cast<TreeNode>().ToArray();
                TreeNode home = nodes.Single(n => n.Text == "Home");

                // The folder is selected by a left click, then the pointer moves onto Home for
                // the right click that opens the bookmark's menu.
                tree.SelectedNode = nodes.Single(n => n.Text == "News");
                Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, home.Bounds.X + 5, home.Bounds.Y + 5, 0));
                Invoke(panel, "contextMenuStrip3_Opening", null, new System.ComponentModel.CancelEventArgs());
                Assert.True(((ToolStripMenuItem)Field(panel, "MenuItemOpenCollect")).Enabled);
            }
        }

        [Fact]
        public void DeletedSuggestionDoesNotComeBack()
        {
            // As a page's visit writes them; a long address is shown cut short with "...".
            string longAddress = "http://www." + new string('w', 80) + ".test/";
            SysData.History.WriteItem("Long", longAddress);
            SysData.History.WriteItem("Short", "http://short.test/");
            using (Form form = new Form())
            {
                WebAddressBox box = new WebAddressBox { Width = 400 };
                form.Controls.Add(box);
                form.Show();
                Application.DoEvents();
                using (Form list = WebAddressItem.ItemList[0].FindForm())
                {
                    Assert.Equal(2, box.LoadAddressItem());
                    WebAddressItem item = WebAddressItem.ItemList.Single(i => i.Address == longAddress);
                    Raise((Control)Field(item, "delButton1"), "OnClick", EventArgs.Empty);

                    // The list is read again, as the drop-down button and the next start read it.
                    Assert.Equal(1, box.LoadAddressItem());
                    Assert.Equal("http://short.test/", WebAddressItem.ItemList[0].Address);
                }
            }
        }

        [Fact]
        public void HistoryByDateKeepsTheLastDayOfLastMonth()
        {
            // A visit at noon on last month's last day, with the time as WriteItem writes it.
            DateTime visit = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1).AddHours(12);
            SysData.History.WriteItem("Last", "http://last.test/");
            DBHelper.ExecuteNonQuery("Update HistoryTable Set AccessTime='" + visit.ToString("s") + "'");
            using (Form form = new Form())
            {
                HistoryTree history = new HistoryTree();
                form.Controls.Add(history);
                form.Show();
                Application.DoEvents();
                TreeView tree = (TreeView)Field(history, "gtreeView");
                TreeNode lastMonth = tree.Nodes["LastMonth"];
                Invoke(history, "gtreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(lastMonth, MouseButtons.Left, 1, 0, 0));
                Assert.Equal(new[] { "Last" }, lastMonth.Nodes.Cast<DorsaVia.GTreeNode>().Select(n => n.Title));
            }
        }

        private static void Invoke(object owner, string handler, object sender, EventArgs e)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { sender, e });
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        private static string AddFolder(string name, string parent)
        {
            string id = SysData.GetStringGuid();
            SysData.Collection.Insert(id, true, "", "", name, parent);
            return id;
        }

        /// <summary>
        /// Stores News in the root, then Old with a News of its own; returns Old's id.
        /// </summary>
        private string AddNewsTwice()
        {
            AddFolder("News", _root);
            string old = AddFolder("Old", _root);
            AddFolder("News", old);
            return old;
        }

        private static TreeView ShowFolders(FormAddCollection add)
        {
            add.Show();
            return (TreeView)add.Controls.Find("treeView1", true)[0];
        }

        /// <summary>
        /// The delete item of the folder menu, confirmed.
        /// </summary>
        private static void DeleteSelectedFolder(FormAddCollection add)
        {
            AnswerMessageBoxesDuring("Yes", () => Invoke(add, "DelMenuItem_Click", null, EventArgs.Empty));
        }

        /// <summary>
        /// Each stored folder as "name|parent id", by name.
        /// </summary>
        private static string[] StoredFolders()
        {
            return SysData.Collection.GetTable("IsFolder=1", "FolderName, ParentId").Rows.Cast<DataRow>().Select(r => r["FolderName"] + "|" + r["ParentId"]).ToArray();
        }
    }
}
