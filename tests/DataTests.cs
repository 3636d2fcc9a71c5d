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
        private readonly string _dir = TestData.NewDataDirectory();

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void FavouritesFolderRenameAndDeleteReachObservers()
        {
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
            string a = Id("Caption='A'"), b = Id("Caption='B'"), c = Id("Caption='C'");

            SysData.Collection.UpdateItem(folder, "Daily");
            SysData.Collection.UpdateItem(a, "A2");
            Assert.Equal(folder, Id("FolderName='Daily'"));
            Assert.Equal(a, Id("Caption='A2'"));

            // Deleting the folder takes its links and its sub-folder with it.
            SysData.Collection.DeleteItem(folder);
            Assert.Equal(new[] { c }, Favourites().Select(r => r.Split('|')[0]));
            Assert.Equal(new[]
            {
                "add " + folder + " True News " + root, "add " + sub + " True Sub " + folder,
                "add " + a + " False A " + folder, "add " + b + " False B " + sub, "add " + c + " False C " + root,
                "update " + folder + " True " + root + " Daily", "update " + a + " False " + folder + " A2",
                "del " + folder + " " + root
            }, observer.Calls);
        }

        private static string AddFolder(string name, string parentId)
        {
            string id = SysData.GetStringGuid();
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
            return SysData.Collection.GetTable("", "ID").Rows.Cast<DataRow>().Select(r => string.Join("|",
                r["ID"], r["IsFolder"], r["Caption"], r["Address"], r["FolderName"], r["ParentId"])).ToArray();
        }

        private class Recorder : ICollectionObserver
        {
            public readonly List<string> Calls = new List<string>();

            public void AddCollection(string Id, bool isfolder, string caption, string address, string foldername, string parentid)
            {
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
