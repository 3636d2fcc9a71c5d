/*
 * A single row in a web-address dropdown showing an icon, a caption and an address. The row
 * highlights on mouse hover or arrow keys, and it navigates on click or Enter. Every instance
 * registers in the static ItemList, and the IsActive setter walks that list so highlights on other
 * rows are cleared. Two background bitmaps, a plain one and a highlighted rounded box, are rebuilt
 * for the current size on Load and on each state change. The delete button shows only while a row
 * is highlighted. Clicks, Enter and delete are passed on to the WebAddressBox given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DorsaVia;

namespace CalviMex
{
    public class WebAddressItem : UserControl
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labCaption = new System.Windows.Forms.Label();
            this.labAddress = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.delButton1 = new DorsaVia.DelButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // labCaption
            // 
            this.labCaption.AutoSize = true;
            this.labCaption.BackColor = System.Drawing.Color.Transparent;
            this.labCaption.Location = new System.Drawing.Point(26, 5);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(41, 12);
            this.labCaption.TabIndex = 1;
            this.labCaption.Text = "label1";
            this.labCaption.Click += new System.EventHandler(this.All_Click);
            this.labCaption.MouseLeave += new System.EventHandler(this.WebAddressItem_MouseLeave);
            this.labCaption.MouseHover += new System.EventHandler(this.WebAddressItem_MouseHover);
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.BackColor = System.Drawing.Color.Transparent;
            this.labAddress.Location = new System.Drawing.Point(26, 23);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(41, 12);
            this.labAddress.TabIndex = 2;
            this.labAddress.Text = "label2";
            this.labAddress.Click += new System.EventHandler(this.All_Click);
            this.labAddress.MouseLeave += new System.EventHandler(this.WebAddressItem_MouseLeave);
            this.labAddress.MouseHover += new System.EventHandler(this.WebAddressItem_MouseHover);
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = System.Drawing.Color.Transparent;
            this.pbIcon.Location = new System.Drawing.Point(4, 3);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(16, 16);
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            this.pbIcon.Click += new System.EventHandler(this.All_Click);
            this.pbIcon.MouseLeave += new System.EventHandler(this.WebAddressItem_MouseLeave);
            this.pbIcon.MouseHover += new System.EventHandler(this.WebAddressItem_MouseHover);
            // 
            // delButton1
            // 
            this.delButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delButton1.BackColor = System.Drawing.Color.Transparent;
            this.delButton1.BaseColor = System.Drawing.Color.FromArgb(226, 56, 56);
            this.delButton1.ForeColor = System.Drawing.Color.FromArgb(66, 137, 185);
            this.delButton1.Location = new System.Drawing.Point(347, 14);
            this.delButton1.Name = "delButton1";
            this.delButton1.Size = new System.Drawing.Size(12, 12);
            this.delButton1.TabIndex = 5;
            this.delButton1.Text = "delButton1";
            this.delButton1.UseVisualStyleBackColor = false;
            this.delButton1.Visible = false;
            this.delButton1.Click += new System.EventHandler(this.delButton1_Click);
            // 
            // WebAddressItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.delButton1);
            this.Controls.Add(this.labAddress);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.pbIcon);
            this.Name = "WebAddressItem";
            this.Size = new System.Drawing.Size(373, 40);
            this.Load += new System.EventHandler(this.WebAddressItem_Load);
            this.Click += new System.EventHandler(this.All_Click);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WebAddressItem_KeyUp);
            this.MouseLeave += new System.EventHandler(this.WebAddressItem_MouseLeave);
            this.MouseHover += new System.EventHandler(this.WebAddressItem_MouseHover);
            this.Resize += new System.EventHandler(this.WebAddressItem_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Label labCaption;
        private System.Windows.Forms.Label labAddress;
        private DorsaVia.DelButton delButton1;

        public string Caption
        {
            get { return _Caption; }
            set
            {
                // The field keeps the full text while the label may show a shortened form, so the
                // getter always returns exactly what was set.
                _Caption = value;
                RefreshLab(labCaption, _Caption);
            }
        }

        public string Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                RefreshLab(labAddress, _Address);
            }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
                // Activating this entry first clears every entry still drawn active, and every
                // other entry's active state. That way at most one highlight shows, whether it came
                // from the mouse or the keyboard, and a hover can highlight the others again.
                if (_IsActive)
                {
                    foreach (WebAddressItem item in ItemList)
                    {
                        if (item.IsDrawActive)
                        {
                            item.DrawDeactive();
                        }
                        if (item != this)
                        {
                            item._IsActive = false;
                        }
                    }
                    DrawActive();
                }
                else
                {
                    DrawDeactive();
                }
            }
        }

        public Image Image
        {
            set { pbIcon.Image = value; }
        }

        public WebAddressItem()
        {
            InitializeComponent();
            // ItemList is static and shared by every instance, so activation reaches rows across
            // all dropdowns until they are disposed.
            ItemList.Add(this);
            // This is the row's index at the moment it was added; it is not adjusted when other
            // rows later leave the list.
            _currentid = ItemList.Count - 1;
            // A disposed entry leaves the list, so no later activation or filling reaches it.
            this.Disposed += delegate { ItemList.Remove(this); };
        }

        public WebAddressItem(WebAddressBox webaddrBox)
            : this()
        {
            _WebaddrBox = webaddrBox;
        }

        private void RefreshLab(Label _label, string _str)
        {
            // The measuring uses the control's current Width, so Resize calls this again for both
            // labels.
            Graphics ig = CreateGraphics();

            Size size = ig.MeasureString(_str, _label.Font).ToSize();

            // With the designer width of 373, shortening starts only when the text is wider than
            // 273 pixels.
            if (size.Width > Width - 100)
            {
                string prefix = "";
                string fittingPrefix = "";
                foreach (char c in _str)
                {
                    prefix += c;
                    Size tmsize = ig.MeasureString(prefix, _label.Font).ToSize();
                    // The prefix grows one character at a time while it stays under 303 pixels;
                    // the first character that reaches 303 ends the loop, and the label shows the
                    // longest narrower prefix plus "...".
                    if (tmsize.Width < this.Width - 70)
                    {
                        fittingPrefix = prefix;
                    }
                    else
                    {
                        _label.Text = fittingPrefix + "...";
                        return;
                    }
                }
                // Between Width - 100 and Width - 70 the whole text still fits.
                _label.Text = _str;
            }
            else
            {
                _label.Text = _str;
            }

        }

        private void DrawDefaultImage()
        {
            if (_DefaultImage != null)
            {
                _DefaultImage.Dispose();
            }

            // The bitmap is sized to the current Width and Height, with only a light grey line
            // along the bottom pixel row.
            _DefaultImage = new Bitmap(Width, Height);
            Graphics dg = Graphics.FromImage(_DefaultImage);
            Pen dpen = new Pen(Color.FromArgb(238, 238, 238));
            dg.DrawLine(dpen, 0, Height - 1, Width, Height - 1);
        }

        private void DrawHitImage()
        {
            if (_HitImage != null)
            {
                _HitImage.Dispose();
            }

            _HitImage = new Bitmap(Width, Height);
            Graphics hg = Graphics.FromImage(_HitImage);
            Pen hpen = new Pen(Color.FromArgb(238, 238, 238));
            hg.DrawLine(hpen, 0, Height - 1, Width, Height - 1);


            // For a 373 by 40 row, the outline is (2,2,369,35) and the fill (3,3,367,33), so the
            // gradient fills the area just inside the one-pixel border.
            Rectangle rec1 = new Rectangle(2, 2, Width - 4, Height - 5);
            Pen prec1 = new Pen(Color.FromArgb(141, 178, 227));

            Rectangle rec2 = new Rectangle(3, 3, Width - 6, Height - 7);
            LinearGradientBrush lgb = new LinearGradientBrush(rec2, Color.FromArgb(244, 249, 255),
                                                          Color.FromArgb(228, 240, 255), LinearGradientMode.Vertical);

            using (GraphicsPath gpath = CreateRoundedRectanglePath(rec1, 4))
            {
                hg.DrawPath(prec1, gpath);
            }

            using (GraphicsPath gpath = CreateRoundedRectanglePath(rec2, 4))
            {
                hg.FillPath(lgb, gpath);
            }
        }

        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            // Each corner arc sits in a square cornerRadius * 2 wide, for example 8 by 8 for
            // radius 4, and the straight lines join the ends of neighbouring arcs.
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);//弧线：左上角
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);//上横线
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);//弧线：右上脚
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);//右横线
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);//弧线：右下脚
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);//下横线
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);//弧线：左下脚
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        private void DrawActive()
        {
            DrawHitImage();
            BackgroundImage = _HitImage;
            delButton1.Visible = true;
            // IsDrawActive records what is actually painted, separately from _IsActive, so the
            // IsActive setter can find and undo a stale highlight.
            IsDrawActive = true;
        }

        private void DrawDeactive()
        {
            DrawDefaultImage();
            BackgroundImage = _DefaultImage;
            delButton1.Visible = false;
            IsDrawActive = false;
        }

        private void WebAddressItem_Load(object sender, System.EventArgs e)
        {
            // Both images are built once the control has its real size, and the row starts in the
            // plain state.
            DrawDefaultImage();
            DrawHitImage();
            BackgroundImage = _DefaultImage;
        }

        private WebAddressBox _WebaddrBox;
        private void All_Click(object sender, System.EventArgs e)
        {
            // The parameterless constructor leaves no box, and in that case a click does nothing.
            if (_WebaddrBox != null)
            {
                _WebaddrBox.txtAddress.Text = Address;
                _WebaddrBox.CloseFormDropDown();
                // The address is copied into the text field and the dropdown closed before the
                // GoUrl message is sent.
                SysShare.CurrentExe.SendMsg(Address, MsgType.GoUrl);
            }
        }

        /// <summary>
        /// This field is static, so an arrow key pressed on any row holds off hover highlighting on
        /// every row.
        /// </summary>
        private static DateTime _KeyPassTime = DateTime.Now;
        private void WebAddressItem_MouseHover(object sender, System.EventArgs e)
        {
            if (IsActive)
            {
                return;
            }
            TimeSpan ts = DateTime.Now - _KeyPassTime;
            // True when under two seconds have passed. For example, 1.8 s gives Seconds 1 and
            // skips the hover, while 65 s gives Seconds 5 and Minutes 1, so the hover goes ahead.
            if (ts.Seconds < 2 && ts.Minutes <= 0 && ts.Hours <= 0)
            {
                return;
            }

            IsActive = true;
            // Focus lets this row receive the following KeyUp events.
            Focus();
        }

        private void WebAddressItem_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves from the row onto one of its child
            // controls. The row stays highlighted unless the pointer is outside the delete button,
            // icon and both labels.
            Rectangle srect = delButton1.RectangleToScreen(delButton1.ClientRectangle);
            if (srect.Contains(Cursor.Position))
            {
                return;
            }

            srect = pbIcon.RectangleToScreen(pbIcon.ClientRectangle);
            if (srect.Contains(Cursor.Position))
            {
                return;
            }
            srect = labCaption.RectangleToScreen(labCaption.ClientRectangle);
            if (srect.Contains(Cursor.Position))
            {
                return;
            }
            srect = labAddress.RectangleToScreen(labAddress.ClientRectangle);
            if (srect.Contains(Cursor.Position))
            {
                return;
            }
            IsActive = false;
        }

        private void WebAddressItem_Resize(object sender, System.EventArgs e)
        {
            // Only the labels are refitted here; the background bitmaps keep their old size until
            // the next DrawActive or DrawDeactive.
            RefreshLab(labAddress, _Address);
            RefreshLab(labCaption, _Caption);
        }

        private void WebAddressItem_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // The row receiving the arrow key's release becomes the highlighted one and
                // previews its address in the box. It also stamps the time, so a mouse resting
                // over another row does not take the highlight back for two seconds.
                IsActive = true;
                _KeyPassTime = DateTime.Now;
                _WebaddrBox.txtAddress.Text = Address;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter takes the same path as a click, including navigation.
                All_Click(null, EventArgs.Empty);
            }
        }

        private void delButton1_Click(object sender, EventArgs e)
        {
            // The box receives both the full caption and the full address, not the shortened label
            // texts.
            _WebaddrBox.CloseWebItem(Caption, Address);
        }

        private string _Caption;
        private string _Address;
        private bool _IsActive;
        private Bitmap _DefaultImage;
        private Bitmap _HitImage;


        private int _currentid;
        public bool IsDrawActive;
        /// <summary>
        /// Rows leave this list only through the Disposed handler attached in the constructor.
        /// </summary>
        public static List<WebAddressItem> ItemList = new List<WebAddressItem>();
    }

}
