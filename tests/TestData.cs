using System;
using System.IO;
using CalviMex;

namespace Tests
{
    /// <summary>
    /// Shared setup for tests that use the database.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Points SysData.DataDirectory at a fresh temp folder (ending with "\\" as the program's
        /// does) and creates the five tables as MainForm_Load does on a first run. Returns the folder.
        /// </summary>
        public static string NewDataDirectory()
        {
            SysData.DataDirectory = Path.Combine(Path.GetTempPath(), "calvimex_" + Guid.NewGuid().ToString("N")) + "\\";
            SysData.CheckDirectory();
            SysData.Collection.CreateTable();
            SysData.History.CreateTable();
            SysData.Download.CreateTable();
            SysData.Icon.CreateTable();
            SysData.Site.CreateTable();
            return SysData.DataDirectory;
        }
    }
}
