/*
 * Tree node that keeps extra string fields and a collection flag next to a Title. It shows that
 * title as its Text, cut short with an ellipsis when it is too wide for the tree. Setting Title
 * calls RefreshText, which does nothing until the node belongs to a TreeView.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DorsaVia {
    public class GTreeNode : TreeNode {
        private bool _isCollection;
        private string _urladdress = "";
        private string _id = "";
        private string _folderName = "";
        private string _title = "";

        public GTreeNode() {
        }
        public GTreeNode(string text)
            : base(text) {
            _title = text;
        }

        public string UrlAddress {
            get { return _urladdress; }
            set { _urladdress = value; }
        }

        public string ID {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsCollection {
            get { return _isCollection; }
            set { _isCollection = value; }
        }

        public string FolderName {
            get { return _folderName; }
            set { _folderName = value; }
        }

        public string Title {
            get { return _title; }
            set { _title = value; RefreshText(); }
        }

        public void RefreshText() {
            if (this.TreeView == null) return;
            Graphics graphics = this.TreeView.CreateGraphics();
            Size s = graphics.MeasureString(this._title, TreeView.Font).ToSize();
            // The space available is the tree width minus 30, minus 25 more per level; for
            // example, a 200-pixel tree at level 2 leaves 120 pixels.
            if (s.Width > this.TreeView.Width - (30 + 25 * this.Level)) {
                string prefix = "", fitted = "";
                // Grows the prefix one character at a time and keeps the longest one that stays
                // narrower than the limit. At the first prefix that does not fit, it shows the
                // kept one with "..." appended.
                foreach (char c in this._title) {
                    prefix += c;
                    Size m = graphics.MeasureString(prefix, this.TreeView.Font).ToSize();
                    if (m.Width < this.TreeView.Width - (30 + 25 * this.Level))
                        fitted = prefix;
                    else {
                        this.Text = fitted + "...";
                        return;
                    }
                }
            }
            else {
                this.Text = _title;
            }
        }
    }
}
