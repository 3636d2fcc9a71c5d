/*
 * Tracks hover and press states for close, maximize and minimize boxes drawn on a caption panel,
 * and turns a completed click on a box into a window action on the form. The box rectangles are
 * recomputed from the form's sizes, offset and spacing on every read, laid out right to left from
 * the panel's right edge. The owner forwards mouse input through ProcessMouseOperate, which
 * computes the three rectangles once and dispatches to one handler per operation. The handlers
 * change the state properties, and each state change repaints only its own box on the caption
 * panel. The shared _mouseDown flag separates plain hovering from a press that is dragged off a
 * box and back onto it.
 */
namespace DorsaVia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FullScreenControlBoxManager : IDisposable
    {
        private GForm _gform;
        /// <summary>
        /// Set by any press, even one outside all boxes, and cleared on release; a Leave does not
        /// clear it.
        /// </summary>
        private bool _mouseDown;
        private GFormControlBoxState _closeBoxState;
        private GFormControlBoxState _minimizeBoxState;
        private GFormControlBoxState _maximizeBoxState;
        private CaptionPanel _captionPanel;
        private IFullScreen _interfaceFullscreen;

         public FullScreenControlBoxManager(GForm gform, CaptionPanel cpanel)	
        {
            _gform = gform;
            // as yields null when the form does not implement IFullScreen. The minimize and
            // maximize release paths call through this field without a check, so the form passed
            // in needs to implement that interface.
            _interfaceFullscreen = _gform  as IFullScreen ;
            _captionPanel = cpanel;
        }

        public Rectangle CloseBoxRect
        {
            get
            {
                Point offset = ControlBoxOffset;
                Size sz = _gform.CloseBoxSize;
                // Worked example: a panel width of 800, an offset of (6, 4) and a 30 × 20 close
                // box give X = 800 − 6 − 30 = 764 at Y = 4.
                return new Rectangle(_captionPanel.Width - offset.X - sz.Width, offset.Y, sz.Width, sz.Height);
            }
        }

        public Rectangle MaximizeBoxRect
        {
            get
            {
                Point offset = ControlBoxOffset;
                Size sz = _gform.MaximizeBoxSize;
                // Continuing the example with spacing 2 and a 30-wide maximize box: X = 764 − 2 −
                // 30 = 732. A 30-wide minimize box then lands at 732 − 2 − 30 = 700.
                return new Rectangle(CloseBoxRect.X - ControlBoxSpace - sz.Width, offset.Y, sz.Width, sz.Height);
            }
        }

        public Rectangle MinimizeBoxRect
        {
            get
            {
                Point offset = ControlBoxOffset;
                Size sz = _gform.MinimizeBoxSize;
                int x = MaximizeBoxRect.X - ControlBoxSpace - sz.Width;
                return new Rectangle(x, offset.Y, sz.Width, sz.Height);
            }
        }


        public GFormControlBoxState CloseBoxState
        {
            get
            {
                return _closeBoxState;
            }
            protected set
            {
                if (_closeBoxState != value)
                {
                    _closeBoxState = value;
                    // Only an actual change repaints, and repainting is skipped once Dispose has
                    // cleared _gform, since the rectangle getters read the form.
                    if (_gform != null)
                    {
                        this.Invalidate(this.CloseBoxRect);
                    }
                }
            }
        }

        public GFormControlBoxState MinimizeBoxState
        {
            get
            {
                return _minimizeBoxState;
            }
            protected set
            {
                if (_minimizeBoxState != value)
                {
                    _minimizeBoxState = value;
                    if (_gform != null)
                    {
                        this.Invalidate(this.MinimizeBoxRect);
                    }
                }
            }
        }

        public GFormControlBoxState MaximizeBoxState
        {
            get
            {
                return _maximizeBoxState;
            }
            protected set
            {
                if (_maximizeBoxState != value)
                {
                    _maximizeBoxState = value;
                    if (_gform != null)
                    {
                        this.Invalidate(this.MaximizeBoxRect);
                    }
                }
            }
        }

        /// <summary>
        /// Read through the form each time, so changes made on the form move the boxes on the next
        /// event.
        /// </summary>
        internal Point ControlBoxOffset
        {
            get
            {
                return _gform.ControlBoxOffset;
            }
        }

        internal int ControlBoxSpace
        {
            get
            {
                return _gform.ControlBoxSpace;
            }
        }

        internal void ProcessMouseOperate(Point mousePoint, MouseOperate operate)
        {
            // The rectangles are captured once so every handler for this event sees the same
            // layout; operations other than the four listed do nothing.
            Rectangle closeBoxRect = this.CloseBoxRect;
            Rectangle minimizeBoxRect = this.MinimizeBoxRect;
            Rectangle maximizeBoxRect = this.MaximizeBoxRect;
            switch (operate)
            {
                case MouseOperate.Move:
                    this.ProcessMouseMove(mousePoint, closeBoxRect, minimizeBoxRect, maximizeBoxRect);
                    return;

                case MouseOperate.Down:
                    this.ProcessMouseDown(mousePoint, closeBoxRect, minimizeBoxRect, maximizeBoxRect);
                    return;

                case MouseOperate.Up:
                    this.ProcessMouseUP(mousePoint, closeBoxRect, minimizeBoxRect, maximizeBoxRect);
                    return;

                case MouseOperate.Leave:
                    this.ProcessMouseLeave();
                    return;
            }
        }

        private void ProcessMouseMove(Point mousePoint, Rectangle closeBoxRect, Rectangle minimizeBoxRect, Rectangle maximizeBoxRect)
        {
            // Without a press, each box simply follows the pointer between Hover and Normal.
            // During a press, only a box that is Pressed or PressedLeave changes: it becomes
            // PressedLeave when the pointer leaves and Pressed again when it returns, while the
            // other boxes keep their state until release.
            if (closeBoxRect.Contains(mousePoint))
            {
                if (!_mouseDown)
                {
                    this.CloseBoxState = GFormControlBoxState.Hover;
                }
                else if (this.CloseBoxState == GFormControlBoxState.PressedLeave)
                {
                    this.CloseBoxState = GFormControlBoxState.Pressed;
                }
            }
            else if (!_mouseDown)
            {
                this.CloseBoxState = GFormControlBoxState.Normal;
            }
            else if (this.CloseBoxState == GFormControlBoxState.Pressed)
            {
                this.CloseBoxState = GFormControlBoxState.PressedLeave;
            }
            if (minimizeBoxRect.Contains(mousePoint))
            {
                if (!_mouseDown)
                {
                    this.MinimizeBoxState = GFormControlBoxState.Hover;
                }
                else if (this.MinimizeBoxState == GFormControlBoxState.PressedLeave)
                {
                    this.MinimizeBoxState = GFormControlBoxState.Pressed;
                }
            }
            else if (!_mouseDown)
            {
                this.MinimizeBoxState = GFormControlBoxState.Normal;
            }
            else if (this.MinimizeBoxState == GFormControlBoxState.Pressed)
            {
                this.MinimizeBoxState = GFormControlBoxState.PressedLeave;
            }
            // Same rule as for the two boxes above, written with early returns; because this is
            // the last box, the returns skip nothing.
            if (maximizeBoxRect.Contains(mousePoint))
            {
                if (!_mouseDown)
                {
                    if (this.MaximizeBoxState == GFormControlBoxState.Hover)
                    {
                        return;
                    }
                    this.MaximizeBoxState = GFormControlBoxState.Hover;
                    return;
                }
                if (this.MaximizeBoxState == GFormControlBoxState.PressedLeave)
                {
                    this.MaximizeBoxState = GFormControlBoxState.Pressed;
                }
                return;
            }
            if (!_mouseDown)
            {
                this.MaximizeBoxState = GFormControlBoxState.Normal;
            }
            else if (this.MaximizeBoxState == GFormControlBoxState.Pressed)
            {
                this.MaximizeBoxState = GFormControlBoxState.PressedLeave;
            }
        }

        private void ProcessMouseDown(Point mousePoint, Rectangle closeBoxRect, Rectangle minimizeBoxRect, Rectangle maximizeBoxRect)
        {
            _mouseDown = true;
            // The else-if chain means at most one box becomes Pressed; where rectangles overlap,
            // close wins over minimize and minimize over maximize.
            if (closeBoxRect.Contains(mousePoint))
            {
                this.CloseBoxState = GFormControlBoxState.Pressed;
            }
            else if (minimizeBoxRect.Contains(mousePoint))
            {
                this.MinimizeBoxState = GFormControlBoxState.Pressed;
            }
            else if (maximizeBoxRect.Contains(mousePoint))
            {
                this.MaximizeBoxState = GFormControlBoxState.Pressed;
            }
        }

        private void ProcessMouseUP(Point mousePoint, Rectangle closeBoxRect, Rectangle minimizeBoxRect, Rectangle maximizeBoxRect)
        {
            _mouseDown = false;
            // A box acts only when released inside its own rectangle while still Pressed, so a
            // press dragged off the box (PressedLeave) cancels the click.
            if (closeBoxRect.Contains(mousePoint) && (this.CloseBoxState == GFormControlBoxState.Pressed))
            {
                // The form is closed before the state is reset, and the return skips the minimize
                // and maximize resets.
                _gform.Close();
                this.CloseBoxState = GFormControlBoxState.Normal;
                return;
            }
            else
            {
                this.CloseBoxState = GFormControlBoxState.Normal;
            }
            if (minimizeBoxRect.Contains(mousePoint) && (this.MinimizeBoxState == GFormControlBoxState.Pressed))
            {
                // Full-screen mode is left through IFullScreen before the form is minimized; the
                // return skips the maximize reset.
                _interfaceFullscreen.StandardScreen();
                _gform.WindowState = FormWindowState.Minimized;
                this.MinimizeBoxState = GFormControlBoxState.Normal;
                return;
            }
            else
            {
                this.MinimizeBoxState = GFormControlBoxState.Normal;
            }
            if (maximizeBoxRect.Contains(mousePoint) && (this.MaximizeBoxState == GFormControlBoxState.Pressed))
            {
                // Maximize toggles: a maximized form goes back through StandardScreen, and any
                // other window state is set to Maximized.
                bool full = _gform.WindowState == FormWindowState.Maximized;
                if (full)
                {
                    _interfaceFullscreen.StandardScreen();
                }
                else
                {
                    _gform.WindowState = FormWindowState.Maximized;
                }
                this.MaximizeBoxState = GFormControlBoxState.Normal;
            }
            else
            {
                this.MaximizeBoxState = GFormControlBoxState.Normal;
            }
        }

        private void ProcessMouseLeave()
        {
            // A pressed box becomes PressedLeave so that, if the pointer returns with the button
            // still held, ProcessMouseMove restores Pressed; every other box resets to Normal.
            if (this.CloseBoxState == GFormControlBoxState.Pressed)
            {
                this.CloseBoxState = GFormControlBoxState.PressedLeave;
            }
            else
            {
                this.CloseBoxState = GFormControlBoxState.Normal;
            }
            if (this.MinimizeBoxState == GFormControlBoxState.Pressed)
            {
                this.MinimizeBoxState = GFormControlBoxState.PressedLeave;
            }
            else
            {
                this.MinimizeBoxState = GFormControlBoxState.Normal;
            }
            if (this.MaximizeBoxState == GFormControlBoxState.Pressed)
            {
                this.MaximizeBoxState = GFormControlBoxState.PressedLeave;
            }
            else
            {
                this.MaximizeBoxState = GFormControlBoxState.Normal;
            }
        }

        /// <summary>
        /// Invalidating only the box's rectangle keeps the rest of the caption from repainting.
        /// </summary>
        private void Invalidate(Rectangle rect)
        {
            _captionPanel.Invalidate(rect);
        }

        /// <summary>
        /// Drops the references without disposing the form or panel; afterwards the state setters
        /// see a null _gform and skip repainting.
        /// </summary>
        public void Dispose()
        {
            this._gform = null;
            this._captionPanel  = null;
        }
    }
}
