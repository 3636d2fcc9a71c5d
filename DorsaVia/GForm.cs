/*
 * Draws a borderless form's background, caption, double border and control boxes itself, and turns
 * its own mouse events into box clicks, caption drags and edge resizes. OnMouseDown picks one
 * gesture: a press on a box sets _boxMouseDown, a press on an edge records _sizingEdges and a
 * press on the caption sets _moving. The last two save the screen point and bounds that
 * OnMouseMove adds the pointer offset to. OnMouseUp ends the gesture and clicks a box only if it
 * still holds Pressed. WindowState is shadowed so maximize and restore set Bounds directly, and
 * IsFullScreen fills the screen without caption, border or rounded region.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 自绘窗体：无系统边框，自绘背景、标题栏、边框及关闭、最大化、最小化按钮。
    /// Dragging the caption moves the form and, when CanResize is set, dragging the border
    /// resizes it. Both are done by tracking the mouse, so they work without the system's
    /// non-client hit testing.
    /// </summary>
    public class GForm : Form
    {
        #region 字段

        /// <summary>
        /// Which corners of the window region, the border and the caption are rounded.
        /// </summary>
        private RoundStyle _roundStyle = RoundStyle.All;
        private int _radius = 8;
        private int _borderWidth = 1;
        private bool _canResize = true;
        /// <summary>
        /// Caption height in pixels; it is also the top inset of DisplayRectangle and the band
        /// where a press starts a move.
        /// </summary>
        private int _captionHeight = 28;
        private Point _controlBoxOffset = new Point(6, 0);
        /// <summary>
        /// Gap in pixels between neighbouring boxes; zero makes them touch.
        /// </summary>
        private int _controlBoxSpace = 0;
        private Size _closeBoxSize = new Size(32, 18);
        private Size _maximizeBoxSize = new Size(28, 18);
        private Size _minimizeBoxSize = new Size(28, 18);
        /// <summary>
        /// True while IsFullScreen is set; it hides the caption, border and boxes and makes the
        /// region rectangular.
        /// </summary>
        private bool _isFullScreen;
        /// <summary>
        /// WindowState at the moment full screen was entered; it is restored when full screen is
        /// left.
        /// </summary>
        private FormWindowState _windowStateBeforeFullScreen;
        /// <summary>
        /// The form's own maximized flag, kept apart from base.WindowState, which stays Normal once
        /// the handle exists and the form is maximized through Bounds.
        /// </summary>
        private bool _maximized;
        /// <summary>
        /// Bounds saved when the form is maximized through Bounds. It stays empty until then, and
        /// while it is empty a restore to Normal is left to the base class.
        /// </summary>
        private Rectangle _restoreBounds;
        private GFormColorList _colorList = new GFormColorList();
        /// <summary>
        /// Set by OnActivated and cleared by OnDeactivate; it chooses the active or inactive
        /// caption and box colors.
        /// </summary>
        private bool _active;

        private GFormControlBoxState _closeBoxState;
        private GFormControlBoxState _maximizeBoxState;
        private GFormControlBoxState _minimizeBoxState;
        /// <summary>
        /// True from a left press on a box until the next mouse up. While it is set, moving onto or
        /// off a box toggles Pressed and PressedLeave instead of Hover and Normal.
        /// </summary>
        private bool _boxMouseDown;

        // A caption drag or border resize in progress: the screen point and bounds at mouse down,
        // and the edges being dragged (None while moving).
        private bool _moving;
        private AnchorStyles _sizingEdges = AnchorStyles.None;
        /// <summary>
        /// Both are in screen coordinates because the form moves under the pointer while dragging,
        /// so client coordinates would drift.
        /// </summary>
        private Point _mouseDownPoint;
        private Rectangle _mouseDownBounds;

        #endregion

        public GForm()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            FormBorderStyle = FormBorderStyle.None;
            BackColor = _colorList.Back;
            // A borderless form would otherwise cover the taskbar when maximized.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }

        #region 属性

        /// <summary>
        /// 获取或设置窗体的圆角样式
        /// </summary>
        [DefaultValue(typeof(RoundStyle), "All")]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set
            {
                if (_roundStyle != value)
                {
                    _roundStyle = value;
                    // The region is built from the style, so it is rebuilt before the repaint.
                    SetRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置圆角大小（圆弧外接正方形的边长）
        /// </summary>
        [DefaultValue(8)]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    _radius = value;
                    // The radius shapes both the region and the drawn border, so both are redone.
                    SetRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置边框宽度：客户区与窗体左、右、下边缘的距离
        /// </summary>
        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                if (_borderWidth != value)
                {
                    _borderWidth = value;
                    // DisplayRectangle insets children by the border width, so docked and anchored
                    // controls are laid out again.
                    PerformLayout();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置是否可以拖动边框改变窗体大小
        /// </summary>
        [DefaultValue(true)]
        public bool CanResize
        {
            get { return _canResize; }
            // Read only by GetSizingEdges, so a change takes effect from the next hover or press.
            set { _canResize = value; }
        }

        /// <summary>
        /// 获取或设置标题栏高度
        /// </summary>
        [DefaultValue(28)]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set
            {
                if (_captionHeight != value)
                {
                    _captionHeight = value;
                    // The caption height is DisplayRectangle's top inset, so children are laid out
                    // again.
                    PerformLayout();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置控制按钮的偏移：X 为关闭按钮到窗体右边的距离，Y 为按钮到窗体顶边的距离
        /// </summary>
        [DefaultValue(typeof(Point), "6, 0")]
        public Point ControlBoxOffset
        {
            get { return _controlBoxOffset; }
            set
            {
                if (_controlBoxOffset != value)
                {
                    _controlBoxOffset = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置控制按钮之间的间距
        /// </summary>
        [DefaultValue(0)]
        public int ControlBoxSpace
        {
            get { return _controlBoxSpace; }
            set
            {
                if (_controlBoxSpace != value)
                {
                    _controlBoxSpace = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置关闭按钮大小
        /// </summary>
        [DefaultValue(typeof(Size), "32, 18")]
        public Size CloseBoxSize
        {
            get { return _closeBoxSize; }
            set
            {
                if (_closeBoxSize != value)
                {
                    _closeBoxSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最大化按钮大小
        /// </summary>
        [DefaultValue(typeof(Size), "28, 18")]
        public Size MaximizeBoxSize
        {
            get { return _maximizeBoxSize; }
            set
            {
                if (_maximizeBoxSize != value)
                {
                    _maximizeBoxSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置最小化按钮大小
        /// </summary>
        [DefaultValue(typeof(Size), "28, 18")]
        public Size MinimizeBoxSize
        {
            get { return _minimizeBoxSize; }
            set
            {
                if (_minimizeBoxSize != value)
                {
                    _minimizeBoxSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 窗体状态。窗体显示后，最大化和还原由窗体自己把边界设为 MaximizedBounds 或还原前的边界，
        /// 不靠窗口管理器（无边框窗体在 X11 下靠不住）；最小化仍交给系统。
        /// </summary>
        public new FormWindowState WindowState
        {
            get
            {
                // A form that was maximized by its own flag and then minimized reports Minimized;
                // once base.WindowState leaves Minimized it reports Maximized again.
                return _maximized && base.WindowState != FormWindowState.Minimized ? FormWindowState.Maximized : base.WindowState;
            }
            set
            {
                // Before the handle exists, when minimizing, or when restoring with no saved
                // bounds, the base class does the work and only the flag is kept in step.
                if (!IsHandleCreated || value == FormWindowState.Minimized || (value == FormWindowState.Normal && _restoreBounds.IsEmpty))
                {
                    // Minimizing a maximized form keeps the flag so the form can come back
                    // maximized; Normal clears it.
                    _maximized = value == FormWindowState.Maximized || (_maximized && value == FormWindowState.Minimized);
                    base.WindowState = value;
                    return;
                }
                // A minimized form is set back to Normal first, so the new bounds apply to a
                // normal window rather than a minimized one.
                if (base.WindowState == FormWindowState.Minimized)
                {
                    base.WindowState = FormWindowState.Normal;
                }
                if (value == FormWindowState.Maximized && !_maximized)
                {
                    // Bounds are saved only on the step into Maximized; otherwise maximizing an
                    // already maximized form would save the maximized bounds as the restore
                    // bounds.
                    _restoreBounds = Bounds;
                }
                _maximized = value == FormWindowState.Maximized;
                // Example: after maximizing and then minimizing, setting Maximized un-minimizes
                // the form, keeps the saved bounds because the flag is still true, and sets Bounds
                // to MaximizedBounds.
                Bounds = _maximized ? MaximizedBounds : _restoreBounds;
            }
        }

        /// <summary>
        /// 获取或设置是否全屏显示。全屏时窗体以最大化铺满整个屏幕，不画标题栏和边框，
        /// 客户区占满窗体；退出时回到进入全屏前的窗口状态。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFullScreen
        {
            get { return _isFullScreen; }
            set
            {
                if (_isFullScreen == value)
                {
                    return;
                }
                _isFullScreen = value;
                if (value)
                {
                    // Read through the shadowed getter, so a maximized form records Maximized, not
                    // base's Normal.
                    _windowStateBeforeFullScreen = WindowState;
                }
                Screen screen = Screen.FromControl(this);
                // Uses the screen the form is on: its full Bounds while full screen, otherwise its
                // WorkingArea, which leaves out the taskbar.
                MaximizedBounds = value ? screen.Bounds : screen.WorkingArea;
                // Going through Normal makes a form that is already maximized take the new
                // maximized bounds.
                WindowState = FormWindowState.Normal;
                // Example: a form maximized after load that enters full screen first goes to its
                // restore bounds, then maximizes again onto the whole screen, saving those same
                // bounds. Leaving full screen goes back to the restore bounds and then, because
                // Maximized was saved, to the working area.
                WindowState = value ? FormWindowState.Maximized : _windowStateBeforeFullScreen;
                // The region drops to a rectangle in full screen and is rounded again afterwards.
                SetRegion();
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// 客户区：去掉标题栏和边框（全屏时不去掉）。The base rectangle already leaves out the
        /// padding where the layout engine expects it.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                if (!_isFullScreen)
                {
                    // Example with the defaults (border 1, caption 28) and a zero-based 400 by 300
                    // base rectangle: the result is X 1, Y 28, width 398, height 271.
                    rect.X += _borderWidth;
                    rect.Y += _captionHeight;
                    rect.Width -= _borderWidth * 2;
                    rect.Height -= _captionHeight + _borderWidth;
                }
                return rect;
            }
        }

        private Rectangle CaptionRect
        {
            get { return new Rectangle(0, 0, Width, _captionHeight); }
        }

        private Rectangle CloseBoxRect
        {
            get
            {
                if (!ControlBox || _isFullScreen)
                {
                    return Rectangle.Empty;
                }
                // Anchored to the right edge: with Width 400, offset (6, 0) and size 32 by 18, X
                // is 400 - 6 - 32 = 362.
                return new Rectangle(Width - _controlBoxOffset.X - _closeBoxSize.Width, _controlBoxOffset.Y,
                    _closeBoxSize.Width, _closeBoxSize.Height);
            }
        }

        private Rectangle MaximizeBoxRect
        {
            get
            {
                if (!ControlBox || !MaximizeBox || _isFullScreen)
                {
                    return Rectangle.Empty;
                }
                // Placed left of the close box: with the close box at 362, no spacing and width
                // 28, X is 334.
                return new Rectangle(CloseBoxRect.X - _controlBoxSpace - _maximizeBoxSize.Width, _controlBoxOffset.Y,
                    _maximizeBoxSize.Width, _maximizeBoxSize.Height);
            }
        }

        private Rectangle MinimizeBoxRect
        {
            get
            {
                if (!ControlBox || !MinimizeBox || _isFullScreen)
                {
                    return Rectangle.Empty;
                }
                // Sits left of the maximize box when one is shown, or else left of the close box;
                // with the defaults, X is 334 - 28 = 306.
                int x = (MaximizeBox ? MaximizeBoxRect.X : CloseBoxRect.X) - _controlBoxSpace - _minimizeBoxSize.Width;
                return new Rectangle(x, _controlBoxOffset.Y, _minimizeBoxSize.Width, _minimizeBoxSize.Height);
            }
        }

        #endregion

        #region 重写方法

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // RenderBackground is given the whole client rectangle rather than the paint event's
            // clip.
            RenderBackground(new GFormBackgroundManagerEventArgs(this, e.Graphics, ClientRectangle));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Full screen draws no caption or border, which matches the DisplayRectangle that then
            // spans the whole form.
            if (!_isFullScreen)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // The caption is drawn before the border so the border lines stay on top of the
                // caption's edge.
                RenderCaption(new GFormCaptionManagerEventArgs(this, g, CaptionRect, _active));
                RenderBorder(new GFormBorderManagerEventArgs(this, g, ClientRectangle, _active));
            }
            // Called last, so Paint handlers draw over the chrome.
            base.OnPaint(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // A maximized state set before the form had a handle is left to the system, which
            // does not maximize a borderless form under X11: it is done here as WindowState does.
            if (_maximized)
            {
                // Clearing the flag first lets the setter treat this as a step into Maximized and
                // save the current bounds for restore. Putting base back to Normal lets the
                // setter's bounds apply to a normal window.
                _maximized = false;
                base.WindowState = FormWindowState.Normal;
                WindowState = FormWindowState.Maximized;
            }
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The region is built from the current Size, so it is rebuilt on every size change.
            SetRegion();
            base.OnSizeChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the caption shows the text.
            Invalidate(CaptionRect);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            _active = true;
            // Caption and box colors depend on activation, so the form repaints.
            Invalidate();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            _active = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A press on a box only presses the box. Elsewhere it starts a resize on the border
            // or a move on the caption.
            if (CloseBoxRect.Contains(e.Location) || MaximizeBoxRect.Contains(e.Location) || MinimizeBoxRect.Contains(e.Location))
            {
                _boxMouseDown = true;
                // Only the box under the pointer turns Pressed; the other two keep their current
                // state.
                SetBoxStates(
                    CloseBoxRect.Contains(e.Location) ? GFormControlBoxState.Pressed : _closeBoxState,
                    MaximizeBoxRect.Contains(e.Location) ? GFormControlBoxState.Pressed : _maximizeBoxState,
                    MinimizeBoxRect.Contains(e.Location) ? GFormControlBoxState.Pressed : _minimizeBoxState);
                return;
            }
            // Edges are checked first, so a press in the corner grip of the caption resizes rather
            // than moves.
            _sizingEdges = GetSizingEdges(e.Location);
            // A move starts only for a press in the caption band of a Normal, non-full-screen
            // form, so a maximized form cannot be dragged.
            _moving = _sizingEdges == AnchorStyles.None && e.Y < _captionHeight
                && WindowState == FormWindowState.Normal && !_isFullScreen;
            _mouseDownPoint = Control.MousePosition;
            _mouseDownBounds = Bounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Example: a press at screen (500, 200) with the pointer now at (530, 190) gives an
            // offset of (30, -10).
            Point offset = new Point(Control.MousePosition.X - _mouseDownPoint.X, Control.MousePosition.Y - _mouseDownPoint.Y);
            if (_moving)
            {
                // The form keeps the pointer's offset from the mouse-down position, so the grabbed
                // point stays under the pointer.
                Location = new Point(_mouseDownBounds.X + offset.X, _mouseDownBounds.Y + offset.Y);
                return;
            }
            if (_sizingEdges != AnchorStyles.None)
            {
                Rectangle bounds = _mouseDownBounds;
                if ((_sizingEdges & AnchorStyles.Left) != 0)
                {
                    // Moving a left or top edge shifts the origin and shrinks the size by the same
                    // amount, so the opposite edge stays put.
                    bounds.X += offset.X;
                    bounds.Width -= offset.X;
                }
                if ((_sizingEdges & AnchorStyles.Right) != 0)
                {
                    bounds.Width += offset.X;
                }
                if ((_sizingEdges & AnchorStyles.Top) != 0)
                {
                    bounds.Y += offset.Y;
                    bounds.Height -= offset.Y;
                }
                if ((_sizingEdges & AnchorStyles.Bottom) != 0)
                {
                    bounds.Height += offset.Y;
                }
                // Example: bounds (100, 100, 400, 300) dragged by the left and top edges with
                // offset (10, 5) become (110, 105, 390, 295).
                Bounds = bounds;
                return;
            }
            // With no drag in progress, a move updates the box highlight states and the sizing
            // cursor instead.
            SetBoxStates(
                NextBoxState(_closeBoxState, CloseBoxRect.Contains(e.Location)),
                NextBoxState(_maximizeBoxState, MaximizeBoxRect.Contains(e.Location)),
                NextBoxState(_minimizeBoxState, MinimizeBoxRect.Contains(e.Location)));
            // The sizing cursor shows only while no button is held, so dragging over the border
            // after a press elsewhere keeps the default cursor.
            SetSizingCursor(e.Button == MouseButtons.None ? GetSizingEdges(e.Location) : AnchorStyles.None);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any drag ends on the release of any button.
            _moving = false;
            _sizingEdges = AnchorStyles.None;
            if (!_boxMouseDown)
            {
                return;
            }
            // A click counts only when the release lands on the box that still holds Pressed.
            _boxMouseDown = false;
            // A click needs the release to land on the box that was pressed. Pressing close and
            // releasing over maximize leaves close as PressedLeave, so there is no click.
            bool close = _closeBoxState == GFormControlBoxState.Pressed && CloseBoxRect.Contains(e.Location);
            bool maximize = _maximizeBoxState == GFormControlBoxState.Pressed && MaximizeBoxRect.Contains(e.Location);
            bool minimize = _minimizeBoxState == GFormControlBoxState.Pressed && MinimizeBoxRect.Contains(e.Location);
            // States are cleared before acting, because maximizing moves the boxes and closing
            // ends the form.
            SetBoxStates(GFormControlBoxState.Normal, GFormControlBoxState.Normal, GFormControlBoxState.Normal);
            if (close)
            {
                Close();
            }
            else if (maximize)
            {
                // The maximize box toggles between maximized and normal.
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
            else if (minimize)
            {
                WindowState = FormWindowState.Minimized;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // A held press is kept as PressedLeave so it can resume when the pointer returns.
            SetBoxStates(
                _closeBoxState == GFormControlBoxState.Pressed ? GFormControlBoxState.PressedLeave : GFormControlBoxState.Normal,
                _maximizeBoxState == GFormControlBoxState.Pressed ? GFormControlBoxState.PressedLeave : GFormControlBoxState.Normal,
                _minimizeBoxState == GFormControlBoxState.Pressed ? GFormControlBoxState.PressedLeave : GFormControlBoxState.Normal);
            // Leaving the form drops any sizing cursor.
            SetSizingCursor(AnchorStyles.None);
        }

        #endregion

        #region 绘制

        private void RenderBackground(GFormBackgroundManagerEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        private void RenderCaption(GFormCaptionManagerEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.ClipRectangle;
            // The caption is rounded on the top corners that the form itself rounds.
            RoundStyle style = RoundStyle.None;
            // Example: All and Top give Top, Left gives TopLeft, and Bottom, BottomLeft,
            // BottomRight and None leave the caption square.
            switch (_roundStyle)
            {
                case RoundStyle.All:
                case RoundStyle.Top:
                    style = RoundStyle.Top;
                    break;
                case RoundStyle.Left:
                case RoundStyle.TopLeft:
                    style = RoundStyle.TopLeft;
                    break;
                case RoundStyle.Right:
                case RoundStyle.TopRight:
                    style = RoundStyle.TopRight;
                    break;
            }
            // The glass runs past the bottom of the caption, so it is clipped to it.
            g.SetClip(rect);
            GFormDrawManager.DrawCaptionBackground(g, rect, e.Active ? _colorList.CaptionActive : _colorList.CaptionDeactive,
                _colorList.Border, _colorList.InnerBorder, style, _radius, 0.45f, false, true, LinearGradientMode.Vertical);
            g.ResetClip();

            // Content starts 6 pixels inside the left border. A 16-pixel icon, centred vertically
            // (6 pixels down at the default height of 28), takes 20 pixels including its gap.
            int x = _borderWidth + 6;
            if (ShowIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (_captionHeight - 16) / 2, 16, 16));
                x += 20;
            }
            // The title runs up to the leftmost box shown; with the default boxes on a 400-wide
            // form that is X 306.
            int right = MinimizeBoxRect.IsEmpty ? (MaximizeBoxRect.IsEmpty ? CloseBoxRect.X : MaximizeBoxRect.X) : MinimizeBoxRect.X;
            // With no boxes every rectangle is empty and the close box X is 0, so the title runs
            // to the right border instead.
            if (right <= 0)
            {
                right = Width - _borderWidth;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(x, 0, right - x, _captionHeight), _colorList.CaptionText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            // The boxes hang from the caption as one strip: rounded at its outer bottom corners.
            if (!CloseBoxRect.IsEmpty)
            {
                // A close box with no neighbours rounds both bottom corners; otherwise only its
                // outer one is rounded.
                bool closeAlone = MaximizeBoxRect.IsEmpty && MinimizeBoxRect.IsEmpty;
                DrawCloseBox(g, CloseBoxRect, _closeBoxState, closeAlone ? RoundStyle.Bottom : RoundStyle.BottomRight);
            }
            if (!MaximizeBoxRect.IsEmpty)
            {
                // Maximize takes the bottom-left rounding only when it is the leftmost box.
                DrawMaximizeBox(g, MaximizeBoxRect, _maximizeBoxState, MinimizeBoxRect.IsEmpty ? RoundStyle.BottomLeft : RoundStyle.None);
            }
            if (!MinimizeBoxRect.IsEmpty)
            {
                DrawMinimizeBox(g, MinimizeBoxRect, _minimizeBoxState, RoundStyle.BottomLeft);
            }
        }

        private void RenderBorder(GFormBorderManagerEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = e.ClipRectangle;
            using (GraphicsPath path = GraphicsManage.CreatePath(rect, _radius, _roundStyle, true))
            using (Pen pen = new Pen(_colorList.Border))
            {
                g.DrawPath(pen, path);
            }
            // The inner line is drawn one pixel inside the outer one, giving a two-line border.
            rect.Inflate(-1, -1);
            using (GraphicsPath path = GraphicsManage.CreatePath(rect, _radius, _roundStyle, true))
            using (Pen pen = new Pen(_colorList.InnerBorder))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// 画关闭按钮（红色底，白色叉）
        /// </summary>
        internal void DrawCloseBox(Graphics g, Rectangle rect, GFormControlBoxState state, RoundStyle style)
        {
            DrawControlBoxBack(g, rect, state, true, style);
            // Example: a close box at (362, 0, 32, 18) has its centre at (378, 9), so the cross
            // runs from (374, 5) to (382, 13) and from (382, 5) to (374, 13).
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            using (Pen pen = new Pen(Color.White, 2f))
            {
                g.DrawLine(pen, c.X - 4, c.Y - 4, c.X + 4, c.Y + 4);
                g.DrawLine(pen, c.X + 4, c.Y - 4, c.X - 4, c.Y + 4);
            }
        }

        /// <summary>
        /// 画最大化按钮：窗体已最大化时画还原图形
        /// </summary>
        internal void DrawMaximizeBox(Graphics g, Rectangle rect, GFormControlBoxState state, RoundStyle style)
        {
            DrawControlBoxBack(g, rect, state, false, style);
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            using (Pen pen = new Pen(Color.White, 1f))
            {
                // Maximized shows the restore glyph: a back square, then a filled front square
                // offset down and left so the back square's lines do not show through it.
                if (WindowState == FormWindowState.Maximized)
                {
                    g.DrawRectangle(pen, c.X - 2, c.Y - 5, 7, 6);
                    g.FillRectangle(Brushes.White, c.X - 5, c.Y - 2, 8, 7);
                    g.DrawRectangle(pen, c.X - 5, c.Y - 2, 7, 6);
                }
                else
                {
                    // Otherwise the glyph is one 11 by 9 outline with a second line under its top
                    // edge, which thickens that edge.
                    g.DrawRectangle(pen, c.X - 5, c.Y - 4, 10, 8);
                    g.DrawLine(pen, c.X - 5, c.Y - 3, c.X + 5, c.Y - 3);
                }
            }
        }

        /// <summary>
        /// 画最小化按钮
        /// </summary>
        internal void DrawMinimizeBox(Graphics g, Rectangle rect, GFormControlBoxState state, RoundStyle style)
        {
            DrawControlBoxBack(g, rect, state, false, style);
            Point c = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            using (Pen pen = new Pen(Color.White, 2f))
            {
                // A 10-pixel bar 3 pixels below the centre.
                g.DrawLine(pen, c.X - 5, c.Y + 3, c.X + 5, c.Y + 3);
            }
        }

        private void DrawControlBoxBack(Graphics g, Rectangle rect, GFormControlBoxState state, bool closeBox, RoundStyle style)
        {
            Color color;
            // Hover and Pressed override activation. Normal and PressedLeave fall through to the
            // active or inactive color, so a press dragged off the box looks unpressed.
            if (state == GFormControlBoxState.Hover)
            {
                color = closeBox ? _colorList.CloseBoxHover : _colorList.ControlBoxHover;
            }
            else if (state == GFormControlBoxState.Pressed)
            {
                color = closeBox ? _colorList.CloseBoxPressed : _colorList.ControlBoxPressed;
            }
            else if (_active)
            {
                color = closeBox ? _colorList.CloseBoxActive : _colorList.ControlBoxActive;
            }
            else
            {
                color = closeBox ? _colorList.CloseBoxDeactive : _colorList.ControlBoxDeactive;
            }
            // Clipping keeps the background drawing inside the box rectangle.
            g.SetClip(rect);
            GFormDrawManager.ManagerBackgroundInternal(g, rect, color, _colorList.Border, _colorList.ControlBoxInnerBorder,
                style, 6, true, true, LinearGradientMode.Vertical);
            g.ResetClip();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 按圆角样式设置窗体区域；全屏时为矩形
        /// </summary>
        private void SetRegion()
        {
            // The old region is disposed only after the new one is set, since the form still uses
            // it until then.
            Region old = Region;
            if (_roundStyle == RoundStyle.None || _isFullScreen)
            {
                // A null region leaves the window rectangular.
                Region = null;
            }
            else
            {
                // Built at the origin from Size, since the region is in window coordinates.
                using (GraphicsPath path = GraphicsManage.CreatePath(new Rectangle(Point.Empty, Size), _radius, _roundStyle, false))
                {
                    Region = new Region(path);
                }
            }
            if (old != null)
            {
                old.Dispose();
            }
        }

        private void SetBoxStates(GFormControlBoxState close, GFormControlBoxState maximize, GFormControlBoxState minimize)
        {
            // Each box is repainted only when its own state changes, and only over its own
            // rectangle.
            if (_closeBoxState != close)
            {
                _closeBoxState = close;
                Invalidate(CloseBoxRect);
            }
            if (_maximizeBoxState != maximize)
            {
                _maximizeBoxState = maximize;
                Invalidate(MaximizeBoxRect);
            }
            if (_minimizeBoxState != minimize)
            {
                _minimizeBoxState = minimize;
                Invalidate(MinimizeBoxRect);
            }
        }

        /// <summary>
        /// 鼠标移动时按钮的新状态：按住时在 Pressed 与 PressedLeave 之间切换，否则在 Hover 与 Normal 之间切换
        /// </summary>
        private GFormControlBoxState NextBoxState(GFormControlBoxState state, bool inside)
        {
            // Example: with no button held, entering a box gives Hover. While a press on close is
            // held, leaving it gives PressedLeave and coming back gives Pressed again.
            if (!_boxMouseDown)
            {
                return inside ? GFormControlBoxState.Hover : GFormControlBoxState.Normal;
            }
            if (inside && state == GFormControlBoxState.PressedLeave)
            {
                return GFormControlBoxState.Pressed;
            }
            if (!inside && state == GFormControlBoxState.Pressed)
            {
                return GFormControlBoxState.PressedLeave;
            }
            return state;
        }

        /// <summary>
        /// 鼠标所在的可拖动边框（可同时为两条边，即角）
        /// </summary>
        private AnchorStyles GetSizingEdges(Point p)
        {
            AnchorStyles edges = AnchorStyles.None;
            // There is no edge while resizing is off, while the form is maximized, minimized or
            // full screen, or over a box, so boxes near the top right corner keep their clicks.
            if (!_canResize || WindowState != FormWindowState.Normal || _isFullScreen
                || CloseBoxRect.Contains(p) || MaximizeBoxRect.Contains(p) || MinimizeBoxRect.Contains(p))
            {
                return edges;
            }
            // The grip is the border width but at least 4 pixels. With the default border of 1 on
            // a 400 by 300 form, X below 4 is the left edge and X from 396 up is the right edge.
            int grip = Math.Max(_borderWidth, 4);
            if (p.X < grip)
            {
                edges |= AnchorStyles.Left;
            }
            else if (p.X >= Width - grip)
            {
                edges |= AnchorStyles.Right;
            }
            // The horizontal and vertical tests are independent, so a point in a corner gets two
            // edges, such as Left and Top.
            if (p.Y < grip)
            {
                edges |= AnchorStyles.Top;
            }
            else if (p.Y >= Height - grip)
            {
                edges |= AnchorStyles.Bottom;
            }
            return edges;
        }

        private void SetSizingCursor(AnchorStyles edges)
        {
            Cursor cursor = Cursors.Default;
            // Opposite corners share a diagonal cursor: top-left and bottom-right use NWSE, and
            // top-right and bottom-left use NESW.
            if (edges == (AnchorStyles.Left | AnchorStyles.Top) || edges == (AnchorStyles.Right | AnchorStyles.Bottom))
            {
                cursor = Cursors.SizeNWSE;
            }
            else if (edges == (AnchorStyles.Right | AnchorStyles.Top) || edges == (AnchorStyles.Left | AnchorStyles.Bottom))
            {
                cursor = Cursors.SizeNESW;
            }
            else if (edges == AnchorStyles.Left || edges == AnchorStyles.Right)
            {
                cursor = Cursors.SizeWE;
            }
            else if (edges == AnchorStyles.Top || edges == AnchorStyles.Bottom)
            {
                cursor = Cursors.SizeNS;
            }
            // Assigned only on a change, since every mouse move calls this.
            if (Cursor != cursor)
            {
                Cursor = cursor;
            }
        }

        #endregion
    }
}
