/*
 * An options dialog that edits the shared SysSetHelper.Instance settings on two pages, general and
 * download, chosen from a one-column grid on the left. On Load the grid gets the two page names
 * and every control is copied from the settings. Selecting a grid row swaps which panel is
 * visible. Apply writes the controls back, OK runs Apply and then Cancel, and Cancel only closes.
 */
namespace CalviMex
{
    using DorsaVia;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormOptions : GForm
    {
        private CheckBox cbAutoDownload;
        private CheckBox cbRunCheckBrowser;
        private ComboBox cbbDownloadProgram;
        private IContainer components;
        /// <summary>
        /// Backs the page grid; row 0 is "常规" (general) and row 1 is "下载" (download).
        /// </summary>
        private DataTable _Table = new DataTable();
        /// <summary>
        /// The page row to select when the form loads; it defaults to 0.
        /// </summary>
        private int _RowIndex;
        private GButton btnApplication;
        private GButton btnExit;
        private GButton btnFolder;
        private GButton btnSetDefaultBrowser;
        private GButton btnSure;
        private DataGridView dgvTypeSelect;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label labDefaultBrowserName;
        private GPanel panelLeft;
        private GPanel pnlDownload;
        private GPanel pnlGeneral;
        private RadioButton rbtnKeepFolder;
        private RadioButton rbtnSetFolder;
        private NumericUpDown numDownload;
        private TextBox txtDefaultUrl;
        private TextBox txtFolder;
        private TextBox txtSoftName;

        public FormOptions()
        {
            this.InitializeComponent();
            // These texts are built once at construction, so a name changed through Apply only
            // shows the next time the form is created.
            base.Text = SysSetHelper.Instance.SoftName + " 选项";
            this.btnSetDefaultBrowser.Text = "设置" + SysSetHelper.Instance.SoftName + "为默认";
            // The size is in design units (a 6x12 font), so it is scaled as InitializeComponent
            // scaled the controls; otherwise a larger font pushes the buttons out of the window.
            base.Width = (int)(700 * base.AutoScaleDimensions.Width / 6f);
            base.Height = (int)(480 * base.AutoScaleDimensions.Height / 12f);
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first. The index is read only in
        /// BindDataGrid during Load, so it takes effect as long as it is set before the form is
        /// shown.
        /// </summary>
        public FormOptions(int rowIndex) : this()
        {
            this._RowIndex = rowIndex;
        }

        /// <summary>
        /// Called once from Load. A second call would add a duplicate "Type" column, and
        /// DataColumnCollection throws on that.
        /// </summary>
        private void BindDataGrid()
        {
            this._Table.Columns.Add(new DataColumn("Type"));
            foreach (string pageName in new string[] { "常规", "下载" })
            {
                DataRow row = this._Table.NewRow();
                row["Type"] = pageName;
                this._Table.Rows.Add(row);
            }
            // Keeps the bound view from offering a blank new row that would map to no page.
            this._Table.DefaultView.AllowNew = false;
            this.dgvTypeSelect.Columns.Add(new DataGridViewTextBoxColumn {
                HeaderText = "分类",
                DataPropertyName = "Type",
                Width = 100
            });
            this.dgvTypeSelect.DataSource = this._Table;
            // An index past the rows, such as 5, is ignored and the grid keeps its default cell.
            // The index must not be negative, because Rows[-1] throws.
            if (this.dgvTypeSelect.Rows.Count > this._RowIndex)
            {
                // Setting CurrentCell raises CurrentCellChanged, which shows the matching panel.
                this.dgvTypeSelect.CurrentCell = this.dgvTypeSelect.Rows[this._RowIndex].Cells[0];
            }
        }

        /// <summary>
        /// Copies each control into the settings without validation. The name is written only when
        /// it differs, so the restart notice appears only then.
        /// </summary>
        private void btnApplication_Click(object sender, EventArgs e)
        {
            if (this.txtSoftName.Text != SysSetHelper.Instance.SoftName)
            {
                SysSetHelper.Instance.SoftName = this.txtSoftName.Text;
                MessageBox.Show("浏览器名称修改，需要关闭浏览器后重新打开才能生效。");
            }
            SysSetHelper.Instance.DefaultUrl = this.txtDefaultUrl.Text;
            SysSetHelper.Instance.IsCheckDefaultBrowser = this.cbRunCheckBrowser.Checked;
            SysSetHelper.Instance.IsAutoDownload = this.cbAutoDownload.Checked;
            SysSetHelper.Instance.DownloadTasks = (int) this.numDownload.Value;
            // Item 1 is "IE下载" and item 0 starts with the soft name, which may itself contain
            // "IE", so the choice is read by its index.
            if (this.cbbDownloadProgram.SelectedIndex == 1)
            {
                SysSetHelper.Instance.DownloadProgram = "IE";
            }
            else
            {
                SysSetHelper.Instance.DownloadProgram = "OWN";
            }
            SysSetHelper.Instance.DownloadFolder = this.txtFolder.Text;
            // The folder text is saved in both cases, so a typed path is kept even while the
            // last-used folder is chosen.
            if (this.rbtnKeepFolder.Checked)
            {
                SysSetHelper.Instance.IsSetDownloadFolder = false;
            }
            else
            {
                SysSetHelper.Instance.IsSetDownloadFolder = true;
            }
        }

        /// <summary>
        /// Closes without writing anything. Values already applied through Apply stay in the
        /// settings.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Cancelling the dialog leaves the folder text unchanged; the dialog is disposed either
        /// way.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFolder.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }

        private void btnSetDefaultBrowser_Click(object sender, EventArgs e)
        {
            DefaultBrowser.SetDefaultBrowser();
        }

        /// <summary>
        /// PerformClick reuses both handlers in order, so the settings are written, and any notice
        /// is shown, before the form closes.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            this.btnApplication.PerformClick();
            this.btnExit.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Picks the panel by the text of the selected cell; any other text leaves both panels as
        /// they are.
        /// </summary>
        private void dgvTypeSelect_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dgvTypeSelect.CurrentCell != null)
            {
                string pageName;
                if ((pageName = this.dgvTypeSelect.CurrentCell.Value.ToString()) != null)
                {
                    if (!(pageName == "常规"))
                    {
                        if (pageName == "下载")
                        {
                            // In the designer layout pnlDownload sits lower than pnlGeneral, so it
                            // is moved onto pnlGeneral's location and size before it shows.
                            this.pnlGeneral.Visible = false;
                            this.pnlDownload.Visible = true;
                            this.pnlDownload.Location = this.pnlGeneral.Location;
                            this.pnlDownload.Size = this.pnlGeneral.Size;
                        }
                    }
                    else
                    {
                        this.pnlGeneral.Visible = true;
                        this.pnlDownload.Visible = false;
                    }
                }
            }
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            this.BindDataGrid();
            this.txtSoftName.Text = SysSetHelper.Instance.SoftName;
            this.txtDefaultUrl.Text = SysSetHelper.Instance.DefaultUrl;
            // When the reported name contains the literal below, the configured soft name is shown
            // in its place.
            string defaultBrowerName = DefaultBrowser.GetDefaultBrowerName();
            if (defaultBrowerName.Contains("CalviMex"))
            {
                this.labDefaultBrowserName.Text = SysSetHelper.Instance.SoftName;
            }
            else
            {
                this.labDefaultBrowserName.Text = defaultBrowerName;
            }
            this.cbRunCheckBrowser.Checked = SysSetHelper.Instance.IsCheckDefaultBrowser;
            this.cbAutoDownload.Checked = SysSetHelper.Instance.IsAutoDownload;
            this.txtFolder.Text = SysSetHelper.Instance.DownloadFolder;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its designer
            // range of 1 to 20, so the stored task count must lie in that range.
            this.numDownload.Value = SysSetHelper.Instance.DownloadTasks;
            // Setting Checked here also raises rbtnSetFolder_CheckedChanged, which applies the
            // same enabled states.
            if (SysSetHelper.Instance.IsSetDownloadFolder)
            {
                this.rbtnKeepFolder.Checked = false;
                this.rbtnSetFolder.Checked = true;
                this.txtFolder.Enabled = true;
                this.btnFolder.Enabled = true;
            }
            else
            {
                this.rbtnKeepFolder.Checked = true;
                this.rbtnSetFolder.Checked = false;
                this.txtFolder.Enabled = false;
                this.btnFolder.Enabled = false;
            }
            // DropDownList blocks free text, so the selection is always one of the two items added
            // below.
            this.cbbDownloadProgram.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDownloadProgram.Items.Add(SysSetHelper.Instance.SoftName + "闪闪下");
            this.cbbDownloadProgram.Items.Add("IE下载");
            // Mirrors Apply: "IE" selects index 1, and any other stored value selects index 0,
            // which Apply saves back as "OWN".
            if (SysSetHelper.Instance.DownloadProgram == "IE")
            {
                this.cbbDownloadProgram.SelectedIndex = 1;
            }
            else
            {
                this.cbbDownloadProgram.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Designer layout in 6x12 font units. The numDownload range of 1 to 20, starting at 1, is
        /// built from decimal bit arrays.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormOptions));
            this.pnlGeneral = new GPanel();
            this.txtSoftName = new TextBox();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.labDefaultBrowserName = new Label();
            this.label2 = new Label();
            this.btnSetDefaultBrowser = new GButton();
            this.cbRunCheckBrowser = new CheckBox();
            this.label1 = new Label();
            this.txtDefaultUrl = new TextBox();
            this.btnApplication = new GButton();
            this.btnExit = new GButton();
            this.btnSure = new GButton();
            this.panelLeft = new GPanel();
            this.dgvTypeSelect = new DataGridView();
            this.pnlDownload = new GPanel();
            this.groupBox2 = new GroupBox();
            this.label6 = new Label();
            this.numDownload = new NumericUpDown();
            this.label5 = new Label();
            this.cbAutoDownload = new CheckBox();
            this.cbbDownloadProgram = new ComboBox();
            this.label4 = new Label();
            this.txtFolder = new TextBox();
            this.btnFolder = new GButton();
            this.rbtnSetFolder = new RadioButton();
            this.rbtnKeepFolder = new RadioButton();
            this.label3 = new Label();
            this.pnlGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((ISupportInitialize) this.dgvTypeSelect).BeginInit();
            this.pnlDownload.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize) this.numDownload).BeginInit();
            base.SuspendLayout();
            this.pnlGeneral.BackColor = Color.White;
            this.pnlGeneral.BorderStyle = BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.txtSoftName);
            this.pnlGeneral.Controls.Add(this.label7);
            this.pnlGeneral.Controls.Add(this.groupBox1);
            this.pnlGeneral.Controls.Add(this.label1);
            this.pnlGeneral.Controls.Add(this.txtDefaultUrl);
            this.pnlGeneral.GradualBackColor = false;
            this.pnlGeneral.Location = new Point(120, 0x23);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new Size(550, 380);
            this.pnlGeneral.TabIndex = 1;
            this.txtSoftName.Location = new Point(0x69, 0x1c);
            this.txtSoftName.Name = "txtSoftName";
            this.txtSoftName.Size = new Size(0x169, 0x15);
            this.txtSoftName.TabIndex = 4;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x16, 0x20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x4d, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "浏览器名字：";
            this.groupBox1.Controls.Add(this.labDefaultBrowserName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSetDefaultBrowser);
            this.groupBox1.Controls.Add(this.cbRunCheckBrowser);
            this.groupBox1.Location = new Point(0x11, 0xd5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(520, 0x7b);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本设置";
            this.labDefaultBrowserName.AccessibleDescription = "";
            this.labDefaultBrowserName.Location = new Point(0x8d, 0x3d);
            this.labDefaultBrowserName.Name = "labDefaultBrowserName";
            this.labDefaultBrowserName.Size = new Size(0x163, 0x2f);
            this.labDefaultBrowserName.TabIndex = 3;
            this.labDefaultBrowserName.Text = "IE8.0";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x12, 0x3d);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x7d, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "目录前默认浏览器是：";
            this.btnSetDefaultBrowser.FlatStyle = FlatStyle.Flat;
            this.btnSetDefaultBrowser.Location = new Point(0xf9, 0x19);
            this.btnSetDefaultBrowser.Name = "btnSetDefaultBrowser";
            this.btnSetDefaultBrowser.RoundStyle = GButton.eRoundStyle.All;
            this.btnSetDefaultBrowser.Size = new Size(0xe3, 0x1a);
            this.btnSetDefaultBrowser.TabIndex = 1;
            this.btnSetDefaultBrowser.Text = "设置默认浏览器";
            this.btnSetDefaultBrowser.UseVisualStyleBackColor = true;
            this.btnSetDefaultBrowser.Click += new EventHandler(this.btnSetDefaultBrowser_Click);
            this.cbRunCheckBrowser.AutoSize = true;
            this.cbRunCheckBrowser.Location = new Point(0x12, 0x1d);
            this.cbRunCheckBrowser.Name = "cbRunCheckBrowser";
            this.cbRunCheckBrowser.Size = new Size(0xa8, 0x10);
            this.cbRunCheckBrowser.TabIndex = 0;
            this.cbRunCheckBrowser.Text = "启动时检查默认浏览器设置";
            this.cbRunCheckBrowser.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x22, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "默认网址：";
            this.txtDefaultUrl.Location = new Point(0x69, 0x42);
            this.txtDefaultUrl.Name = "txtDefaultUrl";
            this.txtDefaultUrl.Size = new Size(0x169, 0x15);
            this.txtDefaultUrl.TabIndex = 0;
            this.btnApplication.FlatStyle = FlatStyle.Flat;
            this.btnApplication.Location = new Point(590, 0x1a8);
            this.btnApplication.Name = "btnApplication";
            this.btnApplication.RoundStyle = GButton.eRoundStyle.All;
            this.btnApplication.Size = new Size(0x4b, 30);
            this.btnApplication.TabIndex = 2;
            this.btnApplication.Text = "应用";
            this.btnApplication.UseVisualStyleBackColor = true;
            this.btnApplication.Click += new EventHandler(this.btnApplication_Click);
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Location = new Point(0x1fd, 0x1a8);
            this.btnExit.Name = "btnExit";
            this.btnExit.RoundStyle = GButton.eRoundStyle.All;
            this.btnExit.Size = new Size(0x4b, 30);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnSure.FlatStyle = FlatStyle.Flat;
            this.btnSure.Location = new Point(0x1ac, 0x1a8);
            this.btnSure.Name = "btnSure";
            this.btnSure.RoundStyle = GButton.eRoundStyle.All;
            this.btnSure.Size = new Size(0x4b, 30);
            this.btnSure.TabIndex = 4;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            this.panelLeft.BorderStyle = BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.dgvTypeSelect);
            this.panelLeft.GradualBackColor = false;
            this.panelLeft.Location = new Point(13, 0x23);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new Size(0x65, 380);
            this.panelLeft.TabIndex = 5;
            this.dgvTypeSelect.BackgroundColor = Color.White;
            this.dgvTypeSelect.BorderStyle = BorderStyle.None;
            this.dgvTypeSelect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTypeSelect.ColumnHeadersVisible = false;
            this.dgvTypeSelect.Dock = DockStyle.Fill;
            this.dgvTypeSelect.GridColor = Color.White;
            this.dgvTypeSelect.Location = new Point(0, 0);
            this.dgvTypeSelect.Name = "dgvTypeSelect";
            this.dgvTypeSelect.ReadOnly = true;
            this.dgvTypeSelect.RowHeadersVisible = false;
            this.dgvTypeSelect.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvTypeSelect.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dgvTypeSelect.RowTemplate.Height = 30;
            this.dgvTypeSelect.ScrollBars = ScrollBars.None;
            this.dgvTypeSelect.Size = new Size(0x63, 0x17a);
            this.dgvTypeSelect.TabIndex = 0;
            this.dgvTypeSelect.CurrentCellChanged += new EventHandler(this.dgvTypeSelect_CurrentCellChanged);
            this.pnlDownload.BackColor = Color.White;
            this.pnlDownload.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDownload.Controls.Add(this.groupBox2);
            this.pnlDownload.GradualBackColor = false;
            this.pnlDownload.Location = new Point(120, 0x1e1);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new Size(550, 380);
            this.pnlDownload.TabIndex = 6;
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numDownload);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cbAutoDownload);
            this.groupBox2.Controls.Add(this.cbbDownloadProgram);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtFolder);
            this.groupBox2.Controls.Add(this.btnFolder);
            this.groupBox2.Controls.Add(this.rbtnSetFolder);
            this.groupBox2.Controls.Add(this.rbtnKeepFolder);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(0x11, 0x1d);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(520, 0xf5);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "文件下载";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xe4, 0x8f);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x35, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "（1-20）";
            this.numDownload.Location = new Point(0xab, 0x8b);
            int[] maximumBits = new int[4];
            maximumBits[0] = 20;
            this.numDownload.Maximum = new decimal(maximumBits);
            int[] minimumBits = new int[4];
            minimumBits[0] = 1;
            this.numDownload.Minimum = new decimal(minimumBits);
            this.numDownload.Name = "numDownload";
            this.numDownload.Size = new Size(0x34, 0x15);
            this.numDownload.TabIndex = 9;
            int[] valueBits = new int[4];
            valueBits[0] = 1;
            this.numDownload.Value = new decimal(valueBits);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1c, 0x8f);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x89, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "最多同时下载的任务数：";
            this.cbAutoDownload.AutoSize = true;
            this.cbAutoDownload.Location = new Point(30, 0xd5);
            this.cbAutoDownload.Name = "cbAutoDownload";
            this.cbAutoDownload.Size = new Size(0x108, 0x10);
            this.cbAutoDownload.TabIndex = 7;
            this.cbAutoDownload.Text = "浏览器启动后自动开始上次未完成的下载任务";
            this.cbAutoDownload.UseVisualStyleBackColor = true;
            this.cbbDownloadProgram.FormattingEnabled = true;
            this.cbbDownloadProgram.Location = new Point(0x7b, 0xae);
            this.cbbDownloadProgram.Name = "cbbDownloadProgram";
            this.cbbDownloadProgram.Size = new Size(0xb2, 20);
            this.cbbDownloadProgram.TabIndex = 6;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(30, 0xb2);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x59, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "默认下载方式：";
            this.txtFolder.Location = new Point(220, 0x36);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new Size(0xd0, 0x15);
            this.txtFolder.TabIndex = 4;
            this.btnFolder.FlatStyle = FlatStyle.Flat;
            this.btnFolder.Location = new Point(0x1b2, 0x35);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.RoundStyle = GButton.eRoundStyle.All;
            this.btnFolder.Size = new Size(0x4b, 0x17);
            this.btnFolder.TabIndex = 3;
            this.btnFolder.Text = "浏览";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new EventHandler(this.btnFolder_Click);
            this.rbtnSetFolder.AutoSize = true;
            this.rbtnSetFolder.Location = new Point(0x8f, 0x38);
            this.rbtnSetFolder.Name = "rbtnSetFolder";
            this.rbtnSetFolder.Size = new Size(0x47, 0x10);
            this.rbtnSetFolder.TabIndex = 2;
            this.rbtnSetFolder.TabStop = true;
            this.rbtnSetFolder.Text = "指定目录";
            this.rbtnSetFolder.UseVisualStyleBackColor = true;
            this.rbtnSetFolder.CheckedChanged += new EventHandler(this.rbtnSetFolder_CheckedChanged);
            this.rbtnKeepFolder.AutoSize = true;
            this.rbtnKeepFolder.Location = new Point(0x8f, 0x1c);
            this.rbtnKeepFolder.Name = "rbtnKeepFolder";
            this.rbtnKeepFolder.Size = new Size(0x6b, 0x10);
            this.rbtnKeepFolder.TabIndex = 1;
            this.rbtnKeepFolder.TabStop = true;
            this.rbtnKeepFolder.Text = "上次使用的目录";
            this.rbtnKeepFolder.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "默认下载目录";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.BorderWidth = 5;
            base.CanResize = false;
            base.ClientSize = new Size(0x2b6, 0x318);
            base.CloseBoxSize = new Size(40, 20);
            base.ControlBoxOffset = new Point(8, 0);
            base.Controls.Add(this.pnlDownload);
            base.Controls.Add(this.panelLeft);
            base.Controls.Add(this.btnSure);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnApplication);
            base.Controls.Add(this.pnlGeneral);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormOptions";
            base.Opacity = 0.95;
            base.Radius = 0x10;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选项";
            base.Load += new EventHandler(this.FormOptions_Load);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            ((ISupportInitialize) this.dgvTypeSelect).EndInit();
            this.pnlDownload.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize) this.numDownload).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Enables the folder box and browse button only while "指定目录" (set folder) is checked. One
        /// handler is enough because switching between the paired radios always changes this
        /// radio's state.
        /// </summary>
        private void rbtnSetFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnSetFolder.Checked)
            {
                this.txtFolder.Enabled = true;
                this.btnFolder.Enabled = true;
            }
            else
            {
                this.txtFolder.Enabled = false;
                this.btnFolder.Enabled = false;
            }
        }
    }
}
