using System;
using System.IO;
using System.Net;
using CalviMex;

namespace zenrilia
{
    /// <summary>
    /// Fetches a site's icon (favicon.ico at the root of the address's host) into the favicon
    /// folder and records it in the IconTable under that host, where WebSiteLogo looks it up.
    /// </summary>
    public class GetSiteLogo
    {
        private string _url;

        public GetSiteLogo(string url)
        {
            this._url = url;
        }

        /// <summary>
        /// Runs on its own thread. A site without an icon, or no network, leaves the folder and the
        /// table as they were.
        /// </summary>
        public void DwonLoad()
        {
            try
            {
                // The host is cut from the address as WebSiteLogo.GetWebSiteImage cuts it, so the
                // row is found again: "http://a.com:8080/x" gives "a.com:8080".
                string scheme = "http://";
                string host = _url;
                if (host.Contains("//"))
                {
                    scheme = host.Substring(0, host.IndexOf("//") + 2);
                    host = host.Substring(host.IndexOf("//") + 2);
                }
                if (host.IndexOf("/") > 0)
                {
                    host = host.Substring(0, host.IndexOf("/"));
                }

                byte[] data;
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData(scheme + host + "/favicon.ico");
                }

                // A port's ':' cannot stand in a Windows file name.
                string fileName = SysShare.SmallPicFilePref + host.Replace(':', '_') + ".ico";
                string filePath = SysData.DataDirectory + "TP\\favicon\\" + fileName;
                bool isUpdate = File.Exists(filePath);
                File.WriteAllBytes(filePath, data);
                SysData.Icon.WriteItem(host, fileName, isUpdate);
            }
            catch
            {
            }
        }
    }
}
