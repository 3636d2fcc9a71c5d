/*
 * Implements an address bar control: a white panel holding a site icon, a borderless text box and
 * a drop-down button, plus a popup WebItemForm that lists sites read from SysData.Site. Typing
 * filters sites whose address contains the trimmed text, while the button loads the most visited
 * sites and moves focus into the list. Both paths fill the shared static WebAddressItem.ItemList
 * slots and size the popup at 40 pixels per row plus 3, using a fixed 400 once ten rows come back.
 * The IsShow and LoadEvent flags record whether the popup is shown and whether its Deactivate
 * handler is attached, and CloseFormDropDown resets both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    /// WebAddressBox 地址栏控件
    /// 包含三个主要对象 1、地址栏图标
    /// 2、地址文本框
    /// 3、弹出导航菜单
    /// </summary>
    public class WebAddressBox : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化地址列表
        /// </summary>
        DorsaVia.GPanel pnlMain = new DorsaVia.GPanel();
        public PictureBox pboxIcon = new PictureBox();
        public TextBox txtAddress = new TextBox();
        DorsaVia.DropDownButton btnDropDown = new DorsaVia.DropDownButton();
        /// <summary>
        /// Built in the constructor with this control as its argument; Layout resizes it and the
        /// key and button handlers place it just below pnlMain in screen coordinates.
        /// </summary>
        private WebItemForm frmDropDown;

        /// <summary>
        /// The handler deletes the entry from History and SiteTable and then reloads the list.
        /// </summary>
        public dgCloseItem CloseWebItem;

        /// <summary>
        /// closeItem matches this signature and is the default target of CloseWebItem.
        /// </summary>
        public delegate void dgCloseItem(string caption, string address);

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WebAddressBox()
        {
            //初始化控件
            InitializeComponent();

            //布局控件事件
            this.Layout += new LayoutEventHandler(WebAddressList_Layout);
            pnlMain.BackColor = Color.White;
            //布局图像控件
            pboxIcon.Size = new Size(16, 16);
            pboxIcon.Image = Properties.Resources.file.ToBitmap();

            //布局文本控件
            txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtAddress.Font = new Font("Courier New", 11, FontStyle.Bold, GraphicsUnit.Point, 134);
            // The handler runs once the key has been handled, so a typed character is already in
            // the box when the list is filtered.
            txtAddress.KeyDown += delegate(object sender, KeyEventArgs e) { BeginInvoke(new KeyEventHandler(txtAddress_KeyDown), sender, e); };
            // Selects all text only when nothing is selected, so an existing selection made by
            // dragging is kept.
            txtAddress.MouseClick += new MouseEventHandler(txtAddress_MouseClick);

            //布局按钮控件
            btnDropDown.Click += new EventHandler(btnDropDown_Click);

            //初始化弹出菜单
            frmDropDown = new WebItemForm(this);

            // 显式双缓冲减少闪烁  
            SetStyle(ControlStyles.DoubleBuffer, true);
            // 尺寸改变时重绘  
            SetStyle(ControlStyles.ResizeRedraw, true);

            pnlMain.Controls.AddRange(new Control[] { pboxIcon, btnDropDown, txtAddress });
            this.Controls.Add(pnlMain);
            //关闭项委托
            CloseWebItem = new dgCloseItem(closeItem);
        }

        void txtAddress_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtAddress.SelectionLength == 0)
                txtAddress.Select(0, txtAddress.Text.Length);
        }

        void frmDropDown_Deactivate(object sender, EventArgs e)
        {
            CloseFormDropDown();
        }

        void WebAddressList_Layout(object sender, LayoutEventArgs e)
        {
            // Height is forced to 29 on every layout, so the control cannot be made taller from
            // outside.
            this.Height = 29;
            pnlMain.Size = new Size(this.Width, this.Height - 2);
            btnDropDown.Location = new Point(this.Width - btnDropDown.Width - 4, (this.Height - btnDropDown.Height) / 2 - 1);
            pboxIcon.Location = new Point(2, 4);
            txtAddress.Location = new Point(pboxIcon.Width + 4, 6);
            // The text box fills the space between icon and button, e.g. Width 500 with a 16-pixel
            // icon and a 20-pixel button gives 500 - 16 - 20 - 20 = 444.
            txtAddress.Width = this.Width - pboxIcon.Width - btnDropDown.Width - 20;
            // The popup is 60 pixels wider than the bar; its height is overwritten whenever rows
            // are loaded.
            frmDropDown.Size = new Size(this.Width + 60, 400);
        }

        /// <summary>
        /// 获取地址栏文本
        /// </summary>
        public string GetUrl
        {
            get { return txtAddress.Text; }
        }

        /// <summary>
        /// 设置地址栏文本
        /// </summary>
        public string SetUrl
        {
            set
            {
                // Setting the text raises no KeyDown, so it does not filter or open the popup.
                txtAddress.Text = value;
            }
        }

        void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            //判断输入下拉菜单联动
            if (e.KeyCode == Keys.Enter) //回车键
            {
                // When SysShare.exeList is empty, Enter does nothing and the popup stays as it is.
                if (SysShare.exeList.Count == 0)
                {
                    return;
                }
                SysShare.NavigateToUrl(txtAddress.Text);
                CloseFormDropDown();
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                if (!IsShow)
                    return;

                // If no slot is visible the index stays 0, so slot 0 gets focus anyway.
                int firstVisible = 0;
                for (int i = 0; i < WebAddressItem.ItemList.Count; i++)
                {
                    if (WebAddressItem.ItemList[i].Visible)
                    {
                        firstVisible = i;
                        break;
                    }
                }

                WebAddressItem.ItemList[firstVisible].Focus();
                WebAddressItem.ItemList[firstVisible].IsActive = true;
                // Once focus is inside the list, the popup losing activation is what closes it.
                FormDeactivateEvent(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                if (!IsShow)
                    return;

                // Keeps overwriting the index, ending with the highest visible slot.
                int lastVisible = 0;
                for (int i = 0; i < WebAddressItem.ItemList.Count; i++)
                {
                    if (WebAddressItem.ItemList[i].Visible)
                        lastVisible = i;

                }

                WebAddressItem.ItemList[lastVisible].Focus();
                WebAddressItem.ItemList[lastVisible].IsActive = true;
                FormDeactivateEvent(true);

                return;
            }
            if (!string.IsNullOrEmpty(txtAddress.Text.Trim()))
            {
                string address = txtAddress.Text.Trim();
                // Asks for at most 10 rows ordered by AccessCount; doubling single quotes keeps
                // the text inside the LIKE literal, e.g. o'k becomes '%o''k%'.
                System.Data.DataTable tb = SysData.Site.GetRows(10, "Address Like '%" + address.Replace("'", "''") + "%'", "AccessCount DESC");
                // Rows fill slots from the end backward: with 10 slots and 3 rows, rows 0, 1, 2 go
                // to slots 9, 8, 7 and slots 6 down to 0 are cleared and hidden.
                int z = WebAddressItem.ItemList.Count;
                for (int i = 0; i < WebAddressItem.ItemList.Count; i++)
                {
                    if (i < tb.Rows.Count)
                    {
                        WebAddressItem.ItemList[z - 1].Caption = tb.Rows[i]["Caption"].ToString();
                        WebAddressItem.ItemList[z - 1].Address = tb.Rows[i]["Address"].ToString();
                        WebAddressItem.ItemList[z - 1].Image = WebSiteLogo.GetWebSiteImage(tb.Rows[i]["Address"].ToString());
                        WebAddressItem.ItemList[z - 1].Visible = true;
                    }
                    else
                    {
                        WebAddressItem.ItemList[z - 1].Caption = "";
                        WebAddressItem.ItemList[z - 1].Address = "";
                        WebAddressItem.ItemList[z - 1].Image = null;
                        WebAddressItem.ItemList[z - 1].Visible = false;
                    }
                    z--;
                }
                if (tb.Rows.Count > 0)
                {
                    if (tb.Rows.Count >= 10)
                    {
                        frmDropDown.Height = 400;
                    }
                    else
                    {
                        // E.g. 4 matches give 40 * 4 + 3 = 163 pixels.
                        frmDropDown.Height = (40 * tb.Rows.Count) + 3;
                    }
                    Rectangle rect = this.RectangleToScreen(ClientRectangle);
                    frmDropDown.Location = new Point(rect.X, rect.Y + pnlMain.Height);
                    // While typing, the handler is detached so the popup is not hidden when the
                    // text box keeps activation.
                    FormDeactivateEvent(false);
                    if (!IsShow)
                    {
                        frmDropDown.Show(this);
                        IsShow = true;
                    }
                    // Focus goes back to the text box so typing can continue after the popup is
                    // shown.
                    txtAddress.Focus();
                    return;
                }
                // A non-empty text with no matching site hides the popup.
                CloseFormDropDown();
            }
            else
            {
                CloseFormDropDown();
            }

        }

        void closeItem(string caption, string address)
        {
            // The list is then refilled from the most visited sites, not from the current text
            // filter.
            SysData.History.DeleteItem(caption, address);
            SysData.Site.DeleteItem(caption, address);
            int count = LoadAddressItem();
            // With nothing left to show, the popup's height and visibility are left unchanged.
            if (count == 0)
                return;
            if (count >= 10)
            {
                frmDropDown.Height = 400;
            }
            else
            {
                frmDropDown.Height = (40 * count) + 3;
            }

        }

        void btnDropDown_Click(object sender, EventArgs e)
        {
            // Toggles on the form's Visible state rather than on IsShow.
            if (!frmDropDown.Visible)
            {
                int count = LoadAddressItem();
                if (count == 0)
                    return;
                if (count >= 10)
                {
                    frmDropDown.Height = 400;
                }
                else
                {
                    frmDropDown.Height = (40 * count) + 3;
                }
                Rectangle rect = this.RectangleToScreen(ClientRectangle);
                frmDropDown.Location = new Point(rect.X, rect.Y + pnlMain.Height);
                frmDropDown.Show(this);
                IsShow = true;
                frmDropDown.BringToFront();
                FormDeactivateEvent(true);
                // Item 0 is the most visited entry. count > 0 guarantees that it is visible.
                WebAddressItem.ItemList[0].IsActive = true;
                WebAddressItem.ItemList[0].Focus();
            }
            else
            {
                CloseFormDropDown(); //关闭下拉菜单                
            }
        }


        /// <summary>
        /// 关闭下拉菜单
        /// </summary>
        public void CloseFormDropDown()
        {
            frmDropDown.Hide();
            FormDeactivateEvent(false);
            IsShow = false;
        }

        /// <summary>
        /// Set when the popup is shown and cleared only by CloseFormDropDown; the key handlers
        /// check it before moving focus into the list.
        /// </summary>
        private bool IsShow = false;
        /// <summary>
        /// True while frmDropDown_Deactivate is attached to frmDropDown.Deactivate.
        /// </summary>
        private bool LoadEvent = false;
        /// <summary>
        /// 加载访问地址
        /// </summary>
        public int LoadAddressItem()
        {
            // The "s" format gives 1900-01-01T00:00:00, so the filter keeps rows whose AccessTime
            // is on or after that date, ordered by AccessCount, at most 10.
            System.Data.DataTable tb = SysData.Site.GetRows(10, "AccessTime>='" + DateTime.Parse("1900-1-1").ToString("s") + "'", "AccessCount DESC");
            int count = 0;
            // Writes slots 0 to 9 directly: rows fill slots in order and the remaining slots are
            // cleared and hidden, e.g. 3 rows fill slots 0 to 2 and return 3.
            for (int i = 0; i < 10; i++)
            {
                if (i > tb.Rows.Count - 1)
                {
                    WebAddressItem.ItemList[i].Caption = "";
                    WebAddressItem.ItemList[i].Address = "";
                    WebAddressItem.ItemList[i].Image = null;
                    WebAddressItem.ItemList[i].Visible = false;
                }
                else
                {
                    WebAddressItem.ItemList[i].Caption = tb.Rows[i]["Caption"].ToString();
                    WebAddressItem.ItemList[i].Address = tb.Rows[i]["Address"].ToString();
                    WebAddressItem.ItemList[i].Image = WebSiteLogo.GetWebSiteImage(tb.Rows[i]["Address"].ToString());
                    WebAddressItem.ItemList[i].Visible = true;
                    count++; 
                }
            }
            tb.Dispose();
            return count;
        }

        public void FormDeactivateEvent(bool attach)
        {
            if (attach)
            {
                if (!LoadEvent)
                {

                    // The flag keeps the handler from being added twice, so a single removal fully
                    // detaches it.
                    frmDropDown.Deactivate += new EventHandler(frmDropDown_Deactivate);
                    LoadEvent = true;
                }
            }
            else
            {
                if (LoadEvent)
                {

                    // Removing a new delegate instance works because delegates compare equal by
                    // target and method.
                    frmDropDown.Deactivate -= new EventHandler(frmDropDown_Deactivate);
                    LoadEvent = false;
                }
            }
        }
    }
}
