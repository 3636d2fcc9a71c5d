/*
 * Paint arguments that also carry the GForm being drawn and whether it is active, so a
 * border-drawing handler gets graphics, clip rectangle and window state together.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorsaVia {
    public class GFormBorderManagerEventArgs : PaintEventArgs{
        private GForm _gForm;
        private bool _active;

        public GFormBorderManagerEventArgs(GForm gForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect) {
            _gForm = gForm;
            _active = active;
        }

        public GForm GForm {
            get { return _gForm; }
        }
        public bool Active {
            get { return _active; }
        }
    }
}
