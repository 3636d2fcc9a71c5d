/*
 * Text box that draws its own border straight onto the window device context after the base window
 * procedure has painted, using HotBorderColor while focused and BorderColor otherwise. When
 * disabled it also repaints the interior and the text with its own colors. The focus handlers swap
 * the border color and invalidate, and WndProc draws the new color on the following paint. Up,
 * Down and Enter become Tab-key navigation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DorsaVia
{
    public class GTextBox : System.Windows.Forms.TextBox
    {
        private Color _BorderColor = Color.DarkGray;
        private Color _HotBorderColor = Color.FromArgb(77, 166, 255);
        /// <summary>
        /// Keeps the unfocused border color, because gaining focus overwrites _BorderColor with the
        /// hot color and losing focus copies this value back.
        /// </summary>
        private Color temBorderColor = Color.DarkGray;
        private Color _DisableColor = Color.FromArgb(245, 250, 255);
        private Color _DisableTextColor = Color.DarkGray;

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern Int32 ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public GTextBox()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        ///  获得或设置控件的边框颜色
        /// </summary>
        [Category("外观")]
        [DefaultValue(typeof(Color), "#a9a9a9")]
        [Description("获得或设置控件的边框颜色")]
        public Color BorderColor
        {
            get { return this._BorderColor; }
            set
            {
                // Writing both fields keeps the restore value in step; while the box is focused,
                // the getter returns the hot color because the focus handler overwrote
                // _BorderColor.
                this._BorderColor = value;
                temBorderColor = _BorderColor;
            }
        }

        /// <summary>
        ///  获得或设置控件获得焦点时的边框颜色
        /// </summary>       
        [Category("外观")]
        [DefaultValue(typeof(Color), "#4DA6FF")]
        [Description("获得或设置获得焦点时控件的边框颜色")]
        public Color HotBorderColor
        {
            get { return this._HotBorderColor; }
            set { this._HotBorderColor = value; }
        }

        /// <summary>
        ///  获得或设置控件屏蔽后字体颜色
        /// </summary>        
        [Category("外观")]
        [DefaultValue(typeof(Color), "#4DA6FF")]
        [Description("获得或设置控件屏蔽后字体颜色")]
        public Color DisableTextColor
        {
            get { return this._DisableTextColor; }
            set { this._DisableTextColor = value; }
        }


        protected override void WndProc(ref Message m)
        {
            // The base handles the message first, so the border and disabled content below are
            // drawn over the default rendering.
            base.WndProc(ref m);
            if (m.Msg == 0x000F || m.Msg == 0x0133)
            {
                // The window DC covers the whole window, frame included, so drawing from 0,0
                // reaches the border area; a zero handle means no DC was obtained and nothing is
                // drawn.
                IntPtr hDC = GetWindowDC(m.HWnd);
                if (hDC.ToInt32() == 0)
                {
                    return;
                }
                // Only FixedSingle, which the constructor sets, gets the custom border; with other
                // styles the DC is still released below.
                if (BorderStyle == BorderStyle.FixedSingle)
                {
                    Graphics g = Graphics.FromHdc(hDC);
                    Pen pen = new Pen(_BorderColor);
                    Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                    if (this.Enabled == false)
                    {
                        SolidBrush textBrush = new SolidBrush(_DisableTextColor);

                        SolidBrush back = new SolidBrush(_DisableColor);
                        // Fills inside the one-pixel frame so the border drawn next stays visible.
                        g.FillRectangle(back, 1, 1, Width - 2, Height - 2);
                        back.Dispose();

                        ControlPaint.DrawBorder(g, rect, _BorderColor, ButtonBorderStyle.Solid);

                        Size nTexSize = g.MeasureString(Text, Font).ToSize();
                        // Text is left-aligned at x = 1 and centred vertically: for Height 21 and
                        // a measured text height of 15, y is (21 - 15) / 2 = 3.
                        g.DrawString(Text, Font, textBrush, 1, (this.Height - nTexSize.Height) / 2);
                        textBrush.Dispose();
                    }
                    else
                    {
                        ControlPaint.DrawBorder(g, rect, _BorderColor, ButtonBorderStyle.Solid);
                    }

                    pen.Dispose();
                    g.Dispose();
                }
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);
            }
        }


        /////当文本框获得焦点时
        protected override void OnGotFocus(System.EventArgs e)
        {
            _BorderColor = _HotBorderColor;
            this.Invalidate();
            base.OnGotFocus(e);
        }

        ////当文本框失去焦点时
        protected override void OnLostFocus(EventArgs e)
        {
            _BorderColor = temBorderColor;
            this.Invalidate();
            base.OnLostFocus(e);
        }

        //当按上下箭头和Enter键时触发切换焦点光标到相应的文本框
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the bare keys match; Shift+Enter or Ctrl+Down carry modifier bits, fail these
            // comparisons and go to the base handler.
            if (keyData == Keys.Down || keyData == Keys.Up || keyData == Keys.Return)
            {
                if (keyData == Keys.Return)
                {
                    // Returning true marks the key as handled, so Enter and Down only move focus
                    // forward and never reach the text box itself.
                    SendKeys.Send("{Tab}");
                    return true;
                }
                else if (keyData == Keys.Down)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
                else
                {
                    // The plus sign is SendKeys notation for Shift, so Up moves focus to the
                    // previous control.
                    SendKeys.Send("+{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);            
        }    
    }
}
