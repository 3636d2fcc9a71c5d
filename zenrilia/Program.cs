using System;
using System.Windows.Forms;

namespace zenrilia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。The arguments are those SysShare.WebBrowserNavigate builds:
        /// "parent handle, tab id, ZL_URL_START url ZL_URL_END, zoom, single mode, private mode".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // A URL with spaces arrives split over several arguments, so they are joined again and
            // the URL is everything between the markers.
            string line = string.Join(" ", args);
            int urlStart = line.IndexOf("ZL_URL_START") + "ZL_URL_START".Length;
            int urlEnd = line.IndexOf("ZL_URL_END");
            string[] rest = line.Substring(urlEnd + "ZL_URL_END".Length).Trim().Split(' ');
            Application.EnableVisualStyles();
            Application.Run(new subForm(args[0], int.Parse(args[1]), line.Substring(urlStart, urlEnd - urlStart), int.Parse(rest[0]), bool.Parse(rest[1]), bool.Parse(rest[2])));
        }
    }
}
