namespace CalviMex
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TopMenuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreateNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreateNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCreatePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClipboardUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyCurrentPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOpenHomePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPageSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComeBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPageProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOffline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCloseCurrentPage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlaster = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuShowObj = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolsBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOften = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBottomBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPerDec20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPerAdd20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPer50 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPer75 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPer100 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPer150 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPer200 = new System.Windows.Forms.ToolStripMenuItem();
            this.将该缩放比例设为默认ToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSetPer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRefreshCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRefreshAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStopCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStopAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuShowCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollectionAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCollectionAllAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpenCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportForIE = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImportForFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuShowSctiptError = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.广告过滤ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用弹出窗口拦截PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.启用ActiveX控件安装ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpeakersMute = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyScreenFull = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetInternet = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.cMenuToolsBar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemOften = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnOften = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuZOOM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemPerDec20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPerAdd20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemPer50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPer75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPer100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPer150 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPer200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemSetPer = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuToolStripItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItemOpenUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemCopyUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenuItemReName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDelUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadIcon = new System.Windows.Forms.ToolStripStatusLabel();
            this.LoadStateStr = new System.Windows.Forms.ToolStripStatusLabel();
            this.stBtnZOOM = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFiltration = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrivate = new System.Windows.Forms.ToolStripButton();
            this.tsBtnBrowserMode = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSound = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnDownLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripProgressBar1 = new DorsaVia.GToolStripProgressBar();
            this.BottomTools = new DorsaVia.GToolBar();
            this.gSoundControl1 = new DorsaVia.GSoundControl(this.components);
            this.mainPanel1 = new CalviMex.MainPanel();
            this.titleBar1 = new CalviMex.TitleBar();
            this.navigateBar1 = new NavigateBar();
            this.TopMenuStrip.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.cMenuToolsBar.SuspendLayout();
            this.cMenuZOOM.SuspendLayout();
            this.cMenuToolStripItem.SuspendLayout();
            this.BottomTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopMenuStrip
            // 
            this.TopMenuStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopMenuStrip.BackColor = System.Drawing.Color.Transparent;
            this.TopMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.TopMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuEdit,
            this.MenuShowObj,
            this.toolStripMenuItem4,
            this.MenuTools,
            this.MenuHile});
            this.TopMenuStrip.Location = new System.Drawing.Point(336, 1);
            this.TopMenuStrip.Name = "TopMenuStrip";
            this.TopMenuStrip.Size = new System.Drawing.Size(367, 25);
            this.TopMenuStrip.TabIndex = 3;
            this.TopMenuStrip.Text = "TopMenuStrip";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCreateNew,
            this.menuCreateNewWindow,
            this.menuCreatePage,
            this.menuOpenFile,
            this.menuPageSave,
            this.menuComeBack,
            this.toolStripMenuItem7,
            this.menuPageSetup,
            this.menuPrint,
            this.menuPrintPreview,
            this.toolStripSeparator1,
            this.menuPageProperty,
            this.menuOffline,
            this.toolStripSeparator2,
            this.menuCloseCurrentPage,
            this.menuCloseAll,
            this.toolStripSeparator3,
            this.menuExit});
            this.MenuFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(58, 21);
            this.MenuFile.Text = "文件(&F)";
            this.MenuFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuCreateNew
            // 
            this.menuCreateNew.Name = "menuCreateNew";
            this.menuCreateNew.ShortcutKeyDisplayString = "Ctrl+T";
            this.menuCreateNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.menuCreateNew.Size = new System.Drawing.Size(247, 22);
            this.menuCreateNew.Text = "新建标签(&T)";
            this.menuCreateNew.Click += new System.EventHandler(this.menuCreateNew_Click);
            // 
            // menuCreateNewWindow
            // 
            this.menuCreateNewWindow.Name = "menuCreateNewWindow";
            this.menuCreateNewWindow.ShortcutKeyDisplayString = "Ctrl+M";
            this.menuCreateNewWindow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.menuCreateNewWindow.Size = new System.Drawing.Size(247, 22);
            this.menuCreateNewWindow.Text = "新建窗口(&W)";
            this.menuCreateNewWindow.Click += new System.EventHandler(this.menuCreateNewWindow_Click);
            // 
            // menuCreatePage
            // 
            this.menuCreatePage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemClipboardUrl,
            this.menuItemCopyCurrentPage,
            this.menuItemOpenHomePage});
            this.menuCreatePage.Name = "menuCreatePage";
            this.menuCreatePage.ShortcutKeyDisplayString = "";
            this.menuCreatePage.Size = new System.Drawing.Size(247, 22);
            this.menuCreatePage.Text = "新建(&N)";
            // 
            // menuItemClipboardUrl
            // 
            this.menuItemClipboardUrl.Name = "menuItemClipboardUrl";
            this.menuItemClipboardUrl.ShortcutKeyDisplayString = "Ctrl+Shift+C";
            this.menuItemClipboardUrl.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.C)));
            this.menuItemClipboardUrl.Size = new System.Drawing.Size(255, 22);
            this.menuItemClipboardUrl.Text = "剪贴板中的地址(&B)";
            this.menuItemClipboardUrl.Click += new System.EventHandler(this.menuItemClipboardUrl_Click);
            // 
            // menuItemCopyCurrentPage
            // 
            this.menuItemCopyCurrentPage.Name = "menuItemCopyCurrentPage";
            this.menuItemCopyCurrentPage.Size = new System.Drawing.Size(255, 22);
            this.menuItemCopyCurrentPage.Text = "复制当前页(&C)";
            this.menuItemCopyCurrentPage.Click += new System.EventHandler(this.menuItemCopyCurrentPage_Click);
            // 
            // menuItemOpenHomePage
            // 
            this.menuItemOpenHomePage.Name = "menuItemOpenHomePage";
            this.menuItemOpenHomePage.Size = new System.Drawing.Size(255, 22);
            this.menuItemOpenHomePage.Text = "主页(H)";
            this.menuItemOpenHomePage.Click += new System.EventHandler(this.menuItemOpenHomePage_Click);
            // 
            // menuOpenFile
            // 
            this.menuOpenFile.Name = "menuOpenFile";
            this.menuOpenFile.ShortcutKeyDisplayString = "Ctrl+O";
            this.menuOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuOpenFile.Size = new System.Drawing.Size(247, 22);
            this.menuOpenFile.Text = "打开文件(&O)";
            this.menuOpenFile.Click += new System.EventHandler(this.menuOpenFile_Click);
            // 
            // menuPageSave
            // 
            this.menuPageSave.Name = "menuPageSave";
            this.menuPageSave.ShortcutKeyDisplayString = "Ctrl+S";
            this.menuPageSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuPageSave.Size = new System.Drawing.Size(247, 22);
            this.menuPageSave.Text = "保存页面(&S)";
            this.menuPageSave.Click += new System.EventHandler(this.menuPageSave_Click);
            // 
            // menuComeBack
            // 
            this.menuComeBack.Name = "menuComeBack";
            this.menuComeBack.ShortcutKeyDisplayString = "Alt+Z";
            this.menuComeBack.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Z)));
            this.menuComeBack.Size = new System.Drawing.Size(247, 22);
            this.menuComeBack.Text = "恢复最近关闭的页面(&Z)";
            this.menuComeBack.Click += new System.EventHandler(this.menuComeBack_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(244, 6);
            // 
            // menuPageSetup
            // 
            this.menuPageSetup.Name = "menuPageSetup";
            this.menuPageSetup.Size = new System.Drawing.Size(247, 22);
            this.menuPageSetup.Text = "页面设置(&U)";
            this.menuPageSetup.Click += new System.EventHandler(this.menuPageSetup_Click);
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.ShortcutKeyDisplayString = "Ctrl+P";
            this.menuPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuPrint.Size = new System.Drawing.Size(247, 22);
            this.menuPrint.Text = "打印(&P)";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Name = "menuPrintPreview";
            this.menuPrintPreview.Size = new System.Drawing.Size(247, 22);
            this.menuPrintPreview.Text = "打印预览(&V)";
            this.menuPrintPreview.Click += new System.EventHandler(this.menuPrintPreview_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(244, 6);
            // 
            // menuPageProperty
            // 
            this.menuPageProperty.Name = "menuPageProperty";
            this.menuPageProperty.Size = new System.Drawing.Size(247, 22);
            this.menuPageProperty.Text = "页面属性(&R)";
            this.menuPageProperty.Click += new System.EventHandler(this.menuPageProperty_Click);
            // 
            // menuOffline
            // 
            this.menuOffline.Name = "menuOffline";
            this.menuOffline.Size = new System.Drawing.Size(247, 22);
            this.menuOffline.Text = "脱机工作(&G)";
            this.menuOffline.Click += new System.EventHandler(this.menuOffline_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(244, 6);
            // 
            // menuCloseCurrentPage
            // 
            this.menuCloseCurrentPage.Name = "menuCloseCurrentPage";
            this.menuCloseCurrentPage.ShortcutKeyDisplayString = "Ctrl+W";
            this.menuCloseCurrentPage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.menuCloseCurrentPage.Size = new System.Drawing.Size(247, 22);
            this.menuCloseCurrentPage.Text = "关闭当前页面(&C)";
            this.menuCloseCurrentPage.Click += new System.EventHandler(this.menuCloseCurrentPage_Click);
            // 
            // menuCloseAll
            // 
            this.menuCloseAll.Name = "menuCloseAll";
            this.menuCloseAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)
                        | System.Windows.Forms.Keys.Shift)));
            this.menuCloseAll.Size = new System.Drawing.Size(247, 22);
            this.menuCloseAll.Text = "关闭全部页面(&A)";
            this.menuCloseAll.Click += new System.EventHandler(this.menuCloseAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(244, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.ShortcutKeyDisplayString = "Alt+F4";
            this.menuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.menuExit.Size = new System.Drawing.Size(247, 22);
            this.menuExit.Text = "退出(&X)";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // MenuEdit
            // 
            this.MenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCut,
            this.menuCopy,
            this.menuPlaster,
            this.toolStripSeparator4,
            this.menuSelectAll,
            this.menuFind});
            this.MenuEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MenuEdit.Name = "MenuEdit";
            this.MenuEdit.Size = new System.Drawing.Size(59, 21);
            this.MenuEdit.Text = "编辑(&E)";
            this.MenuEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuCut
            // 
            this.menuCut.Name = "menuCut";
            this.menuCut.Size = new System.Drawing.Size(205, 22);
            this.menuCut.Text = "剪切(&T)";
            this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
            // 
            // menuCopy
            // 
            this.menuCopy.Name = "menuCopy";
            this.menuCopy.Size = new System.Drawing.Size(205, 22);
            this.menuCopy.Text = "复制(&C)";
            this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menuPlaster
            // 
            this.menuPlaster.Name = "menuPlaster";
            this.menuPlaster.Size = new System.Drawing.Size(205, 22);
            this.menuPlaster.Text = "粘贴(&P)";
            this.menuPlaster.Click += new System.EventHandler(this.menuPlaster_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            // 
            // menuSelectAll
            // 
            this.menuSelectAll.Name = "menuSelectAll";
            this.menuSelectAll.ShortcutKeyDisplayString = "Ctrl+A";
            this.menuSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.menuSelectAll.Size = new System.Drawing.Size(205, 22);
            this.menuSelectAll.Text = "全选(&A)";
            this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
            // 
            // menuFind
            // 
            this.menuFind.Name = "menuFind";
            this.menuFind.ShortcutKeyDisplayString = "Ctrl+F";
            this.menuFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.menuFind.Size = new System.Drawing.Size(205, 22);
            this.menuFind.Text = "在此页上查找(&F)";
            this.menuFind.Click += new System.EventHandler(this.menuFind_Click);
            // 
            // MenuShowObj
            // 
            this.MenuShowObj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolsBar,
            this.menuBottomBar,
            this.toolStripSeparator5,
            this.menuZoom,
            this.toolStripSeparator6,
            this.menuRefreshCurrent,
            this.menuRefreshAll,
            this.menuStopCurrent,
            this.menuStopAll,
            this.toolStripSeparator7,
            this.menuShowCode,
            this.toolStripSeparator8,
            this.menuFullScreen});
            this.MenuShowObj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MenuShowObj.Name = "MenuShowObj";
            this.MenuShowObj.Size = new System.Drawing.Size(60, 21);
            this.MenuShowObj.Text = "查看(&V)";
            this.MenuShowObj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuToolsBar
            // 
            this.menuToolsBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCollection,
            this.menuOften});
            this.menuToolsBar.Name = "menuToolsBar";
            this.menuToolsBar.Size = new System.Drawing.Size(219, 22);
            this.menuToolsBar.Text = "工具栏(&T)";
            // 
            // menuCollection
            // 
            this.menuCollection.Name = "menuCollection";
            this.menuCollection.Size = new System.Drawing.Size(136, 22);
            this.menuCollection.Text = "收藏栏";
            this.menuCollection.Click += new System.EventHandler(this.menuCollection_Click);
            // 
            // menuOften
            // 
            this.menuOften.Name = "menuOften";
            this.menuOften.Size = new System.Drawing.Size(136, 22);
            this.menuOften.Text = "最常访问栏";
            this.menuOften.Click += new System.EventHandler(this.menuOften_Click);
            // 
            // menuBottomBar
            // 
            this.menuBottomBar.Name = "menuBottomBar";
            this.menuBottomBar.Size = new System.Drawing.Size(219, 22);
            this.menuBottomBar.Text = "状态栏(&B)";
            this.menuBottomBar.Click += new System.EventHandler(this.menuBottomBar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
            // 
            // menuZoom
            // 
            this.menuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPerDec20,
            this.menuItemPerAdd20,
            this.toolStripMenuItem3,
            this.menuItemPer50,
            this.menuItemPer75,
            this.menuItemPer100,
            this.menuItemPer150,
            this.menuItemPer200,
            this.将该缩放比例设为默认ToolStripMenuItem,
            this.menuItemSetPer});
            this.menuZoom.Name = "menuZoom";
            this.menuZoom.Size = new System.Drawing.Size(219, 22);
            this.menuZoom.Text = "缩放(&Z)";
            // 
            // menuItemPerDec20
            // 
            this.menuItemPerDec20.Name = "menuItemPerDec20";
            this.menuItemPerDec20.Size = new System.Drawing.Size(196, 22);
            this.menuItemPerDec20.Text = "缩放比例 -20%";
            this.menuItemPerDec20.Click += new System.EventHandler(this.menuItemPerDec20_Click);
            // 
            // menuItemPerAdd20
            // 
            this.menuItemPerAdd20.Name = "menuItemPerAdd20";
            this.menuItemPerAdd20.Size = new System.Drawing.Size(196, 22);
            this.menuItemPerAdd20.Text = "缩放比例 +20%";
            this.menuItemPerAdd20.Click += new System.EventHandler(this.menuItemPerAdd20_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 6);
            // 
            // menuItemPer50
            // 
            this.menuItemPer50.Name = "menuItemPer50";
            this.menuItemPer50.Size = new System.Drawing.Size(196, 22);
            this.menuItemPer50.Text = "50%";
            this.menuItemPer50.Click += new System.EventHandler(this.menuItemPer50_Click);
            // 
            // menuItemPer75
            // 
            this.menuItemPer75.Name = "menuItemPer75";
            this.menuItemPer75.Size = new System.Drawing.Size(196, 22);
            this.menuItemPer75.Text = "75%";
            this.menuItemPer75.Click += new System.EventHandler(this.menuItemPer75_Click);
            // 
            // menuItemPer100
            // 
            this.menuItemPer100.Name = "menuItemPer100";
            this.menuItemPer100.Size = new System.Drawing.Size(196, 22);
            this.menuItemPer100.Text = "缩放比例 100%";
            this.menuItemPer100.Click += new System.EventHandler(this.menuItemPer100_Click);
            // 
            // menuItemPer150
            // 
            this.menuItemPer150.Name = "menuItemPer150";
            this.menuItemPer150.Size = new System.Drawing.Size(196, 22);
            this.menuItemPer150.Text = "150%";
            this.menuItemPer150.Click += new System.EventHandler(this.menuItemPer150_Click);
            // 
            // menuItemPer200
            // 
            this.menuItemPer200.Name = "menuItemPer200";
            this.menuItemPer200.Size = new System.Drawing.Size(196, 22);
            this.menuItemPer200.Text = "200%";
            this.menuItemPer200.Click += new System.EventHandler(this.menuItemPer200_Click);
            // 
            // 将该缩放比例设为默认ToolStripMenuItem
            // 
            this.将该缩放比例设为默认ToolStripMenuItem.Name = "将该缩放比例设为默认ToolStripMenuItem";
            this.将该缩放比例设为默认ToolStripMenuItem.Size = new System.Drawing.Size(193, 6);
            // 
            // menuItemSetPer
            // 
            this.menuItemSetPer.Name = "menuItemSetPer";
            this.menuItemSetPer.Size = new System.Drawing.Size(196, 22);
            this.menuItemSetPer.Text = "将该缩放比例设为默认";
            this.menuItemSetPer.Click += new System.EventHandler(this.menuItemSetPer_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(216, 6);
            // 
            // menuRefreshCurrent
            // 
            this.menuRefreshCurrent.Name = "menuRefreshCurrent";
            this.menuRefreshCurrent.ShortcutKeyDisplayString = "F5";
            this.menuRefreshCurrent.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuRefreshCurrent.Size = new System.Drawing.Size(219, 22);
            this.menuRefreshCurrent.Text = "刷新(&R)";
            this.menuRefreshCurrent.Click += new System.EventHandler(this.menuRefreshCurrent_Click);
            // 
            // menuRefreshAll
            // 
            this.menuRefreshAll.Name = "menuRefreshAll";
            this.menuRefreshAll.ShortcutKeyDisplayString = "Shift+F5";
            this.menuRefreshAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
            this.menuRefreshAll.Size = new System.Drawing.Size(219, 22);
            this.menuRefreshAll.Text = "全部页面刷新(&A)";
            this.menuRefreshAll.Click += new System.EventHandler(this.menuRefreshAll_Click);
            // 
            // menuStopCurrent
            // 
            this.menuStopCurrent.Name = "menuStopCurrent";
            this.menuStopCurrent.ShortcutKeyDisplayString = "Ctrl+P";
            this.menuStopCurrent.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuStopCurrent.Size = new System.Drawing.Size(219, 22);
            this.menuStopCurrent.Text = "停止(&P)";
            this.menuStopCurrent.Click += new System.EventHandler(this.menuStopCurrent_Click);
            // 
            // menuStopAll
            // 
            this.menuStopAll.Name = "menuStopAll";
            this.menuStopAll.ShortcutKeyDisplayString = "Ctrl+O";
            this.menuStopAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuStopAll.Size = new System.Drawing.Size(219, 22);
            this.menuStopAll.Text = "全部停止(&0)";
            this.menuStopAll.Click += new System.EventHandler(this.menuStopAll_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // menuShowCode
            // 
            this.menuShowCode.Name = "menuShowCode";
            this.menuShowCode.Size = new System.Drawing.Size(219, 22);
            this.menuShowCode.Text = "查看源代码(&C)";
            this.menuShowCode.Click += new System.EventHandler(this.menuShowCode_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(216, 6);
            // 
            // menuFullScreen
            // 
            this.menuFullScreen.Name = "menuFullScreen";
            this.menuFullScreen.ShortcutKeyDisplayString = "F11";
            this.menuFullScreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.menuFullScreen.Size = new System.Drawing.Size(219, 22);
            this.menuFullScreen.Text = "全屏显示(&F)";
            this.menuFullScreen.Click += new System.EventHandler(this.menuFullScreen_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCollectionAdd,
            this.menuCollectionAllAdd,
            this.menuOpenCollection,
            this.menuImportCollection,
            this.menuExportCollection,
            this.toolStripSeparator9});
            this.toolStripMenuItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(60, 21);
            this.toolStripMenuItem4.Text = "收藏(&A)";
            this.toolStripMenuItem4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuCollectionAdd
            // 
            this.menuCollectionAdd.Name = "menuCollectionAdd";
            this.menuCollectionAdd.ShortcutKeyDisplayString = "Ctrl+D";
            this.menuCollectionAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuCollectionAdd.Size = new System.Drawing.Size(292, 22);
            this.menuCollectionAdd.Text = "添加到收藏夹(&D)";
            this.menuCollectionAdd.Click += new System.EventHandler(this.menuCollectionAdd_Click);
            // 
            // menuCollectionAllAdd
            // 
            this.menuCollectionAllAdd.Name = "menuCollectionAllAdd";
            this.menuCollectionAllAdd.ShortcutKeyDisplayString = "Ctrl+Shift+D";
            this.menuCollectionAllAdd.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.D)));
            this.menuCollectionAllAdd.Size = new System.Drawing.Size(292, 22);
            this.menuCollectionAllAdd.Text = "添加所有页面到收藏夹(&B)";
            this.menuCollectionAllAdd.Click += new System.EventHandler(this.menuCollectionAllAdd_Click);
            // 
            // menuOpenCollection
            // 
            this.menuOpenCollection.Name = "menuOpenCollection";
            this.menuOpenCollection.Size = new System.Drawing.Size(292, 22);
            this.menuOpenCollection.Text = "整理收藏(&M)";
            this.menuOpenCollection.Click += new System.EventHandler(this.menuOpenCollection_Click);
            // 
            // menuImportCollection
            // 
            this.menuImportCollection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemImportForIE,
            this.MenuItemImportForFile});
            this.menuImportCollection.Name = "menuImportCollection";
            this.menuImportCollection.Size = new System.Drawing.Size(292, 22);
            this.menuImportCollection.Text = "导入收藏(&I)";
            // 
            // MenuItemImportForIE
            // 
            this.MenuItemImportForIE.Name = "MenuItemImportForIE";
            this.MenuItemImportForIE.Size = new System.Drawing.Size(195, 22);
            this.MenuItemImportForIE.Text = "从IE浏览器导入收藏(&I)";
            this.MenuItemImportForIE.Click += new System.EventHandler(this.MenuItemImportForIE_Click);
            // 
            // MenuItemImportForFile
            // 
            this.MenuItemImportForFile.Name = "MenuItemImportForFile";
            this.MenuItemImportForFile.Size = new System.Drawing.Size(195, 22);
            this.MenuItemImportForFile.Text = "从文件导入收藏(&F)";
            this.MenuItemImportForFile.Click += new System.EventHandler(this.MenuItemImportForFile_Click);
            // 
            // menuExportCollection
            // 
            this.menuExportCollection.Name = "menuExportCollection";
            this.menuExportCollection.Size = new System.Drawing.Size(292, 22);
            this.menuExportCollection.Text = "导出收藏(&O)";
            this.menuExportCollection.Click += new System.EventHandler(this.menuExportCollection_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(289, 6);
            // 
            // MenuTools
            // 
            this.MenuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDownload,
            this.toolStripSeparator11,
            this.menuShowSctiptError,
            this.menuDelHistory,
            this.广告过滤ToolStripMenuItem,
            this.menuSpeakersMute,
            this.menuCopyScreenFull,
            this.toolStripSeparator12,
            this.menuOptions,
            this.menuSetInternet});
            this.MenuTools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MenuTools.Name = "MenuTools";
            this.MenuTools.Size = new System.Drawing.Size(61, 21);
            this.MenuTools.Text = "工具(&D)";
            this.MenuTools.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuDownload
            // 
            this.menuDownload.Name = "menuDownload";
            this.menuDownload.Size = new System.Drawing.Size(219, 22);
            this.menuDownload.Text = "闪闪下载(&L)";
            this.menuDownload.Click += new System.EventHandler(this.menuDownload_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(216, 6);
            // 
            // menuShowSctiptError
            // 
            this.menuShowSctiptError.Name = "menuShowSctiptError";
            this.menuShowSctiptError.Size = new System.Drawing.Size(219, 22);
            this.menuShowSctiptError.Text = "查看脚本错误(&E)";
            this.menuShowSctiptError.Click += new System.EventHandler(this.menuShowSctiptError_Click);
            // 
            // menuDelHistory
            // 
            this.menuDelHistory.Name = "menuDelHistory";
            this.menuDelHistory.Size = new System.Drawing.Size(219, 22);
            this.menuDelHistory.Text = "清除浏览记录(&D)";
            this.menuDelHistory.Click += new System.EventHandler(this.menuDelHistory_Click);
            // 
            // 广告过滤ToolStripMenuItem
            // 
            this.广告过滤ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.启用弹出窗口拦截PToolStripMenuItem,
            this.启用ActiveX控件安装ToolStripMenuItem});
            this.广告过滤ToolStripMenuItem.Name = "广告过滤ToolStripMenuItem";
            this.广告过滤ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.广告过滤ToolStripMenuItem.Text = "广告过滤(&A)";
            // 
            // 启用弹出窗口拦截PToolStripMenuItem
            // 
            this.启用弹出窗口拦截PToolStripMenuItem.Name = "启用弹出窗口拦截PToolStripMenuItem";
            this.启用弹出窗口拦截PToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.启用弹出窗口拦截PToolStripMenuItem.Text = "启用弹出窗口拦截(&P)";
            // 
            // 启用ActiveX控件安装ToolStripMenuItem
            // 
            this.启用ActiveX控件安装ToolStripMenuItem.Name = "启用ActiveX控件安装ToolStripMenuItem";
            this.启用ActiveX控件安装ToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.启用ActiveX控件安装ToolStripMenuItem.Text = "启用ActiveX控件安装提示(&X)";
            // 
            // menuSpeakersMute
            // 
            this.menuSpeakersMute.Name = "menuSpeakersMute";
            this.menuSpeakersMute.ShortcutKeyDisplayString = "Alt+W";
            this.menuSpeakersMute.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.W)));
            this.menuSpeakersMute.Size = new System.Drawing.Size(219, 22);
            this.menuSpeakersMute.Text = "页面静音(&V)";
            this.menuSpeakersMute.Click += new System.EventHandler(this.menuSpeakersMute_Click);
            // 
            // menuCopyScreenFull
            // 
            this.menuCopyScreenFull.Name = "menuCopyScreenFull";
            this.menuCopyScreenFull.ShortcutKeyDisplayString = "Ctrl+Shift+X";
            this.menuCopyScreenFull.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.X)));
            this.menuCopyScreenFull.Size = new System.Drawing.Size(219, 22);
            this.menuCopyScreenFull.Text = "页面截图(&X)";
            this.menuCopyScreenFull.Click += new System.EventHandler(this.menuCopyScreenFull_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(216, 6);
            // 
            // menuOptions
            // 
            this.menuOptions.Name = "menuOptions";
            this.menuOptions.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.menuOptions.Size = new System.Drawing.Size(219, 22);
            this.menuOptions.Text = "选项(&S)";
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // menuSetInternet
            // 
            this.menuSetInternet.Name = "menuSetInternet";
            this.menuSetInternet.Size = new System.Drawing.Size(219, 22);
            this.menuSetInternet.Text = "Internet选项(&O)";
            this.menuSetInternet.Click += new System.EventHandler(this.menuSetInternet_Click);
            // 
            // MenuHile
            // 
            this.MenuHile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelp,
            this.menuUpdate,
            this.toolStripSeparator13,
            this.menuAbout});
            this.MenuHile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.MenuHile.Name = "MenuHile";
            this.MenuHile.Size = new System.Drawing.Size(61, 21);
            this.MenuHile.Text = "帮助(H)";
            this.MenuHile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // menuHelp
            // 
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(152, 22);
            this.menuHelp.Text = "帮助(&H)";
            this.menuHelp.Visible = false;
            // 
            // menuUpdate
            // 
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Size = new System.Drawing.Size(152, 22);
            this.menuUpdate.Text = "在线升级(&P)";
            this.menuUpdate.Visible = false;
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(149, 6);
            this.toolStripSeparator13.Visible = false;
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(152, 22);
            this.menuAbout.Text = "关于(&A)";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.mainPanel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.titleBar1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(786, 475);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(7, 68);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(786, 500);
            this.toolStripContainer1.TabIndex = 11;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.toolStripContainer1.TopToolStripPanel.ContextMenuStrip = this.cMenuToolsBar;
            // 
            // cMenuToolsBar
            // 
            this.cMenuToolsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemCollection,
            this.tsMenuItemOften});
            this.cMenuToolsBar.Name = "cMenuToolsBar";
            this.cMenuToolsBar.Size = new System.Drawing.Size(137, 48);
            // 
            // tsMenuItemCollection
            // 
            this.tsMenuItemCollection.Name = "tsMenuItemCollection";
            this.tsMenuItemCollection.Size = new System.Drawing.Size(136, 22);
            this.tsMenuItemCollection.Text = "收藏栏";
            this.tsMenuItemCollection.Click += new System.EventHandler(this.tsMenuItemCollection_Click);
            // 
            // tsMenuItemOften
            // 
            this.tsMenuItemOften.Name = "tsMenuItemOften";
            this.tsMenuItemOften.Size = new System.Drawing.Size(136, 22);
            this.tsMenuItemOften.Text = "最常访问栏";
            this.tsMenuItemOften.Click += new System.EventHandler(this.tsMenuItemOften_Click);
            // 
            // tsBtnOften
            // 
            this.tsBtnOften.Name = "tsBtnOften";
            this.tsBtnOften.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 6);
            // 
            // cMenuZOOM
            // 
            this.cMenuZOOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemPerDec20,
            this.tsMenuItemPerAdd20,
            this.toolStripMenuItem1,
            this.tsMenuItemPer50,
            this.tsMenuItemPer75,
            this.tsMenuItemPer100,
            this.tsMenuItemPer150,
            this.tsMenuItemPer200,
            this.toolStripMenuItem2,
            this.tsMenuItemSetPer});
            this.cMenuZOOM.Name = "cMenuZOOM";
            this.cMenuZOOM.Size = new System.Drawing.Size(197, 192);
            // 
            // tsMenuItemPerDec20
            // 
            this.tsMenuItemPerDec20.Name = "tsMenuItemPerDec20";
            this.tsMenuItemPerDec20.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPerDec20.Text = "缩放比例 -20%";
            this.tsMenuItemPerDec20.Click += new System.EventHandler(this.tsMenuItemPerDec20_Click);
            // 
            // tsMenuItemPerAdd20
            // 
            this.tsMenuItemPerAdd20.Name = "tsMenuItemPerAdd20";
            this.tsMenuItemPerAdd20.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPerAdd20.Text = "缩放比例 +20%";
            this.tsMenuItemPerAdd20.Click += new System.EventHandler(this.tsMenuItemPerAdd20_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // tsMenuItemPer50
            // 
            this.tsMenuItemPer50.Name = "tsMenuItemPer50";
            this.tsMenuItemPer50.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPer50.Text = "50%";
            this.tsMenuItemPer50.Click += new System.EventHandler(this.tsMenuItemPer50_Click);
            // 
            // tsMenuItemPer75
            // 
            this.tsMenuItemPer75.Name = "tsMenuItemPer75";
            this.tsMenuItemPer75.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPer75.Text = "75%";
            this.tsMenuItemPer75.Click += new System.EventHandler(this.tsMenuItemPer75_Click);
            // 
            // tsMenuItemPer100
            // 
            this.tsMenuItemPer100.Name = "tsMenuItemPer100";
            this.tsMenuItemPer100.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPer100.Text = "缩放比例 100%";
            this.tsMenuItemPer100.Click += new System.EventHandler(this.tsMenuItemPer100_Click);
            // 
            // tsMenuItemPer150
            // 
            this.tsMenuItemPer150.Name = "tsMenuItemPer150";
            this.tsMenuItemPer150.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPer150.Text = "150%";
            this.tsMenuItemPer150.Click += new System.EventHandler(this.tsMenuItemPer150_Click);
            // 
            // tsMenuItemPer200
            // 
            this.tsMenuItemPer200.Name = "tsMenuItemPer200";
            this.tsMenuItemPer200.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemPer200.Text = "200%";
            this.tsMenuItemPer200.Click += new System.EventHandler(this.tsMenuItemPer200_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 6);
            // 
            // tsMenuItemSetPer
            // 
            this.tsMenuItemSetPer.Name = "tsMenuItemSetPer";
            this.tsMenuItemSetPer.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemSetPer.Text = "将该缩放比例设为默认";
            this.tsMenuItemSetPer.Click += new System.EventHandler(this.tsMenuItemSetPer_Click);
            // 
            // cMenuToolStripItem
            // 
            this.cMenuToolStripItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemOpenUrl,
            this.tsMenuItemCopyUrl,
            this.toolStripMenuItem5,
            this.tsMenuItemReName,
            this.tsMenuItemDelUrl});
            this.cMenuToolStripItem.Name = "cMenuToolStripItem";
            this.cMenuToolStripItem.Size = new System.Drawing.Size(148, 98);
            // 
            // tsMenuItemOpenUrl
            // 
            this.tsMenuItemOpenUrl.Name = "tsMenuItemOpenUrl";
            this.tsMenuItemOpenUrl.Size = new System.Drawing.Size(147, 22);
            this.tsMenuItemOpenUrl.Text = "打开(&O)";
            this.tsMenuItemOpenUrl.Click += new System.EventHandler(this.tsMenuItemOpenUrl_Click);
            // 
            // tsMenuItemCopyUrl
            // 
            this.tsMenuItemCopyUrl.Name = "tsMenuItemCopyUrl";
            this.tsMenuItemCopyUrl.Size = new System.Drawing.Size(147, 22);
            this.tsMenuItemCopyUrl.Text = "复制网址URL";
            this.tsMenuItemCopyUrl.Click += new System.EventHandler(this.tsMenuItemCopyUrl_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(144, 6);
            // 
            // tsMenuItemReName
            // 
            this.tsMenuItemReName.Name = "tsMenuItemReName";
            this.tsMenuItemReName.Size = new System.Drawing.Size(147, 22);
            this.tsMenuItemReName.Text = "重命名(&R)";
            this.tsMenuItemReName.Click += new System.EventHandler(this.tsMenuItemReName_Click);
            // 
            // tsMenuItemDelUrl
            // 
            this.tsMenuItemDelUrl.Name = "tsMenuItemDelUrl";
            this.tsMenuItemDelUrl.Size = new System.Drawing.Size(147, 22);
            this.tsMenuItemDelUrl.Text = "删除(&D)";
            this.tsMenuItemDelUrl.Click += new System.EventHandler(this.tsMenuItemDelUrl_Click);
            // 
            // LoadIcon
            // 
            this.LoadIcon.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.LoadIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LoadIcon.Image = global::CalviMex.Properties.Resources.Loading;
            this.LoadIcon.ImageTransparentColor = System.Drawing.Color.White;
            this.LoadIcon.Name = "LoadIcon";
            this.LoadIcon.Size = new System.Drawing.Size(16, 20);
            // 
            // LoadStateStr
            // 
            this.LoadStateStr.AutoSize = false;
            this.LoadStateStr.BackColor = System.Drawing.Color.Transparent;
            this.LoadStateStr.Name = "LoadStateStr";
            this.LoadStateStr.Size = new System.Drawing.Size(82, 20);
            this.LoadStateStr.Text = "LoadStateStr";
            this.LoadStateStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stBtnZOOM
            // 
            this.stBtnZOOM.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.stBtnZOOM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.stBtnZOOM.Image = ((System.Drawing.Image)(resources.GetObject("stBtnZOOM.Image")));
            this.stBtnZOOM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stBtnZOOM.Name = "stBtnZOOM";
            this.stBtnZOOM.Size = new System.Drawing.Size(96, 22);
            this.stBtnZOOM.Text = "缩放：100%";
            this.stBtnZOOM.ToolTipText = "浏览器缩放功能";
            this.stBtnZOOM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stBtnZOOM_MouseDown);
            // 
            // tsBtnFiltration
            // 
            this.tsBtnFiltration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnFiltration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFiltration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(99)))), ((int)(((byte)(146)))));
            this.tsBtnFiltration.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFiltration.Image")));
            this.tsBtnFiltration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFiltration.Name = "tsBtnFiltration";
            this.tsBtnFiltration.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFiltration.Text = "过滤功能";
            this.tsBtnFiltration.Click += new System.EventHandler(this.tsBtnFiltration_Click);
            // 
            // tsBtnPrivate
            // 
            this.tsBtnPrivate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnPrivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrivate.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrivate.Image")));
            this.tsBtnPrivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrivate.Name = "tsBtnPrivate";
            this.tsBtnPrivate.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrivate.Text = "个人私隐浏览模式设置";
            this.tsBtnPrivate.Click += new System.EventHandler(this.tsBtnPrivate_Click);
            // 
            // tsBtnBrowserMode
            // 
            this.tsBtnBrowserMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnBrowserMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBrowserMode.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnBrowserMode.Image")));
            this.tsBtnBrowserMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBrowserMode.Name = "tsBtnBrowserMode";
            this.tsBtnBrowserMode.Size = new System.Drawing.Size(23, 22);
            this.tsBtnBrowserMode.Text = "单一分页或多分页浏览模式设置";
            this.tsBtnBrowserMode.Click += new System.EventHandler(this.tsBtnBrowserMode_Click);
            // 
            // tsBtnSound
            // 
            this.tsBtnSound.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnSound.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSound.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSound.Image")));
            this.tsBtnSound.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSound.Name = "tsBtnSound";
            this.tsBtnSound.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSound.Text = "页面声音控制";
            this.tsBtnSound.Click += new System.EventHandler(this.tsBtnSound_Click);
            // 
            // tsSeparator
            // 
            this.tsSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator.Name = "tsSeparator";
            this.tsSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnDownLoad
            // 
            this.tsBtnDownLoad.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnDownLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDownLoad.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDownLoad.Image")));
            this.tsBtnDownLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDownLoad.Name = "tsBtnDownLoad";
            this.tsBtnDownLoad.Size = new System.Drawing.Size(23, 22);
            this.tsBtnDownLoad.Text = "下载管理";
            this.tsBtnDownLoad.Click += new System.EventHandler(this.tsBtnDownLoad_Click);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Maximum = 31000;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 14);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            // 
            // BottomTools
            // 
            this.BottomTools.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.BottomTools.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(217)))), ((int)(((byte)(241)))));
            this.BottomTools.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(178)))), ((int)(((byte)(227)))));
            this.BottomTools.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.BottomTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadIcon,
            this.LoadStateStr,
            this.stBtnZOOM,
            this.tsBtnFiltration,
            this.tsBtnPrivate,
            this.tsBtnBrowserMode,
            this.tsBtnSound,
            this.tsSeparator,
            this.tsBtnDownLoad,
            this.toolStripProgressBar1});
            this.BottomTools.Location = new System.Drawing.Point(7, 568);
            this.BottomTools.Name = "BottomTools";
            this.BottomTools.Size = new System.Drawing.Size(786, 25);
            this.BottomTools.StylePlan = DorsaVia.GToolBar.mStylePlan.Novice;
            this.BottomTools.TabIndex = 6;
            this.BottomTools.Text = "BottomTools1";
            this.BottomTools.SizeChanged += new System.EventHandler(this.BottomTools_SizeChanged);
            // 
            // mainPanel1
            // 
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.Location = new System.Drawing.Point(0, 30);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.Size = new System.Drawing.Size(786, 445);
            this.mainPanel1.TabIndex = 10;
            // 
            // titleBar1
            // 
            this.titleBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.titleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar1.Location = new System.Drawing.Point(0, 0);
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(786, 30);
            this.titleBar1.TabIndex = 9;
            // 
            // navigateBar1
            // 
            this.navigateBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.navigateBar1.ContextMenuStrip = this.cMenuToolsBar;
            this.navigateBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigateBar1.Location = new System.Drawing.Point(7, 28);
            this.navigateBar1.Name = "navigateBar1";
            this.navigateBar1.Size = new System.Drawing.Size(786, 40);
            this.navigateBar1.TabIndex = 7;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(221)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.CloseBoxSize = new System.Drawing.Size(28, 18);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.TopMenuStrip);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.BottomTools);
            this.Controls.Add(this.navigateBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.Radius = 16;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.TopMenuStrip.ResumeLayout(false);
            this.TopMenuStrip.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.cMenuToolsBar.ResumeLayout(false);
            this.cMenuZOOM.ResumeLayout(false);
            this.cMenuToolStripItem.ResumeLayout(false);
            this.BottomTools.ResumeLayout(false);
            this.BottomTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MainPanel mainPanel1;

        public System.Windows.Forms.MenuStrip TopMenuStrip;
        public System.Windows.Forms.ToolStripMenuItem MenuFile;
        public System.Windows.Forms.ToolStripMenuItem MenuEdit;
        public System.Windows.Forms.ToolStripMenuItem MenuShowObj;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem MenuTools;
        public System.Windows.Forms.ToolStripMenuItem MenuHile;
        private System.Windows.Forms.ToolStripMenuItem menuCreateNew;
        private System.Windows.Forms.ToolStripMenuItem menuCreatePage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuPrint;
        private System.Windows.Forms.ToolStripMenuItem menuPrintPreview;
        private TitleBar titleBar1;
        private System.Windows.Forms.ToolStripMenuItem menuCreateNewWindow;
        private System.Windows.Forms.ToolStripMenuItem menuItemClipboardUrl;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyCurrentPage;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpenHomePage;
        private System.Windows.Forms.ToolStripMenuItem menuOpenFile;
        private System.Windows.Forms.ToolStripMenuItem menuPageSave;
        private System.Windows.Forms.ToolStripMenuItem menuComeBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuPageProperty;
        private System.Windows.Forms.ToolStripMenuItem menuOffline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuCloseCurrentPage;
        private System.Windows.Forms.ToolStripMenuItem menuCloseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuCut;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripMenuItem menuPlaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem menuFind;
        private System.Windows.Forms.ToolStripMenuItem menuToolsBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem menuRefreshCurrent;
        private System.Windows.Forms.ToolStripMenuItem menuRefreshAll;
        private System.Windows.Forms.ToolStripMenuItem menuStopAll;
        private System.Windows.Forms.ToolStripMenuItem menuStopCurrent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem menuShowCode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menuFullScreen;
        private System.Windows.Forms.ToolStripMenuItem menuCollectionAdd;
        private System.Windows.Forms.ToolStripMenuItem menuCollectionAllAdd;
        private System.Windows.Forms.ToolStripMenuItem menuOpenCollection;
        private System.Windows.Forms.ToolStripMenuItem menuImportCollection;
        private System.Windows.Forms.ToolStripMenuItem menuExportCollection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportForIE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImportForFile;
        private System.Windows.Forms.ToolStripMenuItem menuDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem menuDelHistory;
        private System.Windows.Forms.ToolStripMenuItem 广告过滤ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuSpeakersMute;
        private System.Windows.Forms.ToolStripMenuItem menuCopyScreenFull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem menuOptions;
        private System.Windows.Forms.ToolStripMenuItem menuSetInternet;
        private System.Windows.Forms.ToolStripMenuItem 启用弹出窗口拦截PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 启用ActiveX控件安装ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;

        private System.Windows.Forms.ToolStripContainer	toolStripContainer1;
        private System.Windows.Forms.ToolStripButton tsBtnOften;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ContextMenuStrip	cMenuZOOM;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPerDec20;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPerAdd20;
        private System.Windows.Forms.ToolStripSeparator	toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPer50;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPer75;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPer100;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPer150;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemPer200;
        private System.Windows.Forms.ToolStripSeparator	toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemSetPer;
        private System.Windows.Forms.ContextMenuStrip cMenuToolsBar;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemCollection;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemOften;
        private System.Windows.Forms.ToolStripMenuItem menuCollection;
        private System.Windows.Forms.ToolStripMenuItem menuOften;
        private System.Windows.Forms.ToolStripMenuItem menuItemPerDec20;
        private System.Windows.Forms.ToolStripMenuItem menuItemPerAdd20;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItemPer50;
        private System.Windows.Forms.ToolStripMenuItem menuItemPer75;
        private System.Windows.Forms.ToolStripMenuItem menuItemPer100;
        private System.Windows.Forms.ToolStripMenuItem menuItemPer150;
        private System.Windows.Forms.ToolStripMenuItem menuItemPer200;
        private System.Windows.Forms.ToolStripSeparator 将该缩放比例设为默认ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetPer;
        private System.Windows.Forms.ContextMenuStrip	cMenuToolStripItem;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemOpenUrl;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemCopyUrl;
        private System.Windows.Forms.ToolStripSeparator	toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemReName;
        private System.Windows.Forms.ToolStripMenuItem	tsMenuItemDelUrl;
        private System.Windows.Forms.ToolStripMenuItem menuShowSctiptError;

        public System.Windows.Forms.ToolStripStatusLabel LoadIcon;
        public System.Windows.Forms.ToolStripStatusLabel LoadStateStr;
        private System.Windows.Forms.ToolStripButton stBtnZOOM;
        private System.Windows.Forms.ToolStripButton tsBtnFiltration;
        private System.Windows.Forms.ToolStripButton tsBtnPrivate;
        private System.Windows.Forms.ToolStripButton tsBtnBrowserMode;
        private System.Windows.Forms.ToolStripButton tsBtnSound;
        private System.Windows.Forms.ToolStripSeparator tsSeparator;
        private System.Windows.Forms.ToolStripButton tsBtnDownLoad;

        private DorsaVia.GToolStripProgressBar	toolStripProgressBar1;
        private DorsaVia.GToolBar		BottomTools;
        private DorsaVia.GSoundControl	gSoundControl1;
        private System.Windows.Forms.ToolStripMenuItem	menuBottomBar;
        public NavigateBar	navigateBar1;
    }
}
