/*
 * Supplies a fixed progress-bar palette: each virtual property returns one of four shared static
 * colors, so a subclass can override any single property to change that color while the others
 * keep these values.
 */
using System.Drawing;

namespace DorsaVia
{
    public class GProgressBarSkin
    {

        public GProgressBarSkin()
        {

        }

        public virtual Color ProgressBack
        {

            get { return _progressBack; }
        }

        public virtual Color ProgressFore
        {

            get { return _progressFore; }
        }


        public virtual Color ProgressBorder
        {

            get { return _progressBorder; }
        }

        public virtual Color ProgressInnerBorder
        {

            get { return _progressInnerBorder; }
        }

        private static readonly Color _progressBack = Color.FromArgb(0xc4, 0xc4, 0xc4);
        private static readonly Color _progressFore = Color.FromArgb(0x87, 220, 0xff);
        private static readonly Color _progressBorder = Color.FromArgb(0x95, 0x95, 0x95);
        /// <summary>
        /// The four-argument FromArgb takes alpha first, so this inner border color has alpha 250
        /// and is slightly see-through, while the other three colors are opaque.
        /// </summary>
        private static readonly Color _progressInnerBorder = Color.FromArgb(250, 250, 250, 250);

    }
}
