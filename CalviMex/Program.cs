using System;
using System.Windows.Forms;

namespace CalviMex
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。The first argument, if any, is the address the first tab opens.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));
        }
    }
}
