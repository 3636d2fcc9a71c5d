/*
 * xUnit tests of the data layer, each run against a new data directory from TestData that Dispose
 * deletes. They write through the SysData tables, then check the rows read back and, for
 * favourites, the calls a registered observer receives. Export and import go through the real file
 * dialogs, which AnswerDialogs answers from a timer. The options test changes the shared
 * SysSetHelper instance and its settings file, then restores both in finally. Small helpers add
 * folder rows, look up IDs and flatten every favourite into strings that compare directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data layer (favourites, history, downloads, export and import) on a fresh database, and
    /// the options dialog with the settings it saves.
    /// </summary>
    public class DataTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance per test, so each test gets its own directory. Names
        /// are appended to it directly (_dir + "downloads"), and Path.Combine gets it with the
        /// trailing backslash trimmed.
        /// </summary>
        private readonly string _dir = TestData.NewDataDirectory();

        public void Dispose()
        {
            // The recursive delete also removes files a test wrote there, such as the XML backups.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void FavouritesFolderRenameAndDeleteReachObservers()
        {
            // The observer is registered before any write, so Calls holds every notification in
            // order.
            Recorder observer = new Recorder();
            SysData.Collection.RegisterInterest(observer);
            string root = SysData.CollectionRootId;
            // Folders are added with an id as FormAddCollection adds them, links through WriteItem;
            // the second "A" in the same folder is skipped.
            string folder = AddFolder("News", root);
            string sub = AddFolder("Sub", folder);
            SysData.Collection.WriteItem(false, "A", "http://a.test/", "", folder);
            SysData.Collection.WriteItem(false, "A", "http://a.test/", "", folder);
            SysData.Collection.WriteItem(false, "B", "http://b.test/", "", sub);
            SysData.Collection.WriteItem(false, "C", "http://c.test/", "", root);
            // Each lookup takes the first row matching the filter; since the duplicate was
            // skipped, Caption='A' has one row.
            string a = Id("Caption='A'"), b = Id("Caption='B'"), c = Id("Caption='C'");

            SysData.Collection.UpdateItem(folder, "Daily");
            SysData.Collection.UpdateItem(a, "A2");
            Assert.Equal(folder, Id("FolderName='Daily'"));
            Assert.Equal(a, Id("Caption='A2'"));

            // Deleting the folder takes its links and its sub-folder with it.
            SysData.Collection.DeleteItem(folder);
            // Only C at the root survives; the first '|' field of each Favourites string is its
            // ID.
            Assert.Equal(new[] { c }, Favourites().Select(r => r.Split('|')[0]));
            // There is one add per inserted row (the skipped duplicate gives none) and a single
            // del, for the folder alone and not for its link or sub-folder.
            Assert.Equal(new[]
            {
                "add " + folder + " True News " + root, "add " + sub + " True Sub " + folder,
                "add " + a + " False A " + folder, "add " + b + " False B " + sub, "add " + c + " False C " + root,
                "update " + folder + " True " + root + " Daily", "update " + a + " False " + folder + " A2",
                "del " + folder + " " + root
            }, observer.Calls);
        }

        [Theory]
        [InlineData("http://a.test/", 1)]
        [InlineData("http://a.test/news/today.html", 0)]
        public void HistoryIsWrittenOnceThenCountedAndTopPagesMakeSites(string address, int sites)
        {
            SysData.History.WriteItem("Home", address);
            // Back-dating AccessTime lets the check below see that the second visit sets it to now
            // again.
            DBHelper.ExecuteNonQuery("Update HistoryTable Set AccessTime='2000-01-01T00:00:00'");
            SysData.History.WriteItem("Home", address);

            DataTable history = SysData.History.GetTable("");
            // The repeat visit updates the existing row instead of adding one.
            Assert.Equal(1, history.Rows.Count);
            Assert.True((DateTime)history.Rows[0]["AccessTime"] > DateTime.Now.AddMinutes(-1));
            // The most-visited bar and list order history by AccessCount.
            Assert.Equal(2, (int)history.Rows[0]["AccessCount"]);
            // Per the InlineData, a site's root address makes one Site row and a deeper page makes
            // none.
            Assert.Equal(sites, SysData.Site.GetTable("Address='" + address + "'").Rows.Count);
        }

        [Fact]
        public void SiteCountsEveryVisitWhateverThePageTitle()
        {
            // The address box lists sites by AccessCount; a page's title may change between visits.
            SysData.History.WriteItem("Home", "http://a.test/");
            SysData.History.WriteItem("Home", "http://a.test/");
            SysData.History.WriteItem("Welcome", "http://a.test/");

            DataTable site = SysData.Site.GetTable("");
            // Three visits give one Site row that keeps the first title and counts all three.
            Assert.Equal(1, site.Rows.Count);
            Assert.Equal("Home", site.Rows[0]["Caption"]);
            Assert.Equal(3, (int)site.Rows[0]["AccessCount"]);
        }

        [Fact]
        public void PausedDownloadReadsBackWithTheTypesAutoResumeCasts()
        {
            string folder = _dir + "downloads";
            // Task.Add writes the row; DownloadClass stores a pause as state 0 with the byte counts.
            SysData.Download.WriteItem("a.zip", "http://a.test/a.zip", folder);
            Assert.Equal(1, SysData.Download.GetTable("DownloadState=1 and IsOver=0").Rows.Count);
            // Both byte counts exceed the int range, so the columns must come back as long for the
            // casts below.
            SysData.Download.UpdateItem("a.zip", "http://a.test/a.zip", folder, "4.66GB", false, 3000000000L, 5000000000L, 0);

            // The query and casts of MainForm._timer_Tick.
            DataRow dr = SysData.Download.GetTable("DownloadState=0 and IsOver=0").Rows[0];
            Assert.Equal(0, (int)dr["DownloadState"]);
            Assert.False((bool)dr["IsOver"]);
            Assert.Equal(3000000000L, (long)dr["DownloadByte"]);
            Assert.Equal(5000000000L, (long)dr["DownloadTotalByte"]);
            // Once paused, the row no longer matches the running-state query.
            Assert.Equal(0, SysData.Download.GetTable("DownloadState=1 and IsOver=0").Rows.Count);
        }

        [Fact]
        public void ExportedFavouritesImportBackTheSame()
        {
            string folder = AddFolder("News", SysData.CollectionRootId);
            // The apostrophe checks that the caption survives export and import unchanged.
            SysData.Collection.WriteItem(false, "O'Neil", "http://a.test/", "", folder);
            SysData.Collection.WriteItem(false, "B", "http://b.test/", "", SysData.CollectionRootId);
            string[] saved = Favourites();
            string file = Path.Combine(_dir.TrimEnd('\\'), "backup.xml");
            AnswerDialogs(file, SysData.Collection.ExportXml);
            // Deleting and adding before the import makes the table differ from the backup, so the
            // equality below shows the import brought back exactly the exported rows, C gone and
            // the folder restored.
            SysData.Collection.DeleteItem(folder);
            SysData.Collection.WriteItem(false, "C", "http://c.test/", "", SysData.CollectionRootId);

            AnswerDialogs(file, MainMenuClass.ImportForFile);
            Assert.Equal(saved, Favourites());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ImportOfAnotherTableOrABrokenFileLeavesFavourites(bool broken)
        {
            SysData.Collection.WriteItem(false, "B", "http://b.test/", "", SysData.CollectionRootId);
            string[] saved = Favourites();
            string file = Path.Combine(_dir.TrimEnd('\\'), "other.xml");
            DataTable other = SysData.History.GetTable("");
            // This table carries the favourites table name but history columns.
            other.TableName = "CollectionTable";
            other.WriteXml(file, XmlWriteMode.WriteSchema);
            if (broken)
            {
                // The first 100 characters are not a complete XML document.
                File.WriteAllText(file, File.ReadAllText(file).Substring(0, 100));
            }

            // The import ran to its message ("无法导入..." or "导入...出错") and changed nothing.
            Assert.Equal(1, AnswerDialogs(file, MainMenuClass.ImportForFile));
            Assert.Equal(saved, Favourites());
        }

        [Fact]
        public void OptionsDialogSavesHomePageAndDownloadFolder()
        {
            SysSetHelper saved = LoadSettings();
            // Every writable value of the shared instance is kept, so finally can restore it even
            // after a failed assertion.
            PropertyInfo[] properties = typeof(SysSetHelper).GetProperties().Where(p => p.CanWrite).ToArray();
            object[] memory = properties.Select(p => p.GetValue(SysSetHelper.Instance)).ToArray();
            try
            {
                using (FormOptions form = new FormOptions())
                {
                    form.Show();
                    // Pending messages from showing the form run before its fields are edited.
                    Application.DoEvents();
                    form.Controls.Find("txtDefaultUrl", true)[0].Text = "http://home.test/";
                    ((RadioButton)form.Controls.Find("rbtnSetFolder", true)[0]).Checked = true;
                    form.Controls.Find("txtFolder", true)[0].Text = _dir + "downloads";
                    ((Button)form.Controls.Find("btnSure", true)[0]).PerformClick();
                    Application.DoEvents();
                    // Closing a form opened with Show disposes it, so a disposed form shows that
                    // the OK handler closed the dialog.
                    Assert.True(form.IsDisposed);
                }
                // Writes the shared instance to the settings file, which LoadSettings then reads
                // into a separate object.
                SysSetHelper.Instance.Save();

                SysSetHelper read = LoadSettings();
                Assert.Equal("http://home.test/", read.DefaultUrl);
                Assert.Equal(_dir + "downloads", read.DownloadFolder);
                Assert.True(read.IsSetDownloadFolder);
            }
            finally
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    properties[i].SetValue(SysSetHelper.Instance, memory[i]);
                }
                // saved was read before the test, so saving it puts the file back as it was.
                saved.Save();
            }
        }

        /// <summary>
        /// A new SysSetHelper, as the next start of the program makes it, loaded from the user's
        /// settings file.
        /// </summary>
        private static SysSetHelper LoadSettings()
        {
            // nonPublic true lets Activator use a non-public constructor, giving an instance apart
            // from SysSetHelper.Instance.
            SysSetHelper settings = (SysSetHelper)Activator.CreateInstance(typeof(SysSetHelper), true);
            // The value is discarded; the read is there so the settings are loaded before the
            // instance is returned.
            _ = settings.RunCount;
            return settings;
        }

        /// <summary>
        /// Runs action while a timer answers its dialogs as a user would: a file dialog gets the
        /// path typed into its file name box and its OK button pressed, a message box is closed.
        /// A file dialog still open after ten seconds is closed, so a failure cannot hang the run.
        /// Returns how many message boxes were shown.
        /// </summary>
        private static int AnswerDialogs(string path, Action action)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            HashSet<Form> messages = new HashSet<Form>();
            // This is a WinForms timer, so Tick runs on the UI thread while the action's modal
            // dialog pumps messages.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        string kind = form.GetType().Name;
                        // The file name box is the plain ComboBox (subclasses excluded) that is
                        // still empty, so the path is typed into it only once.
                        ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                        // HashSet.Add is true only the first time a form is seen, so each message
                        // box is counted and closed once. A file dialog past the deadline is
                        // closed instead of answered.
                        if ((kind == "MessageBoxForm" && messages.Add(form)) || (kind == "DialogForm" && DateTime.Now > deadline))
                        {
                            form.Close();
                        }
                        else if (kind == "DialogForm" && name != null)
                        {
                            name.Text = path;
                            form.AcceptButton.PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return messages.Count;
        }

        private static string AddFolder(string name, string parentId)
        {
            string id = SysData.GetStringGuid();
            // true marks the row as a folder, with empty caption and address and the name in
            // FolderName.
            SysData.Collection.Insert(id, true, "", "", name, parentId);
            return id;
        }

        private static string Id(string where)
        {
            return SysData.Collection.GetTable(where, "").Rows[0]["ID"].ToString();
        }

        /// <summary>
        /// Every favourite as "ID|IsFolder|Caption|Address|FolderName|ParentId", by ID.
        /// </summary>
        private static string[] Favourites()
        {
            // Ordering by ID lets two snapshots be compared element by element.
            return SysData.Collection.GetTable("", "ID").Rows.Cast<DataRow>().Select(r => string.Join("|",
                r["ID"], r["IsFolder"], r["Caption"], r["Address"], r["FolderName"], r["ParentId"])).ToArray();
        }

        private class Recorder : ICollectionObserver
        {
            public readonly List<string> Calls = new List<string>();

            public void AddCollection(string Id, bool isfolder, string caption, string address, string foldername, string parentid)
            {
                // A folder is recorded by its folder name and a link by its caption, as the
                // expected call list spells them.
                Calls.Add("add " + Id + " " + isfolder + " " + (isfolder ? foldername : caption) + " " + parentid);
            }

            public void DelCollection(string Id, string parentid)
            {
                Calls.Add("del " + Id + " " + parentid);
            }

            public void UpdateCollection(string Id, bool isfolder, string parentid, string newtext)
            {
                Calls.Add("update " + Id + " " + isfolder + " " + parentid + " " + newtext);
            }
        }
    }
}
