/*
 * Finds a stored favicon for an address by its host part in the SysData.Icon table and loads it
 * from the TP\favicon folder under the data directory, as an Image or as an Icon. When no row, no
 * file or an unreadable file is found, the built-in file icon is returned. Both methods use the
 * same host extraction and lookup.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;

namespace CalviMex
{
    public class WebSiteLogo { 
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        public static Image GetWebSiteImage(string Address)
        {
            Image retuImage = null; 

            if (Address.Contains("//"))
            {
                Address = Address.Substring(Address.IndexOf("//")+2);
            }
            string muluAddress = "";
            if (Address.IndexOf("/") > 0)
            {
                muluAddress = Address.Substring(0, Address.IndexOf("/"));
            }
            else
            {
                muluAddress = Address; 
            }


            string filename = "";
            try
            {
                // Single quotes are doubled so the host can sit inside the quoted filter value.
                DataTable dTable = SysData.Icon.GetTable("Address='" + muluAddress.Replace("'", "''") + "'");

                if (dTable.Rows.Count > 0)
                {
                    filename = SysData.DataDirectory+@"TP\favicon\" + dTable.Rows[0]["IconPath"].ToString();

                }
                dTable.Dispose();
            }
            catch
            {
            
            }
           

            // A failed lookup leaves filename empty, so File.Exists is false and the default icon
            // is used.
            if (File.Exists(filename))
            {
                try
                {
                    retuImage = Image.FromFile(filename);
                }
                catch
                {
                    retuImage = CalviMex.Properties.Resources.file.ToBitmap();  
                }
            }

            else
            {
                retuImage = CalviMex.Properties.Resources.file.ToBitmap();
            }

            return retuImage; 
        } 

     
        public static Icon GetWebSiteIcon(string Address)
        {
            Icon retuImage = null;

            if (Address.Contains("//"))
            {
                Address = Address.Substring(Address.IndexOf("//") + 2);
            }
            string muluAddress = "";
            if (Address.IndexOf("/") > 0)
            {
                muluAddress = Address.Substring(0, Address.IndexOf("/"));
            }
            else
            {
                muluAddress = Address;
            }


            string filename = "";
            try
            {
                DataTable dTable = SysData.Icon.GetTable("Address='" + muluAddress.Replace("'", "''") + "'");

                if (dTable.Rows.Count > 0)
                {
                    filename = SysData.DataDirectory + @"TP\favicon\" + dTable.Rows[0]["IconPath"].ToString();

                }
                dTable.Dispose();
            }
            catch
            {

            }


            if (File.Exists(filename))
            {
                try
                {
                    // The image is released once the icon is made, or when the cast fails.
                    using (Image image = Image.FromFile(filename))
                    {
                        // The cast fails for images that are not bitmaps. The catch below then
                        // returns the default icon.
                        Bitmap bitmap = (Bitmap)image;  
                        // Icon.FromHandle does not take ownership of the native handle that
                        // GetHicon creates, so the icon is a copy and the handle is destroyed.
                        IntPtr hIcon = bitmap.GetHicon();
                        Icon ic = (Icon)System.Drawing.Icon.FromHandle(hIcon).Clone();  
                        DestroyIcon(hIcon);
                        retuImage = ic;
                    }

                }
                catch
                {
                    retuImage = CalviMex.Properties.Resources.file;
                }
            }

            else
            {
                retuImage = CalviMex.Properties.Resources.file;
            }

            return retuImage;
        }
    }
}
