using System.Drawing;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    /// Shapes a control to a bitmap: the control keeps only the area of the bitmap's
    /// non-transparent pixels, so the popup dialogs take the outline of their picture.
    /// </summary>
    public class BitmapRegion
    {
        public BitmapRegion()
        {
        }

        /// <summary>
        /// A pixel is transparent when its alpha is 0 or, on a form, when it has the form's
        /// TransparencyKey colour (the dialogs paint their outside Yellow). A form is also made
        /// borderless, so the region lines up with the picture, and gets the bitmap as its
        /// background and size.
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            Form form = control as Form;
            // An unset TransparencyKey is Color.Empty, whose value 0 is a fully transparent pixel.
            int key = form == null ? 0 : form.TransparencyKey.ToArgb();
            Region region = new Region();
            region.MakeEmpty();
            // Each row is added as runs of neighbouring opaque pixels, one rectangle per run.
            for (int y = 0; y < bitmap.Height; y++)
            {
                int start = -1;
                for (int x = 0; x <= bitmap.Width; x++)
                {
                    Color color = x < bitmap.Width ? bitmap.GetPixel(x, y) : Color.Empty;
                    bool opaque = color.A != 0 && color.ToArgb() != key;
                    if (opaque && start < 0)
                    {
                        start = x;
                    }
                    else if (!opaque && start >= 0)
                    {
                        region.Union(new Rectangle(start, y, x - start, 1));
                        start = -1;
                    }
                }
            }
            if (form != null)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.BackgroundImage = bitmap;
                // Font scaling in InitializeComponent may have grown the form past its picture.
                form.Size = bitmap.Size;
            }
            control.Region = region;
        }
    }
}
