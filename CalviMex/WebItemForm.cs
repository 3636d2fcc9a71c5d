using System.Drawing;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    /// The address box's drop-down list: ten WebAddressItem rows, stacked top to bottom in
    /// WebAddressItem.ItemList order. Hidden rows take no room, so the 40 px rows that
    /// WebAddressBox fills and shows stay together under the box.
    /// </summary>
    public partial class WebItemForm : Form
    {
        public WebItemForm(WebAddressBox webaddrBox)
        {
            InitializeComponent();
            WebAddressItem[] items = new WebAddressItem[10];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new WebAddressItem(webaddrBox);
                items[i].BackColor = Color.White;
                items[i].Dock = DockStyle.Top;
                // Rows are 40 px high, as WebAddressBox sizes the list by. A row scales itself
                // to the system font in its InitializeComponent; that is undone here.
                items[i].Scale(new SizeF(1F, 40F / items[i].Height));
                // Focus moves through the rows in ItemList order.
                items[i].TabIndex = i;
                items[i].Visible = false;
            }
            // Docked controls stack from the last added, so the rows are added from the last
            // one back and row 0 ends up at the top.
            for (int i = items.Length - 1; i >= 0; i--)
            {
                this.Controls.Add(items[i]);
            }
        }
    }
}
