/*
 * Holds a fixed colour scheme for GForm windows: caption, borders, background, the generic
 * control-box buttons and the close button, with separate active, inactive, hover and pressed
 * values where they exist. Every value lives in a static readonly field, so all instances share
 * one palette. The instance getters are virtual, so a subclass can supply its own scheme by
 * overriding them. ControlBackColor is static and cannot be replaced that way. All properties are
 * get-only.
 */
using System.Drawing;


namespace DorsaVia
{
    public class GFormColorList
    {
        public GFormColorList() { }
        /// <summary>
        /// 当前窗体颜色
        /// </summary>

        private static readonly Color _captionActive = Color.FromArgb(188, 221, 247);


        private static readonly Color _captionDeactive = Color.FromArgb(131, 209, 255);

        private static readonly Color _captionText = Color.FromArgb(51, 102, 204);

        private static readonly Color _border = Color.FromArgb(116, 156, 221);

        /// <summary>
        /// Alpha 200 of 255 makes this near-white inner border partly see-through, so the colour
        /// under it shows faintly.
        /// </summary>
        private static readonly Color _innerBorder = Color.FromArgb(200, 250, 250, 250);

        /// <summary>
        /// Same RGB as _captionActive, so the form body and the active caption share one colour
        /// unless a subclass overrides Back.
        /// </summary>
        private static readonly Color _back = Color.FromArgb(188, 221, 247);

        /// <summary>
        /// 默认的Windows按键色
        /// </summary>
        private static readonly Color _controlBoxActive = Color.FromArgb(137, 198, 253);

        /// <summary>
        /// Same RGB as _controlBoxActive, so the buttons look alike whether or not the form is
        /// active unless a subclass overrides ControlBoxDeactive.
        /// </summary>
        private static readonly Color _controlBoxDeactive = Color.FromArgb(137, 198, 253);

        private static readonly Color _controlBoxHover = Color.FromArgb(108, 188, 253);

        private static readonly Color _controlBoxPressed = Color.FromArgb(69, 170, 252);

        /// <summary>
        /// 默认红色Close按键色
        /// </summary>

        private static readonly Color _closeBoxActive = Color.FromArgb(240, 93, 63);

        /// <summary>
        /// Same RGB as _closeBoxActive, so only hover and pressed change the close button's colour
        /// unless overridden.
        /// </summary>
        private static readonly Color _closeBoxDeactive = Color.FromArgb(240, 93, 63);

        private static readonly Color _closeBoxHover = Color.FromArgb(233, 44, 10);

        private static readonly Color _closeBoxPressed = Color.FromArgb(197, 29, 12);

        /// <summary>
        /// Alpha 128, about half opacity, so this white edge lets the button colour beneath it show
        /// through.
        /// </summary>
        private static readonly Color _controlBoxInnerBorder = Color.FromArgb(128, 250, 250, 250);

        /// <summary>
        /// Exposed through the static ControlBackColor rather than a virtual property, so
        /// subclasses cannot change it by overriding.
        /// </summary>
        private static readonly Color _controlBackColor = Color.FromArgb(230, 238, 249);

        #region 颜色操作
        /// <summary>
        /// 获取控件基础背景色
        /// </summary>
        public static Color ControlBackColor
        {
            get
            {
                return _controlBackColor;
            }
        }

        /// <summary>
        /// 获取活动状态下标题栏颜色
        /// </summary>
        public virtual Color CaptionActive
        {
            // Returns the shared static value; overriding this getter is how a form gets a
            // different caption colour.
            get
            {
                return _captionActive;
            }
        }


        /// <summary>
        /// 获取非活动状态下标题栏颜色
        /// </summary>
        public virtual Color CaptionDeactive
        {
            get
            {
                return _captionDeactive;
            }
        }

        /// <summary>
        /// 获取设置标题栏文字颜色
        /// </summary>
        public virtual Color CaptionText
        {
            get
            {
                return _captionText;
            }
        }

        /// <summary>
        /// 获取设置边框颜色
        /// </summary>
        public virtual Color Border
        {
            get
            {
                return _border;
            }
        }

        /// <summary>
        /// 获取设置内边框颜色
        /// </summary>
        public virtual Color InnerBorder
        {
            get
            {
                return _innerBorder;
            }
        }

        /// <summary>
        /// 获取设置窗体的背景颜色
        /// </summary>
        public virtual Color Back
        {
            get
            {
                return _back;
            }
        }

        /// <summary>
        /// 获取设置窗体活动状态的一般ControlBox颜色
        /// </summary>
        public virtual Color ControlBoxActive
        {
            // Control-box colours are split into one getter per state (active, inactive, hover,
            // pressed); a caller picks the getter itself, since no method maps a state to a
            // colour.
            get
            {
                return _controlBoxActive;
            }

        }

        /// <summary>
        /// 获取设置窗体非活动状态的ControlBox颜色
        /// </summary>
        public virtual Color ControlBoxDeactive
        {
            get
            {
                return _controlBoxDeactive;
            }
        }

        /// <summary>
        /// 获取设置手形移动鼠标状态下的ControlBox颜色
        /// </summary>
        public virtual Color ControlBoxHover
        {
            get
            {
                return _controlBoxHover;
            }
        }

        /// <summary>
        /// 获取设置鼠标处于点击动作下的ControlBox颜色
        /// </summary>
        public virtual Color ControlBoxPressed
        {
            get
            {
                return _controlBoxPressed;
            }
        }

        /// <summary>
        /// 获取设置关闭窗口的按键活动颜色
        /// </summary>
        public virtual Color CloseBoxActive
        {
            get
            {
                return _closeBoxActive;
            }
        }

        /// <summary>
        /// 获取设置关闭窗口的按键非活动颜色
        /// </summary>
        public virtual Color CloseBoxDeactive
        {
            get
            {
                return _closeBoxDeactive;
            }
        }

        /// <summary>
        /// 获取设置关闭窗口的按键处于手移动状态的颜色
        /// </summary>
        public virtual Color CloseBoxHover
        {
            get
            {
                return _closeBoxHover;
            }
        }

        /// <summary>
        /// 获取设置关闭窗口的按键处于点击状态的颜色
        /// </summary>
        public virtual Color CloseBoxPressed
        {
            get
            {
                return _closeBoxPressed;
            }
        }

        /// <summary>
        /// 获取设置ControlBox的按键的内边框颜色
        /// </summary>
        public virtual Color ControlBoxInnerBorder
        {
            get
            {
                return _controlBoxInnerBorder;
            }
        }

        #endregion

    }
}
