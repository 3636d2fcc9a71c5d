/*
 * A PictureBox that swaps its Image as the control is enabled or disabled, entered or left by the
 * mouse, and pressed or released with the left button. Each state's image is kept in a field, and
 * every swap goes through ShowImage, which ignores null, so a state with no image keeps whatever
 * is currently shown. Leaving the control and releasing the button fall back to the default image
 * when their own image is unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorsaVia
{
    /// <summary>
    /// 修改自 System.Windows.Forms.PictureBox：按状态切换显示的图片。
    /// 某状态的图片为 null 时不切换，保持当前的 Image。
    /// </summary>
    public class GPictureBox : PictureBox
    {
        private Image _defaultImage;
        private Image _invalidationImage;
        private Image _mouseEnterImage;
        private Image _mouseLeaveImage;
        private Image _mouseDownImage;

        /// <summary>
        /// The only constructor adds the control to the given container, so the container must not
        /// be null.
        /// </summary>
        public GPictureBox(IContainer container)
        {
            container.Add(this);
        }

        #region 属性
        /// <summary>
        /// 获取或设置正常状态显示的图片
        /// </summary>
        [Category("外观"), Description("获取或设置正常状态显示的图片")]
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set
            {
                _defaultImage = value;
                // Setting the default image shows it at once only while the control is enabled;
                // while it is disabled, the disabled image is shown again instead, if one is set.
                ShowImage(Enabled ? _defaultImage : _invalidationImage);
            }
        }

        /// <summary>
        /// 获取或设置禁用时显示的图片
        /// </summary>
        [Category("外观"), Description("获取或设置禁用时显示的图片")]
        public Image InvalidationImage
        {
            get { return _invalidationImage; }
            set
            {
                _invalidationImage = value;
                // While the control is enabled, the new disabled image is only stored, and it
                // appears on the next switch to disabled.
                if (!Enabled)
                {
                    ShowImage(_invalidationImage);
                }
            }
        }

        /// <summary>
        /// 获取或设置鼠标进入时显示的图片
        /// </summary>
        [Category("外观"), Description("获取或设置鼠标进入时显示的图片")]
        public Image MouseEnterImage
        {
            get { return _mouseEnterImage; }
            // Only stored here; OnMouseEnter and OnMouseUp read it later.
            set { _mouseEnterImage = value; }
        }

        /// <summary>
        /// 获取或设置鼠标离开后显示的图片
        /// </summary>
        [Category("外观"), Description("获取或设置鼠标离开后显示的图片")]
        public Image MouseLeaveImage
        {
            get { return _mouseLeaveImage; }
            set { _mouseLeaveImage = value; }
        }

        /// <summary>
        /// 获取或设置鼠标按下时显示的图片
        /// </summary>
        [Category("外观"), Description("获取或设置鼠标按下时显示的图片")]
        public Image MouseDownImage
        {
            get { return _mouseDownImage; }
            set { _mouseDownImage = value; }
        }
        #endregion

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Runs after the base handler so that Enabled already holds its new value when the
            // image is chosen.
            ShowImage(Enabled ? _defaultImage : _invalidationImage);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ShowImage(_mouseEnterImage);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // With no leave image set, the default image is restored; if neither is set, the image
            // shown on enter stays.
            ShowImage(_mouseLeaveImage ?? _defaultImage);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button switches to the pressed image; other buttons leave the
                // image unchanged.
                ShowImage(_mouseDownImage);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // A release inside the client area means the pointer is still over the control, so
                // the enter image is shown; outside it, the leave image is shown, and each falls
                // back to the default image. For example, pressing, dragging off and releasing at
                // (-5, 10) picks the leave image.
                ShowImage(ClientRectangle.Contains(e.Location) ? _mouseEnterImage ?? _defaultImage : _mouseLeaveImage ?? _defaultImage);
            }
        }

        /// <summary>
        /// 图片不为 null 时切换 Image
        /// </summary>
        private void ShowImage(Image image)
        {
            if (image != null)
            {
                Image = image;
            }
        }
    }
}
