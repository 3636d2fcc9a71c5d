/*
 * Hosts the browser's main window. It restores the saved size and toolbar choices, publishes its
 * panels and bars through SysShare, and routes menu, status-bar and context-menu commands either
 * to MainMenuClass helpers or, as text messages, to the exeContainer of the current page or of
 * every page. Pages report back through WM_COPYDATA strings, which DefWndProc passes to
 * MessageProcessing and which are dispatched to MsgProc by MsgType. Persistent choices live in the
 * SysSetHelper singleton: each toggle handler updates the UI from the old value and flips the
 * setting last, and the closing events save window geometry and the run count. Full-screen mode
 * moves the title bar, navigation bar, toolbars and menu into a floating panel, which a 500 ms
 * timer shows when the cursor reaches the top of the screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DorsaVia;
using GalmeRia;

namespace CalviMex
{
	public partial class MainForm : GForm, DorsaVia.IFullScreen, GalmeRia.IDownload
	{
		/// <summary>
		/// One-shot startup timer. It fires two seconds after load to check the default browser and
		/// resume downloads, then stops itself.
		/// </summary>
		private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Ticks every second for the life of the form and prunes finished threads from the
		/// download thread list.
		/// </summary>
		private System.Windows.Forms.Timer _threadtimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Polls the cursor every 500 ms while in full-screen mode. FullScreen starts it, and its
		/// own tick stops it once IsFullScreen is false.
		/// </summary>
		private System.Windows.Forms.Timer FullTimer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Address given to the constructor; MainForm_Load opens it as the first page.
		/// </summary>
		private string _Url;
		/// <summary>
		/// Floating top panel for full-screen mode. LoadFullScreenPanel creates it on first use and
		/// reuses it afterwards, so it stays null until full screen is first entered.
		/// </summary>
		private DorsaVia.CaptionPanel pnlFullTop;
		/// <summary>
		/// Receives the page messages dispatched by MessageProcessing. It is assigned only in
		/// MainForm_Load, so page messages depend on the form having loaded.
		/// </summary>
		private MsgProc _msgProc;
		/// <summary>
		/// Bookmark strip built by InitToolBar. When toggled, it is added to or removed from the
		/// top panel rather than recreated.
		/// </summary>
		private CollectionToolStrip toolStrip_Collection;
		/// <summary>
		/// Frequently-visited strip, handled like the bookmark strip. ToolStripReSize reads its
		/// Visible flag to decide whether the bookmark strip must share the width.
		/// </summary>
		private HistoryToolStrip toolStrip_Often;
		private bool IsFullPanelShow;

		/// <summary>
		/// The two private-mode popups are created once and reused; tsBtnPrivate_Click shows one
		/// and hides the other.
		/// </summary>
		private FormPrivateDialog1 fPrivateDialog1 = new FormPrivateDialog1();
		private FormPrivateDialog2 fPrivateDialog2 = new FormPrivateDialog2();
		/// <summary>
		/// Sound popups, reused the same way by tsBtnSound_Click.
		/// </summary>
		private FormSoundDialog1 fSoundDialog1 = new FormSoundDialog1();
		private FormSoundDialog2 fSoundDialog2 = new FormSoundDialog2();
		/// <summary>
		/// Holds the two toolbar strips while they sit in the full-screen floating panel.
		/// StandardScreen puts them back into the top panel.
		/// </summary>
		private System.Windows.Forms.ToolStripPanel full_tsPanel = new System.Windows.Forms.ToolStripPanel();

		#region 消息机制
		[DllImport("User32.dll", EntryPoint="SendMessage")]
		private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
		[DllImport("User32.dll")]
		private static extern int FindWindow(string lpClassName, string lpWindowName);
		/// <summary>
		/// Sequential ANSI layout; lpData is marshalled as a pointer to a null-terminated ANSI
		/// string.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)] 
		public struct COPYDATASTRUCT 
		{ 
			public IntPtr dwData; 
			public int cbData; 
			[MarshalAs(UnmanagedType.LPStr)] 
			public string lpData; 
		}
		/// <summary>
		/// Windows message number of WM_COPYDATA, matched in DefWndProc.
		/// </summary>
		private const int WM_COPYDATA = 0x4A;
		#endregion

		//注册表处理类
		private SysSetHelper _helper = SysSetHelper.Instance;

		public MainForm(string url)
		{
			this._Url = url;
			// The data folder beside the executable is set before CheckDirectory runs, so the
			// check applies to that folder.
			SysData.DataDirectory = Application.StartupPath + "\\Data\\";
			SysData.CheckDirectory();
			InitializeComponent();
			// Mono's font scaling widens the bar's hosted control but not its place on the status
			// bar, where it would cover the download button.
			this.toolStripProgressBar1.Control.Width = this.toolStripProgressBar1.Width;
			// Runs after InitializeComponent, because the layout code sets WindowState to
			// Maximized and StartPosition to CenterScreen, and the saved values must override
			// both.
			SetFormSize();
			SetToolButtonImage();
			// The caption and the Options menu both take the configured software name; the menu
			// text becomes that name followed by its own text.
			this.Text = SysSetHelper.Instance.SoftName;
			this.menuOptions.Text = SysSetHelper.Instance.SoftName + this.menuOptions.Text;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// A run count of zero marks the first start, when the five data tables are created.
			// FormClosed raises the count, so later starts skip this block.
			if(this._helper.RunCount == 0)
			{
				SysData.Collection.CreateTable();
				SysData.History.CreateTable();
				SysData.Download.CreateTable();
				SysData.Icon.CreateTable();
				SysData.Site.CreateTable();
			}
			// MessageProcessing calls into _msgProc, so WM_COPYDATA handling relies on this
			// assignment.
			this._msgProc = new MsgProc(this);
			// These static references let other classes reach the form, panels, bars, status
			// labels and zoom button. They are filled before AddWebBrowser opens the first page.
			SysShare.mainForm = this;
			SysShare.mainPanel = this.mainPanel1;
			SysShare.titleBar = this.titleBar1;
			SysShare.navigateBar = this.navigateBar1;
			SysShare.LoadIcon = this.LoadIcon;
			SysShare.LoadStateStr = this.LoadStateStr;
			SysShare.CurrentZoomButton = this.stBtnZOOM;
			// Opens the address passed to the constructor as the first page.
			SysShare.AddWebBrowser(this._Url);
			//启用左侧面板按钮
			this.titleBar1.sideButton1.Click += new System.EventHandler(this.SideButton_Click);
			// This form implements GalmeRia.IDownload, so download tasks report progress and
			// dialogs back through the members of this class.
			GalmeRia.Task.MainForm = SysShare.mainForm as GalmeRia.IDownload;
			// Must run before the resize handler is called two lines below, because
			// ToolStripReSize reads both toolbar strips that InitToolBar creates.
			this.InitToolBar();
			this.toolStripContainer1.TopToolStripPanel.Resize += new System.EventHandler(this.toolStripContainer1_TopToolStripPanel_Resize);
			// Called once by hand so the strips get their widths without waiting for the first
			// real resize.
			this.toolStripContainer1_TopToolStripPanel_Resize(this.toolStripContainer1.TopToolStripPanel, EventArgs.Empty);
			#region 启动定时检测默认浏览器及自动下载
			this._timer.Interval=2000;
			this._timer.Tick += new EventHandler(this._timer_Tick);
			this._timer.Start();
			#endregion

			#region 启动自动结束线程委托方法
			this._threadtimer.Interval=1000;
			this._threadtimer.Tick += new EventHandler(this._threadtimer_Tick);
			this._threadtimer.Start();

			// Prepared here but left stopped; only FullScreen starts it.
			this.FullTimer.Interval=500;
			this.FullTimer.Tick += new EventHandler(this.FullTimer_Tick);
			this.FullTimer.Enabled=false;
			this.FullTimer.Stop();
			#endregion
			//地址状态列表初始绑定
			this.navigateBar1.URL.LoadAddressItem();
			//页面声音控制
			this.gSoundControl1.Handle = this.Handle;
			// The speaker mute follows the saved sound setting: sound open means unmuted.
			// tsBtnSound_Click keeps the mute and the setting in step afterwards.
			if(this._helper.IsSoundOpen)
			{
				this.gSoundControl1.SystemSpeakersMute = false;
			}
			else
			{
				this.gSoundControl1.SystemSpeakersMute = true;
			}

			#region 显示隐藏底部菜单栏
			// Visibility of the bottom bar follows the saved setting. The IcoClick image serves as
			// the check mark on the menu item, and null means unchecked.
			if(this._helper.ShowBottomTools)
			{
				this.BottomTools.Visible = true;
				this.menuBottomBar.Image = global::CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			else
			{
				this.BottomTools.Visible = false;
				this.menuBottomBar.Image = null;
			}

			#endregion

			#region 图片资源修改

			// The download button starts with the static icon; Downloading switches it to the
			// animated GIF.
			this.tsBtnDownLoad.Image = CalviMex.Properties.Resources.Download_Icon.ToBitmap();

			#endregion
		}

		#region 启动相关处理方法
		private void _threadtimer_Tick(object sender, EventArgs e)
		{
			int count = GalmeRia.Task.DownloadThreadList.Count;
			// Walks the list from the end so that removing an item does not shift items not yet
			// visited. With three threads and the second one stopped, i=3 keeps index 2, i=2
			// removes index 1, and i=1 still checks index 0.
			for(int i=count; i>0; i--)
			{
				if(GalmeRia.Task.DownloadThreadList[i-1].ThreadState == ThreadState.Stopped)
				{
					GalmeRia.Task.DownloadThreadList.Remove(GalmeRia.Task.DownloadThreadList[i-1]);
				}
			}
			GC.Collect();
		}

		private void _timer_Tick(object sender, EventArgs e)
		{
			// Stops itself on the first tick, so the checks below run once per start.
			this._timer.Stop();
			this._timer.Enabled = false;
			//检测是否自启动默认浏览器
			if(SysSetHelper.Instance.IsCheckDefaultBrowser)
			{
				// The dialog is shown, modally over this form, only when the setting asks for the
				// check and the reported default browser name does not contain the app's own name.
				if(!CalviMex.DefaultBrowser.GetDefaultBrowerName().Contains("CalviMex"))
				{
					FormDefaultBrowserDialog frmDefaultBrowserDialog = new FormDefaultBrowserDialog();
					frmDefaultBrowserDialog.ShowDialog(this);
				}
			}

			if(SysSetHelper.Instance.IsAutoDownload)
			{
				// Rows with DownloadState 0 and IsOver 0 are the candidates for resuming.
				DataTable dt = SysData.Download.GetTable("DownloadState=0 and IsOver=0");
				int count = SysSetHelper.Instance.DownloadTasks;
				// Starts at most DownloadTasks rows, in table order, and breaks when the rows run
				// out. With DownloadTasks 3 and two matching rows, two tasks start; with five
				// rows, the first three start.
				for(int i=0; i<count; i++)
				{
					if(i > dt.Rows.Count - 1)
						break;
					DataRow dr = dt.Rows[i];
					// Column values are cast directly: DownloadState to int, IsOver to bool, and
					// both byte counts to long. A column holding another type makes the cast
					// throw.
					GalmeRia.Task.Add(dr["DownloadFileName"].ToString(), dr["DownloadAddress"].ToString(), dr["DownloadFolderPath"].ToString(), dr["DownloadFileSize"].ToString(), (int)dr["DownloadState"], (bool)dr["IsOver"], (long)dr["DownloadByte"], (long)dr["DownloadTotalByte"]);
				}
				dt.Dispose();
			}
		}
		#endregion

		#region 工具栏添加
		/// <summary>
		/// 初始化工具栏
		/// </summary>
		private void InitToolBar()
		{
			this.toolStripContainer1.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// Each strip is created on every call but added to the top panel only when its setting
			// is on. Both the context-menu item and the View-menu item get IcoClick as a check
			// mark.
			this.toolStrip_Often = new HistoryToolStrip(this);
			this.toolStrip_Often.Location = new System.Drawing.Point(1, 1);
			if(this._helper.ShowToolBarOften)
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Often);
				this.toolStrip_Often.Visible = true;
				this.tsMenuItemOften.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
				this.menuOften.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			else
			{
				this.toolStrip_Often.Visible = false;
				// The Contains test guards the Remove call.
				if(this.toolStripContainer1.TopToolStripPanel.Controls.Contains(this.toolStrip_Often))
				{
					this.toolStripContainer1.TopToolStripPanel.Controls.Remove(this.toolStrip_Often);
				}
				this.tsMenuItemOften.Image = null;
				this.menuOften.Image = null;
			}

			this.toolStrip_Collection = new CollectionToolStrip(this);
			this.toolStrip_Collection.Location = new System.Drawing.Point(1, 1);
			if(this._helper.ShowToolBarCollection)
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Collection);
				this.toolStrip_Collection.Visible = true;
				this.tsMenuItemCollection.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
				this.menuCollection.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			else
			{
				this.toolStrip_Collection.Visible = false;
				if(this.toolStripContainer1.TopToolStripPanel.Controls.Contains(this.toolStrip_Collection))
				{
					this.toolStripContainer1.TopToolStripPanel.Controls.Remove(this.toolStrip_Collection);
				}
				this.tsMenuItemCollection.Image = null;
				this.menuCollection.Image = null;
			}
		}
		#endregion

		#region ToolStrip大小变化处理
		private void toolStripContainer1_TopToolStripPanel_Resize(object sender, EventArgs e)
		{
			Control mControl = sender as Control;
			// Passes the panel's width, so the bookmark strip is limited to half of it when both
			// strips are shown.
			this.ToolStripReSize(this.toolStripContainer1.TopToolStripPanel, mControl.Width);
		}
		#endregion
		
		#region ToolStrip按钮移动
		private void SideButton_Click(object sender, EventArgs e)
		{
			// Toggles the left panel. Showing it also makes its content visible and resets the
			// width to 300 px, whatever width it had before.
			if(this.mainPanel1.LeftPanel.Visible == true)
			{
				this.mainPanel1.LeftPanel.Visible = false;
			}
			else
			{
				this.mainPanel1.LeftPanel.Visible = true;
				this.mainPanel1.LeftPanel_Content.Visible = true;
				this.mainPanel1.LeftPanel.Width = 300;
			}
		}
		#endregion
		
		#region ToolBars按钮菜单事件处理
		private void menuShowSctiptError_Click(object sender, System.EventArgs e)
		{
			ScriptErrorManager.Instance.ShowWindow();
		}

		private void menuCopyScreenFull_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CopyScreenFull();
		}

		private void menuOptions_Click(object sender, System.EventArgs e)
		{
			FormOptions frmOp = new FormOptions();
			frmOp.ShowDialog(this);
			frmOp = null;
		}

		private void menuSetInternet_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.SetInternet();
		}

		private void menuSpeakersMute_Click(object sender, System.EventArgs e)
		{
			// Reuses the status-bar handler with EventArgs.Empty, which tsBtnSound_Click takes as
			// the signal to skip the popup, so the menu item and Alt+W toggle without a popup.
			this.tsBtnSound_Click(this.tsBtnSound, EventArgs.Empty);
		}

		private void menuDelHistory_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.DelHistory();
		}

		private void menuDownload_Click(object sender, System.EventArgs e)
		{
			// Reuses the download button's handler, which opens the download window only when none
			// is open.
			this.tsBtnDownLoad_Click(this.tsBtnDownLoad, EventArgs.Empty);
		}

		private void menuCreateNew_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.NewPage();
		}
		
		private void menuCreateNewWindow_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CreateNewWindow();
		}

		private void menuItemCopyCurrentPage_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CopyCurrentPage();			
		}

		private void menuItemOpenHomePage_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.OpenHomePage();
		}

		private void menuItemClipboardUrl_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.ClipboardUrl();
		}

		private void menuOpenFile_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.OpenFile();
		}

		private void menuComeBack_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.ComeBack();
		}

		private void menuPageProperty_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.PageProperty();
		}

		private void menuPrint_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.PagePrint();
		}

		private void menuPrintPreview_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.pagePrintPreview();
		}

		private void menuPageSetup_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.PageSetup();
		}

		private void menuPageSave_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.PageSave();
		}

		private void menuOffline_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Offline();
		}

		private void menuCloseCurrentPage_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CloseCurrentPage();
		}

		private void menuCloseAll_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CloseAll();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Exit();
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Cut();
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Copy();
		}

		private void menuPlaster_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Paste();
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.SelectAll();
		}

		private void menuFind_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.Find();
		}

		private void menuCollectionAdd_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CollectionAdd();
		}

		private void menuCollectionAllAdd_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.CollectionAddAll();
		}

		private void menuOpenCollection_Click(object sender, System.EventArgs e)
		{
			// Opens the left panel the way SideButton_Click does, then switches it to the
			// collection view.
			this.mainPanel1.LeftPanel.Visible = true;
			this.mainPanel1.LeftPanel_Content.Visible = true;
			this.mainPanel1.LeftPanel.Width = 300;
			this.mainPanel1.ClickCollection();
		}

		private void menuExportCollection_Click(object sender, System.EventArgs e)
		{
			SysData.Collection.ExportXml();
		}

		private void MenuItemImportForIE_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.ImportIECollection();
		}

		private void MenuItemImportForFile_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.ImportForFile();
		}

		private void menuCollection_Click(object sender, System.EventArgs e)
		{
			// Delegates to the context-menu handler so that both menus update the same check
			// images and setting.
			this.tsMenuItemCollection_Click(sender, EventArgs.Empty);
		}

		private void menuOften_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemOften_Click(sender, EventArgs.Empty);
		}

		private void menuBottomBar_Click(object sender, System.EventArgs e)
		{
			// The branch reads the setting before it is flipped at the end, so the UI is set to
			// the opposite of the old value. For example, true hides the bar, clears the image and
			// leaves the setting false.
			if(this._helper.ShowBottomTools)
			{
				this.BottomTools.Visible = false;
				this.menuBottomBar.Image = null;
			}
			else
			{
				this.BottomTools.Visible = true;
				this.menuBottomBar.Image = global::CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			this._helper.ShowBottomTools = !this._helper.ShowBottomTools;
		}

		private void menuItemPerDec20_Click(object sender, System.EventArgs e)
		{
			// The View-menu zoom items forward to the status-bar context-menu handlers with a null
			// sender, which those handlers do not read.
			this.tsMenuItemPerDec20_Click(null, EventArgs.Empty);
		}

		private void menuItemPerAdd20_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPerAdd20_Click(null, EventArgs.Empty);
		}

		private void menuItemPer50_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPer50_Click(null, EventArgs.Empty);
		}

		private void menuItemPer75_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPer75_Click(null, EventArgs.Empty);
		}

		private void menuItemPer100_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPer100_Click(null, EventArgs.Empty);
		}

		private void menuItemPer150_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPer150_Click(null, EventArgs.Empty);
		}

		private void menuItemPer200_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemPer200_Click(null, EventArgs.Empty);
		}

		private void menuItemSetPer_Click(object sender, System.EventArgs e)
		{
			this.tsMenuItemSetPer_Click(null, EventArgs.Empty);
		}

		private void menuRefreshCurrent_Click(object sender, System.EventArgs e)
		{
			// Sends the "Refresh" command to the current page's container; menuRefreshAll sends
			// the same command to every container in exeList.
			SysShare.CurrentExe.SendMsg("Refresh", MsgType.DoCommand);
		}

		private void menuRefreshAll_Click(object sender, System.EventArgs e)
		{
			foreach(DorsaVia.exeContainer con in SysShare.exeList)
			{
				con.SendMsg("Refresh", MsgType.DoCommand);
			}	
		}

		private void menuStopCurrent_Click(object sender, System.EventArgs e)
		{
			// Same pattern with the "Stop" command, for the current page only.
			SysShare.CurrentExe.SendMsg("Stop", MsgType.DoCommand);
		}

		private void menuStopAll_Click(object sender, System.EventArgs e)
		{
			foreach(DorsaVia.exeContainer con in SysShare.exeList)
			{
				con.SendMsg("Stop", MsgType.DoCommand);
			}	
		}

		private void menuShowCode_Click(object sender, System.EventArgs e)
		{
			MainMenuClass.ShowCode(this.Handle);
		}

		private void menuFullScreen_Click(object sender, System.EventArgs e)
		{
			// Toggles on the base form's IsFullScreen flag; FullScreen and StandardScreen keep
			// that flag current.
			if(this.IsFullScreen == true)
			{
				this.StandardScreen();
			}
			else
			{
				this.FullScreen();
			}
		}
		
		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout frmAbout = new FormAbout();
			frmAbout.ShowDialog(this);
			frmAbout = null;
		}
		#endregion

		#region 将配置参数写成公共方法

		/// <summary>
		/// 设置窗体大小
		/// </summary>
		private void SetFormSize()
		{
			if(this._helper.IsMaximized)
			{
				this.WindowState=FormWindowState.Maximized;
			}
			else
			{
				// Normal is set first, so the size below already gets the normal corners and
				// padding (MainForm_SizeChanged), and the saved position is not centred over.
				this.WindowState=FormWindowState.Normal;
				this.StartPosition = FormStartPosition.Manual;
				// FormSize holds "width,height". Sizes below 800×600 are raised to that minimum.
				// Parsing stops at the first failure and keeps the default for the rest, so
				// "1024,abc" gives 1024×600 and "abc,700" gives 800×600. Fewer than two parts
				// leave the size untouched.
				string[] sizes = this._helper.FormSize.Split(new char[]{','});
				if(sizes.Length >= 2)
				{
					int w = 800, h = 600;
					try
					{
						w = int.Parse(sizes[0]);
						h = int.Parse(sizes[1]);
					}
					catch{}
					if(w < 800)
						this.Width = 800;
					else
						this.Width = w;
					if(h < 600)
						this.Height = 600;
					else
						this.Height = h;
				}
					
				// Top and Left are restored even when no size is stored.
				this.Top = this._helper.FormTop;
				this.Left = this._helper.FormLeft;
			}
			this.Refresh();
		}

		/// <summary>
		/// 设置工具栏按钮图标
		/// </summary>
		private void SetToolButtonImage()
		{
			//1.个人私隐模式
			if(this._helper.IsPrivateMode)
			{
				// Private mode shows IcoPrivate2 when on and IcoPrivate1 when off. Each tooltip
				// below states the current setting.
				this.tsBtnPrivate.Image = CalviMex.Properties.Resources.IcoPrivate2.ToBitmap();
			}
			else
			{
				this.tsBtnPrivate.Image = CalviMex.Properties.Resources.IcoPrivate1.ToBitmap();
			}
			this.tsBtnPrivate.ToolTipText = "私稳保护浏览模式，访问网页不留历史记录，适合在非私人电脑使用\n当前为 " + (this._helper.IsPrivateMode?"启用":"未启用") + " 状态";
			//2.单个、多个标签页模式
			if(this._helper.IsSingleMode)
			{
				this.tsBtnBrowserMode.Image = CalviMex.Properties.Resources.IcoSingle_Window.ToBitmap();
			}
			else
			{
				this.tsBtnBrowserMode.Image = CalviMex.Properties.Resources.IcoMulti_Window.ToBitmap();
			}
			this.tsBtnBrowserMode.ToolTipText = "浏览网页模式，访问网页点击链接时，可选择打开另一个标签页或用同一个标签页显示\n当前为 " + (this._helper.IsSingleMode?"单一标签页显示":"多个标签页显示") + " 状态";
			//3.声音控制模式
			if(this._helper.IsSoundOpen)
			{
				this.tsBtnSound.Image = CalviMex.Properties.Resources.IcoSoundOpen.ToBitmap();
			}
			else
			{
				this.tsBtnSound.Image = CalviMex.Properties.Resources.IcoSoundClose.ToBitmap();
			}
			this.tsBtnSound.ToolTipText = "页面声音控制（可选择是否静音）：当前为 " + (this._helper.IsSoundOpen?"正常插放":"静音") + " 状态";
			//4.浏览器缩放功能
			this.stBtnZOOM.Text = "缩放：" + this._helper.ZoomPer + "%";
			this.stBtnZOOM.ToolTipText = "浏览器缩放功能，当前默认为 " + this._helper.ZoomPer + "%";
		}
		#endregion

		#region 窗体事件处理
		private void MainForm_SizeChanged(object sender, System.EventArgs e)
		{
			//重绘地址状态栏下拉列表
			this.navigateBar1.URL.CloseFormDropDown();
			// A change of width here raises BottomTools_SizeChanged, which recomputes the status
			// label width.
			this.BottomTools.Width = this.Width;
			//设置窗体无边框最大化
			if(this.WindowState == FormWindowState.Maximized)
			{
				// When maximized, the form drops its rounded corners, moves the control box to a 4
				// px offset and removes the padding. Normal state restores the 8 px offset and the
				// 6 px side and bottom padding that the layout code starts with. Minimized changes
				// nothing.
				base.RoundStyle = RoundStyle.None;
				base.ControlBoxOffset = new Point(4, 0);
				this.Padding = new Padding(0, 0, 0, 0);
			}
			else if(this.WindowState==FormWindowState.Normal)
			{
				base.RoundStyle = RoundStyle.All;
				base.ControlBoxOffset = new Point(8, 0);
				this.Padding = new Padding(6, 0, 6, 6);
			}
		}

		private void MainForm_Move(object sender, EventArgs e)
		{
			//重绘地址状态栏下拉列表
			this.navigateBar1.URL.CloseFormDropDown();
		}

		private void stBtnZOOM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Places the menu above the bar, with its right edge 20 px inside the bar's right edge
			// and y set to minus the menu height. With a bar 786 wide and a menu of 197×192, that
			// is (569, -192) in bar coordinates, which are then converted to screen coordinates.
			this.cMenuZOOM.Show(this.BottomTools.PointToScreen(new System.Drawing.Point(this.BottomTools.Width - this.cMenuZOOM.Width - 20, -this.cMenuZOOM.Height)));
		}

		private void tsMenuItemPerDec20_Click(object sender, System.EventArgs e)
		{
			// Lowers the current page's zoom by 20 % of itself, rounded by Convert.ToInt32 (halves
			// round to even), with a floor of 50. For example, 100 gives 80, 75 gives 60, and 60
			// gives 48, which becomes 50.
			int per = SysShare.CurrentExe.ZoomPer - Convert.ToInt32(SysShare.CurrentExe.ZoomPer * 0.2);
			if(per < 50)
				per = 50;
			ChangeZoom(per);
		}
		
		private void tsMenuItemPerAdd20_Click(object sender, System.EventArgs e)
		{
			// Raises the zoom by 20 % of itself, capped at 200: 100 gives 120, 150 gives 180, and
			// 180 gives 216, which becomes 200.
			int per = SysShare.CurrentExe.ZoomPer + Convert.ToInt32(SysShare.CurrentExe.ZoomPer * 0.2);
			if(per > 200)
				per = 200;
			ChangeZoom(per);
		}
		
		private void tsMenuItemPer50_Click(object sender, System.EventArgs e)
		{
			ChangeZoom(50);
		}
		
		private void tsMenuItemPer75_Click(object sender, System.EventArgs e)
		{
			ChangeZoom(75);
		}
		
		private void tsMenuItemPer100_Click(object sender, System.EventArgs e)
		{
			ChangeZoom(100);
		}
		
		private void tsMenuItemPer150_Click(object sender, System.EventArgs e)
		{
			ChangeZoom(150);
		}
		
		private void tsMenuItemPer200_Click(object sender, System.EventArgs e)
		{
			ChangeZoom(200);
		}
		
		private void tsMenuItemSetPer_Click(object sender, System.EventArgs e)
		{
			// Saves the current page's zoom as the default. The button text keeps showing the page
			// value; only the tooltip reports the new default.
			this._helper.ZoomPer = SysShare.CurrentExe.ZoomPer;
			this.stBtnZOOM.ToolTipText = "浏览器缩放功能，当前默认为 " + this._helper.ZoomPer + "%";
		}

		private void tsBtnPrivate_Click(object sender, System.EventArgs e)
		{
			// The branch reads the old value. True means private mode is being turned off, so the
			// icon becomes IcoPrivate1 and popup 2 shows; false turns it on with popup 1.
			if(this._helper.IsPrivateMode)
			{
				this.tsBtnPrivate.Image = CalviMex.Properties.Resources.IcoPrivate1.ToBitmap();
				this.fPrivateDialog1.Hide();
				// x puts the popup's right edge 18 px right of the cursor; y puts its bottom edge
				// 15 px above the cursor (5 px for the other popup).
				int x = Cursor.Position.X - this.fPrivateDialog2.Width + 18, 
					y = Cursor.Position.Y - this.fPrivateDialog2.Height - 15;
				this.fPrivateDialog2.Location = new System.Drawing.Point(x, y);
				this.fPrivateDialog2.ShowForm();
			}
			else
			{
				this.tsBtnPrivate.Image = CalviMex.Properties.Resources.IcoPrivate2.ToBitmap();
				this.fPrivateDialog2.Hide();
				int x = Cursor.Position.X - this.fPrivateDialog1.Width + 18, 
					y = Cursor.Position.Y - this.fPrivateDialog1.Height - 5;
				this.fPrivateDialog1.Location = new System.Drawing.Point(x, y);
				this.fPrivateDialog1.ShowForm();
			}
			// Flipped after the UI changes. The new value is then sent as "True" or "False" by
			// bool.ToString to every page container.
			this._helper.IsPrivateMode = !this._helper.IsPrivateMode;
			//向程序集发消息启用/禁用私稳浏览记录模式
			foreach(DorsaVia.exeContainer con in SysShare.exeList)
			{
				con.SendMsg(this._helper.IsPrivateMode.ToString(), MsgType.PrivateMode);
			}
			this.tsBtnPrivate.ToolTipText = "私稳保护浏览模式，访问网页不留历史记录，适合在非私人电脑使用\n当前为 " + (this._helper.IsPrivateMode?"启用":"未启用") + " 状态";
		}

		private void tsBtnBrowserMode_Click(object sender, System.EventArgs e)
		{
			// Same pattern as private mode: the icon is chosen from the old value, then the
			// setting flips and the new value is broadcast to every page as a SingleMode message.
			if(this._helper.IsSingleMode)
			{
				this.tsBtnBrowserMode.Image = CalviMex.Properties.Resources.IcoMulti_Window.ToBitmap();
			}
			else
			{
				this.tsBtnBrowserMode.Image = CalviMex.Properties.Resources.IcoSingle_Window.ToBitmap();
			}
			this._helper.IsSingleMode = !this._helper.IsSingleMode;
			//向程序集发消息启用/禁用单一标签页浏览模式
			foreach(DorsaVia.exeContainer con in SysShare.exeList)
			{
				con.SendMsg(this._helper.IsSingleMode.ToString(), MsgType.SingleMode);
			}
			this.tsBtnBrowserMode.ToolTipText = "浏览网页模式，访问网页点击链接时，可选择打开另一个标签页或用同一个标签页显示\n当前为 " + (this._helper.IsSingleMode?"单一标签页显示":"多个标签页显示") + " 状态";
		}

		private void tsBtnSound_Click(object sender, System.EventArgs e)
		{
			if(this._helper.IsSoundOpen)
			{
				this.tsBtnSound.Image = CalviMex.Properties.Resources.IcoSoundClose.ToBitmap();
				this.fSoundDialog1.Hide();
				// The popup appears only when e is not the shared EventArgs.Empty instance.
				// menuSpeakersMute_Click passes EventArgs.Empty, so that path changes the state
				// without a popup.
				if(e != EventArgs.Empty)
				{
					int x = Cursor.Position.X - this.fSoundDialog2.Width + 18, 
						y = Cursor.Position.Y - this.fSoundDialog2.Height - 15;
					this.fSoundDialog2.Location = new System.Drawing.Point(x, y);
					this.fSoundDialog2.ShowForm();
				}
				// The speaker mute follows the new state: turning sound off mutes, and turning it
				// on unmutes.
				this.gSoundControl1.SystemSpeakersMute = true;
			}
			else
			{
				this.tsBtnSound.Image = CalviMex.Properties.Resources.IcoSoundOpen.ToBitmap();
				this.fSoundDialog2.Hide();
				if(e != EventArgs.Empty)
				{
					int x = Cursor.Position.X - this.fSoundDialog1.Width + 18, 
						y = Cursor.Position.Y - this.fSoundDialog1.Height - 5;
					this.fSoundDialog1.Location = new System.Drawing.Point(x, y);
					this.fSoundDialog1.ShowForm();
				}
				this.gSoundControl1.SystemSpeakersMute = false;
			}
			this._helper.IsSoundOpen = !this._helper.IsSoundOpen;
			this.tsBtnSound.ToolTipText = "页面声音控制（可选择是否静音）：当前为 " + (this._helper.IsSoundOpen?"正常插放":"静音") + " 状态";
		}

		private void tsBtnFiltration_Click(object sender, System.EventArgs e)
		{
		}

		private void tsMenuItemCollection_Click(object sender, System.EventArgs e)
		{
			// Mirrors the branches of InitToolBar; the old setting decides the branch and is
			// flipped last.
			if(this._helper.ShowToolBarCollection)
			{
				this.toolStrip_Collection.Visible = false;
				if(this.toolStripContainer1.TopToolStripPanel.Controls.Contains(this.toolStrip_Collection))
				{
					this.toolStripContainer1.TopToolStripPanel.Controls.Remove(this.toolStrip_Collection);
				}
				this.tsMenuItemCollection.Image = null;
				this.menuCollection.Image = null;
			}
			else
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Collection);
				this.toolStrip_Collection.Visible = true;
				this.tsMenuItemCollection.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
				this.menuCollection.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			this._helper.ShowToolBarCollection = !this._helper.ShowToolBarCollection;
		}
		
		private void tsMenuItemOften_Click(object sender, System.EventArgs e)
		{
			if(this._helper.ShowToolBarOften)
			{
				this.toolStrip_Often.Visible = false;
				if(this.toolStripContainer1.TopToolStripPanel.Controls.Contains(this.toolStrip_Often))
				{
					this.toolStripContainer1.TopToolStripPanel.Controls.Remove(this.toolStrip_Often);
				}
				this.tsMenuItemOften.Image = null;
				this.menuOften.Image = null;
			}
			else
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Often);
				this.toolStrip_Often.Visible = true;
				this.tsMenuItemOften.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
				this.menuOften.Image = CalviMex.Properties.Resources.IcoClick.ToBitmap();
			}
			this._helper.ShowToolBarOften = !this._helper.ShowToolBarOften;
		}
		#endregion

		#region 全屏显示的实现
		/// <summary>
		/// 启用全屏显示
		/// </summary>
		public void FullScreen()
		{
			// LoadFullScreenPanel does nothing after its first call, so the panel and its contents
			// carry over between full-screen sessions.
			this.LoadFullScreenPanel();
			// The menu waits in the hidden floating panel, where pnlFullTop_Hide also leaves it.
			this.pnlFullTop.Controls.Add(this.TopMenuStrip);
			// The bars are hidden here; pnlFullTop_Show later moves them into the floating panel
			// while it is visible.
			this.toolStripContainer1.TopToolStripPanelVisible = false;
			this.navigateBar1.Visible = false;
			this.titleBar1.Visible = false;
			this.BottomTools.Visible = false;
			// FullTimer_Tick and menuFullScreen_Click both test this base flag.
			base.IsFullScreen = true;
			this.FullTimer.Enabled = true;
			this.FullTimer.Start();
			// F11 is removed while the floating panel is hidden. pnlFullTop_Show restores it and
			// pnlFullTop_Hide clears it again.
			this.menuFullScreen.ShortcutKeys = Keys.None;
		}

		/// <summary>
		/// 全屏显示定时检测
		/// </summary>
		private void FullTimer_Tick(object sender, System.EventArgs e)
		{
			// Once StandardScreen has cleared IsFullScreen, the next tick stops the timer and
			// gives the menu item back its F11 shortcut.
			if(!base.IsFullScreen)
			{
				this.FullTimer.Stop();
				this.FullTimer.Enabled = false;
				this.menuFullScreen.ShortcutKeys = Keys.F11;
				return;
			}
			// A hidden panel appears when the cursor is within the top 4 px of the screen. A
			// visible panel is passed to pnlFullTop_Hide on every tick, which hides it once the
			// cursor has left it.
			if(!this.pnlFullTop.Visible)
			{
				if(Cursor.Position.Y < 4)
				{
					this.pnlFullTop_Show();
				}
			}
			else
			{
				this.pnlFullTop_Hide();
			}
		}

		/// <summary>
		/// 退出全屏显示
		/// </summary>
		public void StandardScreen()
		{
			// Puts each moved control back: the menu and navigation bar into the form, the title
			// bar into the content panel, and each strip into the top panel if its setting is on.
			// The bottom bar follows its setting rather than being forced visible.
			base.IsFullScreen = false;
			this.toolStripContainer1.TopToolStripPanelVisible = true;
			this.Controls.Add(this.TopMenuStrip);
			if(this._helper.ShowToolBarCollection)
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Collection);
			}
			if(this._helper.ShowToolBarOften)
			{
				this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Often);
			}
			this.navigateBar1.Visible = true;
			this.titleBar1.Visible = true;
			this.BottomTools.Visible = this._helper.ShowBottomTools;
			this.Controls.Add(this.navigateBar1);
			toolStripContainer1.ContentPanel.Controls.Add(this.titleBar1);
			// The floating panel is hidden, not disposed, and is reused next time.
			this.pnlFullTop.Visible = false;
		}

		/// <summary>
		/// 载入浮动层Panel
		/// </summary>
		private void LoadFullScreenPanel()
		{
			// Creates the panel only once; later calls return at once.
			if(this.pnlFullTop != null)
				return;
			this.pnlFullTop = new CaptionPanel(this);
			this.pnlFullTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFullTop.Location = new System.Drawing.Point(0, 30);
			this.pnlFullTop.Name = "pnlFullTop";
			// Starts 4 px high and hidden; pnlFullTop_Show sets its real height.
			this.pnlFullTop.Size = new System.Drawing.Size(786, 4);
			this.pnlFullTop.TabIndex = 11;
			this.pnlFullTop.Visible = false;
			this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlFullTop);
		}

		/// <summary>
		/// 显示浮动层Panel
		/// </summary>
		private void pnlFullTop_Show()
		{
			if(this.IsFullPanelShow) 
				return;
			this.navigateBar1.Visible = true;
			this.titleBar1.Visible = true;

			this.full_tsPanel.Dock = DockStyle.Top;
			// Only enabled strips are moved. Adding a control to another Controls collection takes
			// it out of its current parent, so the strips leave the top panel.
			if(this._helper.ShowToolBarCollection)
			{
				this.full_tsPanel.Controls.Add(this.toolStrip_Collection);
			}
			if(this._helper.ShowToolBarOften)
			{
				this.full_tsPanel.Controls.Add(this.toolStrip_Often);
			}

			this.pnlFullTop.BackColor = Color.FromArgb(230, 238, 249);
			this.full_tsPanel.BackColor = Color.FromArgb(230, 238, 249);
			this.pnlFullTop.Controls.Add(this.titleBar1);
			this.pnlFullTop.Controls.Add(this.full_tsPanel);
			this.pnlFullTop.Controls.Add(this.navigateBar1);

			this.TopMenuStrip.Top = 1;
			// Right-aligns the menu: panel width minus the menu width, the three caption-button
			// widths, ControlBoxSpace and a 15 px margin.
			this.TopMenuStrip.Left = this.pnlFullTop.Width - this.TopMenuStrip.Width - base.CloseBoxSize.Width - base.MinimizeBoxSize.Width - base.MaximizeBoxSize.Width - base.ControlBoxSpace - 15;
			this.pnlFullTop.Controls.Add(this.TopMenuStrip);
			this.ToolStripReSize(this.full_tsPanel, this.pnlFullTop.Width);
			// The panel is sized to end at the title bar's bottom edge after the docked controls
			// are added.
			this.pnlFullTop.Height = this.titleBar1.Top + this.titleBar1.Height;
			this.pnlFullTop.Visible = true;
			this.menuFullScreen.ShortcutKeys = Keys.F11;
		}

		/// <summary>
		/// 调整用于全屏Panel的工具栏
		/// </summary>
		private void ToolStripReSize(ToolStripPanel tsPanel, int width)
		{
			// The bookmark strip auto-sizes unless the often strip is visible and the bookmark
			// strip is wider than half the width; then it is fixed to half. For width 786, that is
			// 393 px.
			tsPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			toolStrip_Collection.AutoSize = true;
			if(this.toolStrip_Often.Visible == true && toolStrip_Collection.Width > width / 2)
			{
				toolStrip_Collection.AutoSize = false;
				toolStrip_Collection.Width = width / 2;
			}
		}

		/// <summary>
		/// 隐藏浮动层Panel
		/// </summary>
		private void pnlFullTop_Hide()
		{
			// The panel stays while the cursor is inside its screen rectangle.
			if(!this.pnlFullTop.RectangleToScreen(this.pnlFullTop.ClientRectangle).Contains(Cursor.Position))
			{
				if(this._helper.ShowToolBarCollection)
				{
					// Only the strips and bars are removed. The menu strip stays in the hidden
					// panel, which is where FullScreen expects it.
					this.full_tsPanel.Controls.Remove(this.toolStrip_Collection);
				}
				if(this._helper.ShowToolBarOften)
				{
					this.full_tsPanel.Controls.Remove(this.toolStrip_Often);
				}
				this.pnlFullTop.Controls.Remove(this.titleBar1);
				this.pnlFullTop.Controls.Remove(this.full_tsPanel);
				this.pnlFullTop.Controls.Remove(this.navigateBar1);
				this.pnlFullTop.Visible = false;
				this.menuFullScreen.ShortcutKeys = Keys.None;
			}
		}

		#endregion

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			//重新定位窗口
			if(this.WindowState==FormWindowState.Maximized)
			{
				// When maximized, only the flag is saved, so the normal-size bounds from an
				// earlier session are kept. When minimized, nothing is saved.
				this._helper.IsMaximized = true;
			}
			else if(this.WindowState!=FormWindowState.Minimized)
			{
				this._helper.IsMaximized = false;
				this._helper.FormTop = this.Top;
				this._helper.FormLeft = this.Left;
				// The saved size has a floor of 800×600, the same minimum SetFormSize applies. For
				// example, 750×900 is saved as "800,900".
				int w = 800, h = 600;
				if(this.Width > 800)
					w = this.Width;
				if(this.Height > 600)
					h = this.Height;
				this._helper.FormSize = w + "," + h;
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				//保存注册表信息，检测是否第一次运行该软件
				this._helper.RunCount += 1;
				this._helper.Save();
				this.gSoundControl1.Close();
				this.gSoundControl1.Dispose();
				GC.Collect();
				// Environment.Exit ends the process here with the current exit code.
				Environment.Exit(Environment.ExitCode);
				Thread.CurrentThread.Abort();
				Application.ExitThread();
				Application.Exit();
			}
			catch{ }
		}

		protected override void OnClosing(CancelEventArgs e) 
		{
			#region 关闭之前处理"正在下载任务"

			// Each running download (State 1) must be confirmed stopped. If any dialog does not
			// return OK, the close is cancelled and the method returns at once, so the pages stay
			// open.
			foreach(GalmeRia.DownloadItem di in GalmeRia.Task.DownloadItemList)
			{
				if(di.dlClass.State == 1)
				{
					// IsStop is set before the dialog opens, so the task is flagged to stop
					// whatever the dialog returns.
					di.dlClass.IsStop = true;
					FormStopDownload frmSD = new FormStopDownload(di.dlClass);
					if(frmSD.ShowDialog(this) != DialogResult.OK)
					{
						MessageBox.Show("暂停下载任务失败！");
						e.Cancel = true;
						return;
					}
				}
			}

			foreach(Thread thx in GalmeRia.Task.DownloadThreadList)
			{
				// ThreadState is a flags enum, so the bitwise test aborts each thread that is
				// neither Unstarted nor Stopped.
				if((thx.ThreadState & (ThreadState.Unstarted | ThreadState.Stopped)) == 0)
				{
					thx.Abort();
				}
			}
			#endregion

			#region 关闭之前处理显示页
			// Asks for confirmation only when more than one page label exists, and names the
			// count, such as 3.
			if(SysShare.PageLabelList.Count > 1)
			{
				DialogResult result = MessageBox.Show("济览器打开了" + SysShare.PageLabelList.Count + "个网页，确定要关闭" + SysSetHelper.Instance.SoftName + "吗？", 
					"关闭" + SysSetHelper.Instance.SoftName, 
					MessageBoxButtons.OKCancel, 
					MessageBoxIcon.Question);
				if(result != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}
			}
			#endregion

			// Pages are deleted before base.OnClosing runs; the page containers are closed and
			// disposed afterwards.
			SysShare.DeleteAllPage();
			base.OnClosing(e); 

			foreach(DorsaVia.exeContainer con in SysShare.exeList)
			{
				con.Close();
				con.Dispose();
			}
		}

		public void tButton_MouseUp(object sender, MouseEventArgs e)
		{
			// Only buttons other than the left one open the item menu.
			if(e.Button == MouseButtons.Left)
				return;
			ToolStripButton tButton = sender as ToolStripButton;
			// The Open and Copy items and their separator are shown only for plain buttons. Other
			// senders, such as drop-down items, get only Rename and Delete.
			if(tButton != null)
			{
				this.tsMenuItemOpenUrl.Visible = true;
				this.tsMenuItemCopyUrl.Visible = true;
				this.toolStripMenuItem5.Visible = true;
			}
			else
			{
				this.tsMenuItemOpenUrl.Visible = false;
				this.tsMenuItemCopyUrl.Visible = false;
				this.toolStripMenuItem5.Visible = false;
			}
			this.cMenuToolStripItem.Show(Cursor.Position.X,Cursor.Position.Y);
			// Records the clicked item in Tag so the menu handlers, which run on a later click,
			// know which item to act on.
			this.cMenuToolStripItem.Tag = sender;
		}

		#region 工具栏编辑
		public void ToolButton_Click(object sender, EventArgs e)
		{
			ToolStripItem tItem = sender as ToolStripItem;
			// The tooltip holds the caption on its first line and the address on its second, so
			// "Title\naddress" opens the address as a new page. A one-line tooltip or an empty
			// second line does nothing.
			string[] txts = tItem.ToolTipText.Split(new char[]{'\n'});
			if(txts.Length >= 2 && !string.IsNullOrEmpty(txts[1]))
			{
				SysShare.AddWebBrowser(txts[1]);
			}
		}

		private void tsMenuItemOpenUrl_Click(object sender, EventArgs e)
		{
			// Same tooltip parsing as ToolButton_Click, for the item stored in the menu's Tag.
			ToolStripButton tButton = this.cMenuToolStripItem.Tag as ToolStripButton;
			if(tButton == null)
				return;
			string[] txts = tButton.ToolTipText.Split(new char[]{'\n'});
			if(txts.Length >= 2 && !string.IsNullOrEmpty(txts[1]))
			{
				SysShare.AddWebBrowser(txts[1]);
			}
		}

		private void tsMenuItemCopyUrl_Click(object sender, EventArgs e)
		{
			ToolStripButton tButton = this.cMenuToolStripItem.Tag as ToolStripButton;
			// Copies the address, the line after the caption in the tooltip.
			Clipboard.SetText(tButton.ToolTipText.Split('\n')[1]);
		}

		private void tsMenuItemReName_Click(object sender, EventArgs e)
		{
			ToolStripButton tButton = this.cMenuToolStripItem.Tag as ToolStripButton;
			if(tButton != null)
			{
				string[] strArr = tButton.ToolTipText.Split(new char[]{'\n'});
				if(strArr.Length < 2)
					return;
				// FormRename receives the item's Tag, the address, the caption, the AccessibleName
				// and false for a plain button. AccessibleName names the owning strip and contains
				// "Often" or "Collection".
				FormRename frmRe = new FormRename(tButton.Tag.ToString(), strArr[1], strArr[0], tButton.AccessibleName, false);
				if(frmRe.ShowDialog() == DialogResult.OK)
				{
					// After OK, only buttons outside the bookmark strip get their new text,
					// shortened by ModifyButtonText.
					if(!tButton.AccessibleName.Contains("Collection"))
						this.ModifyButtonText(tButton, frmRe.textBox1.Text.Trim());
				}
			}
			else
			{
				ToolStripDropDownItem tSplitButton = this.cMenuToolStripItem.Tag as ToolStripDropDownItem;
				if(tSplitButton != null)
				{
					// Drop-down items pass an empty address and true.
					FormRename frmRe = new FormRename(tSplitButton.Tag.ToString(), string.Empty, tSplitButton.ToolTipText.Split('\n')[0], tSplitButton.AccessibleName, true);
					frmRe.ShowDialog();
				}
			}
		}

		private void tsMenuItemDelUrl_Click(object sender, EventArgs e)
		{
			ToolStripButton tButton = this.cMenuToolStripItem.Tag as ToolStripButton;
			if(tButton != null)
			{
				// For the often strip, deletes the history row and removes the button. For the
				// bookmark strip, deletes the stored item only.
				if(tButton.AccessibleName.Contains("Often"))
				{
					SysData.History.DeleteItem(tButton.Tag.ToString());
					this.toolStrip_Often.Items.Remove(tButton);
				}
				else if(tButton.AccessibleName.Contains("Collection"))
				{
					SysData.Collection.DeleteItem(tButton.Tag.ToString());
				}
			}
			else
			{
				ToolStripDropDownItem tSplitButton = this.cMenuToolStripItem.Tag as ToolStripDropDownItem;
				if(tSplitButton != null)
				{
					SysData.Collection.DeleteItem(tSplitButton.Tag.ToString());
				}
			}
		}

		/// <summary>   
		/// 智能裁剪(使用Graphics.MeasureString)
		/// </summary>   
		/// <param name="mButton">ToolStripItem</param>   
		/// <param name="mText">即将要显示的字符串</param>   
		public void ModifyButtonText(ToolStripItem mButton, string mText)
		{
			try
			{
				// Fits text into 65 px. If the text is wider, the loop grows a prefix one
				// character at a time, keeping the last prefix narrower than 65 px. At the first
				// prefix that is too wide, it sets the text to the kept prefix plus "...". If five
				// characters measure 60 px and six measure 68, the result is those five characters
				// followed by "...".
				Graphics graphic = this.CreateGraphics();
				Size strSize = graphic.MeasureString(mText, mButton.Font).ToSize();
				if(strSize.Width > 65)
				{
					string temp = "";
					string tempBefore = "";
					for(int i=0; i<mText.Length;i++)
					{
						temp += mText[i];
						Size tempSize = graphic.MeasureString(temp, mButton.Font).ToSize();
						if(tempSize.Width < 65)
							tempBefore = temp;
						else
						{
							mButton.Text = tempBefore + "...";
							break;
						}
					}
				}
				else
					mButton.Text = mText;
			}
			catch(Exception ex)
			{
				// Any exception during measuring is shown in a message box instead of being
				// thrown.
				MessageBox.Show(ex.Message);
			}  
		}
		#endregion

		#region 显示状态栏进度
		/// <summary>
		/// 显示进度 - 消息处理
		/// </summary>
		public void ProgressChanged(int Maximumprogress, int CurrentProgress, bool IsOver)
		{
			// Non-positive progress is ignored; IsOver fills the bar to its maximum.
			if(CurrentProgress <= 0)
				return;
			if(IsOver)
			{
				this.toolStripProgressBar1.Value = this.toolStripProgressBar1.Maximum;
				return;
			}

			// A current value beyond the maximum is clamped, so a maximum of 100 with current 150
			// shows 100.
			if(Maximumprogress >= CurrentProgress)
			{
				this.toolStripProgressBar1.Maximum = Maximumprogress;
				this.toolStripProgressBar1.Value = CurrentProgress;
			}
			else
			{
				this.toolStripProgressBar1.Maximum = Maximumprogress;
				this.toolStripProgressBar1.Value = Maximumprogress;
			}
		}

		/// <summary>
		/// 显示进度
		/// </summary>
		public void ShowProgress()
		{
			this.toolStripProgressBar1.Visible = true;
		}

		/// <summary>
		/// 隐藏进度
		/// </summary>
		public void HideProgress()
		{
			// Reset to 0 so the next ShowProgress starts empty.
			this.toolStripProgressBar1.Value = 0;
			this.toolStripProgressBar1.Visible = false;
		}
		#endregion

		#region 底部菜单条大小改变
		private void BottomTools_SizeChanged(object sender, EventArgs e)
		{
			//自动缩放“LoadStateStr”占的宽度
			int toolWidth = 0;
			// Sums the widths of all items except LoadStateStr, matched by Name. The label then
			// gets the rest of the bar less a 60 px margin, with a minimum of 10. A bar 786 wide
			// with 400 px of other items gives 326; a bar 450 wide gives -10, which becomes 10.
			for(int i=0; i<this.BottomTools.Items.Count; i++)
			{
				if(this.BottomTools.Items[i].Name != this.LoadStateStr.Name)
				{
					toolWidth += this.BottomTools.Items[i].Width;
				}
			}
			toolWidth = this.BottomTools.Width - toolWidth - 60;
			if(toolWidth < 10)
				toolWidth = 10;
			this.LoadStateStr.Width = toolWidth;
		}
		#endregion

		#region 下载管理
		/// <summary>
		/// 委托函数：弹出下载提示窗口
		/// </summary>
		private delegate void dlDialogDelegate(string fileName, string folderPath, bool isSucceed, System.Drawing.Icon icon);

		/// <summary>
		/// 打开下载窗口
		/// </summary>
		private void tsBtnDownLoad_Click(object sender, EventArgs e)
		{
			// Opens at most one download window. Downloading then picks the icon depending on
			// whether Task.DownloadForm has been set by that time.
			if(GalmeRia.Task.DownloadForm == null)
			{
				FormDownload frmDL = new FormDownload();
				frmDL.Show(this);
				this.Downloading();
			}
		}

		/// <summary>
		/// 弹出下载提示窗口
		/// </summary>
		public void ShowDownloadDialog(string fileName, string folderPath, bool isSucceed, System.Drawing.Icon icon)
		{
			if(this.InvokeRequired)
			{
				// Download tasks may call from other threads; Invoke re-enters this method on the
				// UI thread with the same arguments.
				this.Invoke(new dlDialogDelegate(this.ShowDownloadDialog), new object[]{fileName, folderPath, isSucceed, icon});
			}
			else
			{
				if(GalmeRia.Task.DownloadForm == null)
				{
					FormDownloadDialog frmDD = new FormDownloadDialog(fileName, folderPath, isSucceed, icon);
					// The popup's bottom-right corner sits 200 px left of the form's right edge
					// and 25 px above its bottom. A form at (0,0) sized 1000×700 with a 300×120
					// popup places it at (500, 555).
					Point _point = new Point(this.Left + this.Width - 200 - frmDD.Width, this.Top + this.Height - 25 - frmDD.Height);
					// Its designer centres it on the screen, which would override this location.
					frmDD.StartPosition = FormStartPosition.Manual;
					frmDD.Location = _point;
					frmDD.Show(this);
				}
			}
		}

		#region 下载开始与结束，改变下载按钮图标

		/// <summary>
		/// 下载开始时设置下载图标为动态的
		/// </summary>
		public void Downloading()
		{
			// The animated GIF is shown only while no download window is open; otherwise the
			// static icon is shown.
			if(GalmeRia.Task.DownloadForm == null)
			{
				this.tsBtnDownLoad.Image = global::CalviMex.Properties.Resources.DownloadGIF;
			}
			else
			{
				this.tsBtnDownLoad.Image = CalviMex.Properties.Resources.Download_Icon.ToBitmap();
			}
		}

		/// <summary>
		/// 下载结束时设置下载图标为静态的
		/// </summary>
		public void DownloadComplete()
		{
			this.tsBtnDownLoad.Image = CalviMex.Properties.Resources.Download_Icon.ToBitmap();
		}
		#endregion

		#region 显示软件下载网页

		/// <summary>
		/// 显示软件下载网页
		/// </summary>
		/// <param name="url"></param>
		public void ShowDownloadPage(string url)
		{
			SysShare.AddWebBrowser(url);
		}

		#endregion

		#endregion

		#region 在线升级

		private void menuUpdate_Click(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region 比例调整
		private void ChangeZoom(int Zoom)
		{
			// Applies to the current page's container only: the zoom message is sent, the value is
			// stored on the container, and the label is updated. The saved default stays
			// unchanged.
			SysShare.CurrentExe.SendMsg(Zoom.ToString(), MsgType.PageZoom);
			SysShare.CurrentExe.ZoomPer = Zoom;
			SysShare.CurrentZoomButton.Text = "缩放：" + Zoom + "%";
		}
		#endregion

		#region 进程类消息处理
		/// <summary>
		/// 重写处理方法
		/// </summary>
		/// <param name="m"></param>
		protected override void DefWndProc(ref System.Windows.Forms.Message m) 
		{ 
			// WM_COPYDATA is consumed here and not passed on to the base handler.
			switch(m.Msg) 
			{ 
				// WM_COPYDATA is read through DorsaVia.COPYDATASTRUCT, not the nested struct. All
				// other messages go to the base handler.
				case WM_COPYDATA: 
				{
					DorsaVia.COPYDATASTRUCT cds = new DorsaVia.COPYDATASTRUCT();
					// GetLParam marshals the lParam pointer into a new struct of that type; its
					// handle and data go to MessageProcessing.
					cds=(DorsaVia.COPYDATASTRUCT)m.GetLParam(cds.GetType());
					MessageProcessing(cds.handle, cds.data);
					break; 
				} 
				default: 
				{ 
					base.DefWndProc(ref m); 
					break; 
				} 
			} 
		}

		/// <summary>
		/// 进程类消息处理
		/// </summary>
		/// <param name="msg"></param>
		private void MessageProcessing(IntPtr subhandle, string msg)
		{
			// Messages have the form "tabIndex;MsgType;payload". For example,
			// "2;SetStatusBar;Done" means tab 2, SetStatusBar, "Done". Fewer than three parts are
			// ignored, and the payload keeps any further ';'.
			string[] txt = msg.Split(new char[]{';'}, 3);
			if(txt.Length < 3)
				return;
			int tabIndex = 0;
			try
			{
				// A non-numeric index leaves tabIndex at 0.
				tabIndex = int.Parse(txt[0]);
			}
			catch{}
			string msgTypeStr = txt[1];
			// The parse ignores case, so "setstatusbar" matches. A name not in MsgType makes
			// Enum.Parse throw an ArgumentException.
			MsgType msgType = (MsgType)Enum.Parse(typeof(MsgType), msgTypeStr, true);
			switch(msgType)
			{
				#region case MsgType.RefreshPageLabel:				//刷新扩展类
				// Each case pairs a Message_ name with another name. Both route to the same
				// MsgProc method with the tab index and payload.
				case MsgType.Message_TitleChanged:
				case MsgType.RefreshPageLabel:				//刷新扩展类
					_msgProc.RefreshPageLabel(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.SetPageLabelIcon:				//设置页面标签页图标
				case MsgType.Message_Navigated:
				case MsgType.SetPageLabelIcon:				//设置页面标签页图标
					_msgProc.SetPageLabelIcon(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.RefreshNavigate:				//刷新导航栏
				case MsgType.Message_Navigate:
				case MsgType.RefreshNavigate:				//刷新导航栏
					// RefreshNavigate is the only handler that also receives the sender's window
					// handle.
					_msgProc.RefreshNavigate(subhandle, tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.ShowProgress:					//显示状态栏进度
				case MsgType.Message_Busied:
				case MsgType.ShowProgress:					//显示状态栏进度
					_msgProc.SetShowProgress(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.ProgressChanged:				//状态栏进度改变
				case MsgType.Message_PercentChanged:
				case MsgType.ProgressChanged:				//状态栏进度改变
					_msgProc.ProgressChanged(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.SetStatusBar:					//状态栏文本改变
				case MsgType.Message_StateStringChanged:
				case MsgType.SetStatusBar:					//状态栏文本改变
					_msgProc.SetStatusBar(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.SubHandle:						//关闭标签页：向界面发消息销毁子进程
				case MsgType.Message_Form:
				case MsgType.SubHandle:						//关闭标签页：向界面发消息销毁子进程
					_msgProc.SetSubHandle(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.AddWebBrowser:					//打开指定URL
				case MsgType.Message_OpenWindow:
				case MsgType.AddWebBrowser:					//打开指定URL
					_msgProc.AddWebBrowser(tabIndex, txt[2]);
					break;
				#endregion
				#region case MsgType.FullScreen:					//全屏显示
				case MsgType.Message_FullScreen:
				case MsgType.FullScreen:					//全屏显示
					// Toggles full screen like the menu item, ignoring the tab index and payload.
					this.menuFullScreen_Click(null, EventArgs.Empty);
					break;
				#endregion
				#region case MsgType.ScriptError:					//向界面发消息显示错误报告
				case MsgType.Message_ScriptError:
				case MsgType.ScriptError:					//向界面发消息显示错误报告
					// The script-error payload is passed without the tab index.
					_msgProc.ScriptErrorManager(txt[2]);	
					break;
				#endregion
				#region case MsgType.DownLoad:						//消息处理：下载管理
				case MsgType.Message_EndDownloadFile:
				case MsgType.DownLoad:						//消息处理：下载管理
					_msgProc.DownLoad(tabIndex, txt[2]);
					break;
				#endregion
			}
		}

		#endregion

	}
}
