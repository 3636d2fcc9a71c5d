/*
 * Paint event data that adds the GForm being drawn and an active flag to the usual Graphics and
 * clip rectangle; both extra values are fixed at construction and exposed read-only.
 */
namespace DorsaVia
{
    using System.Drawing;
    using System.Windows.Forms;
    public class GFormCaptionManagerEventArgs : PaintEventArgs
    {
        private GForm _gForm;
        private bool _active;
        public GFormCaptionManagerEventArgs(GForm gForm, Graphics g, Rectangle clipRect, bool active)
            : base(g, clipRect)
        {
            this._gForm = gForm;
            this._active = active;
        }

        public GForm GForm
        {
            get
            {
                return _gForm;
            }
        }

        public bool Active
        {
            get
            {
                return this._active;
            }
        }
    }
}
