/*
 * Holds an INI file helper and a static flag that lets LoadIniSet get past its guard once per
 * process, which only sets the flag.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    public class SystemSet
    {
        INIFile iniFileClass = new INIFile();

        private static bool _IsLoadIniFile;

        private void LoadIniSet()
        {
            if (_IsLoadIniFile)
            {
                return;
            }
            _IsLoadIniFile = true;
        }
    }
}
