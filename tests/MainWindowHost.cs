using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviMex;

namespace Tests
{
    /// <summary>
    /// The real main window for a test, each opened on a fresh data folder, with the settings,
    /// the download reporter and the favourites' listeners put back and the data folders deleted
    /// at the end.
    /// </summary>
    internal sealed class MainWindowHost : IDisposable
    {
        private readonly bool _checkDefaultBrowser = SysSetHelper.Instance.IsCheckDefaultBrowser;
        private readonly string _defaultUrl = SysSetHelper.Instance.DefaultUrl;
        private readonly GalmeRia.IDownload _downloadReporter = GalmeRia.Task.MainForm;
        private readonly ICollectionObserver[] _observers = TestData.Observers().ToArray();
        private readonly Form[] _openForms = Application.OpenForms.Cast<Form>().ToArray();
        private readonly List<string> _dataFolders = new List<string>();
        private readonly Func<MainForm> _create;

        public MainWindowHost(Func<MainForm> create)
        {
            _create = create;
            // The default-browser question would wait for an answer; new tabs and closing the
            // last tab open a blank page.
            SysSetHelper.Instance.IsCheckDefaultBrowser = false;
            SysSetHelper.Instance.DefaultUrl = "about:blank";
        }

        public MainForm Form { get; private set; }

        /// <summary>
        /// Starts the main window as Program does (after closing the previous one), on a fresh
        /// data folder.
        /// </summary>
        public void Open()
        {
            Shut();
            Form = _create();
            _dataFolders.Add(TestData.NewDataDirectory());
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Ends the window's pages and disposes it without FormClosed, which would end the process.
        /// </summary>
        public void Shut()
        {
            if (Form == null)
            {
                return;
            }
            SysShare.DeleteAllPage();
            // The form's timers are not among its components, so they would outlive it.
            foreach (FieldInfo timer in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(Timer)))
            {
                ((Timer)timer.GetValue(Form)).Dispose();
            }
            Form.Dispose();
            Form = null;
        }

        public void Dispose()
        {
            // The windows that the main window opened are closed.
            foreach (Form form in Application.OpenForms.Cast<Form>().Except(_openForms).Where(f => f != Form).ToArray())
            {
                form.Close();
            }
            Shut();
            SysSetHelper.Instance.IsCheckDefaultBrowser = _checkDefaultBrowser;
            SysSetHelper.Instance.DefaultUrl = _defaultUrl;
            GalmeRia.Task.MainForm = _downloadReporter;
            TestData.Observers().RemoveAll(o => !_observers.Contains(o));
            _dataFolders.ForEach(d => Directory.Delete(d, true));
        }
    }
}
