/*
 * Paint arguments that also carry the GForm being painted, so a background-drawing handler gets
 * the graphics, clip rectangle and owning form together.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorsaVia
{
    public class GFormBackgroundManagerEventArgs : PaintEventArgs
    {
        private GForm _gForm;

        public GFormBackgroundManagerEventArgs(GForm gForm, Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
            this._gForm = gForm;
        }

        public GForm GForm
        {
            get
            {
                return _gForm;
            }

        }
    }
}
