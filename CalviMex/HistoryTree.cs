/*
 * Shows browsing history as a tree inside a user control, with a date view of six fixed period
 * roots and a site view with one root per row of SysData.Site. Roots start empty; the first click
 * on one, or the expand menu item, calls a loader that builds an AccessTime or Address filter
 * string, fetches rows through SysData.History.GetTable and adds one child per row. The flags
 * isStation and isSearch record which view is showing and whether the search-results root sits at
 * the top, and the view buttons rebuild the roots from them. Entry nodes carry the title and
 * address that the open, delete, copy and add-to-favorites actions use.
 */
using System; 
using System.Data; 
using System.Drawing; 
using System.Windows.Forms; 
using System.ComponentModel; 
using DorsaVia; 
namespace CalviMex 
{ 

	/// <summary>
	/// The six date roots and the search root are fields reused across view switches, so children
	/// loaded into them survive switching views.
	/// </summary>
	public class HistoryTree: UserControl 
	{
		#region 历史记录Win界面

		private GTextBox txtSearch; 
		private Panel panel1; 
		private ToolStripButton btnDate; 
		private ToolStripButton btnStation; 
		private ToolStripButton btnDel; 
		private GToolBar HistoryToolBar; 
		private Panel panelHistory; 
		private ContextMenuStrip contextMenuStrip1; 
		private ToolStripMenuItem MenuItemOpen; 
		private ToolStripMenuItem MenuItemDel; 
		private ToolStripSeparator toolStripMenuItem1; 
		private ToolStripMenuItem MenuItemAddCollection; 
		private ToolStripSeparator toolStripMenuItem2; 
		private ToolStripMenuItem MenuItemCopy; 
		private ContextMenuStrip contextMenuStrip2; 
		private ToolStripMenuItem MenuItemStretch; 
		private QueryButton queryButton1; 
		private GTreeView gtreeView; 
		/// <summary>
		/// Images 0 to 3 come from the designer resource stream, and every loaded row appends one
		/// more site icon here. isSearch turns true once a search has put nodeSearch into the tree.
		/// </summary>
		private ImageList imageList1;private bool isSearch=false;	//搜索节点是否显示
		/// <summary>
		/// True while the site view is showing; each view button returns early when the view
		/// already matches.
		/// </summary>
		private bool isStation=false;//站点视图  或  日期视图
		/// <summary>
		/// Holds search results; inserted at index 0 by the first search with hits and re-added by
		/// view switches while isSearch is true.
		/// </summary>
		GTreeNode nodeSearch = new GTreeNode();
		/// <summary>
		/// Their Name values, set in HistoryTree_Load, pick the loader in the click dispatch.
		/// </summary>
		GTreeNode nodeToday = new GTreeNode("今天");
		GTreeNode nodeYesterday = new GTreeNode("昨天");
		GTreeNode nodeWeek = new GTreeNode("本周");
		GTreeNode nodeMonth = new GTreeNode("本月");
		GTreeNode nodeLastMonth = new GTreeNode("上个月");	
		GTreeNode nodeForepart = new GTreeNode("更早");
		#endregion

		#region "构造函数..."

		public HistoryTree() 
		{ 
 
			// Only designer setup runs here; the roots are styled and added in HistoryTree_Load,
			// so the tree stays empty until Load fires.
			InitializeComponent(); 
		}

		#endregion

		#region "页面加载事件..."
		private void HistoryTree_Load(object sender, EventArgs e)
		{
			this.gtreeView.FullRowSelect = true;
			this.gtreeView.ShowPlusMinus = false;
			this.gtreeView.ShowLines = false;
			this.gtreeView.BorderStyle = BorderStyle.None;
			this.gtreeView.ItemHeight = 24; 
			this.gtreeView.Dock = DockStyle.Fill;
			// Image 1 is the magnifier icon and the date roots below use image 0; every root
			// shares contextMenuStrip2 for expand and collapse.
			nodeSearch.Name = "Search";
			nodeSearch.ImageIndex = 1;
			nodeSearch.SelectedImageIndex = 1;
			nodeSearch.BackColor = Color.FromArgb(198, 222, 249);
            nodeSearch.ContextMenuStrip = contextMenuStrip2;

			nodeToday.Name = "Today";
			nodeToday.ImageIndex = 0;
			nodeToday.SelectedImageIndex = 0;
			nodeToday.BackColor = Color.FromArgb(198, 222, 249);
            nodeToday.ContextMenuStrip = contextMenuStrip2;

			nodeYesterday.Name = "Yesterday";
			nodeYesterday.ImageIndex = 0;
			nodeYesterday.SelectedImageIndex = 0;
			nodeYesterday.BackColor = Color.FromArgb(198, 222, 249);
            nodeYesterday.ContextMenuStrip = contextMenuStrip2;

			nodeWeek.Name = "Week";
			nodeWeek.ImageIndex = 0;
			nodeWeek.SelectedImageIndex = 0;
			nodeWeek.BackColor = Color.FromArgb(198, 222, 249);
            nodeWeek.ContextMenuStrip = contextMenuStrip2;

			nodeMonth.Name = "Month";
			nodeMonth.ImageIndex = 0;
			nodeMonth.SelectedImageIndex = 0;
			nodeMonth.BackColor = Color.FromArgb(198, 222, 249);
            nodeMonth.ContextMenuStrip = contextMenuStrip2;	
		
			nodeLastMonth.Name = "LastMonth";
			nodeLastMonth.ImageIndex = 0;
			nodeLastMonth.SelectedImageIndex = 0;
			nodeLastMonth.BackColor = Color.FromArgb(198, 222, 249);
            nodeLastMonth.ContextMenuStrip = contextMenuStrip2;

			nodeForepart.Name = "Forepart";
			nodeForepart.ImageIndex = 0;
			nodeForepart.SelectedImageIndex = 0;
			nodeForepart.BackColor = Color.FromArgb(198, 222, 249);
            nodeForepart.ContextMenuStrip = contextMenuStrip2;
			// Date view order; btnDate_Click rebuilds the same order.
			gtreeView.Nodes.Add(nodeToday);
			gtreeView.Nodes.Add(nodeYesterday);
			gtreeView.Nodes.Add(nodeWeek);
			gtreeView.Nodes.Add(nodeMonth);
			gtreeView.Nodes.Add(nodeLastMonth);
			gtreeView.Nodes.Add(nodeForepart);
			this.gtreeView.NodeMouseClick+=new TreeNodeMouseClickEventHandler(gtreeView_NodeMouseClick);
			this.gtreeView.NodeMouseDoubleClick+=new TreeNodeMouseClickEventHandler(gtreeView_NodeMouseDoubleClick);
		}
		private void gtreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		
			GTreeNode gnode;
			// Only a node with no children loads data, so a root fetches once and later clicks
			// just toggle it; a leaf entry, whose Name is never set here, matches no case and
			// returns before the toggle.
			switch(e.Node.Nodes.Count)
			{
				case 0:
					gnode = e.Node as GTreeNode;
					switch(gnode.Name)
					{
						case "Today":
							LoadTodayData(gnode);
							break;
						case "Yesterday":
							LoadYesterdayData(gnode);
							break;
						case "Week":
							LoadWeekData(gnode);
							break;
						case "Month":
							LoadMonthData(gnode);
							break;
						case "LastMonth":
							LoadeLastMonthData(gnode);
							break;
						case "Forepart":
							LoadForepartData(gnode);
							break;
						case "WebSite":
							this.LoadWebSite(gnode);
							break;
						default:
							return;
					}
					break;

			}
			// Only a left click toggles; a right click loads if needed and leaves expansion as it
			// is.
			if (e.Button==MouseButtons.Left)
			{
				if (e.Node.IsExpanded)
					e.Node.Collapse();
				else
					e.Node.Expand();
			}
		}
		//==================================打开子节点处理
		private void gtreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			GTreeNode gnode = e.Node as GTreeNode;
			// Only nodes with an address are opened; site roots get an empty one, so
			// double-clicking them does nothing.
			if(!string.IsNullOrEmpty(gnode.UrlAddress))
			{
				SysShare.AddWebBrowser(gnode.UrlAddress);
			}

		}

		private void LoadTodayData(GTreeNode gnode)//今天
		{
			this.Cursor = Cursors.WaitCursor;
			// The bound is today's date with no time part, so the filter reads as AccessTime from
			// the start of today.
			string condition = "AccessTime>='" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'";
			DataTable dTable = SysData.History.GetTable(condition);//数据

			AddTreeNode(gnode, dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}

		private void LoadYesterdayData(GTreeNode gnode)//昨天
		{
			this.Cursor = Cursors.WaitCursor;
			// Half-open range from the start of yesterday up to, not including, the start of
			// today, so no entry lands in both Today and Yesterday.
			string condition = "AccessTime<'" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'" + " and AccessTime>='" + System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "'";
			DataTable dTable = SysData.History.GetTable(condition);//数据

			AddTreeNode(gnode, dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}

		private void LoadWeekData(GTreeNode gnode)//本周
		{
			this.Cursor = Cursors.WaitCursor;
			string condition = "";
			// Weeks start on Sunday and the offset equals the DayOfWeek value: on a Wednesday (3)
			// the bound is Today minus 3 days, the Sunday just gone. Every weekday has a branch,
			// so condition never stays empty.
			if(System.DateTime.Today.DayOfWeek == DayOfWeek.Sunday)
				condition = "AccessTime>='" + System.DateTime.Today.ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Monday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Tuesday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Wednesday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Thursday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-4).ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Friday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd") + "'";
			else if(System.DateTime.Today.DayOfWeek == DayOfWeek.Saturday)
				condition = "AccessTime>='" + System.DateTime.Today.AddDays(-6).ToString("yyyy-MM-dd") + "'";
			DataTable dTable = SysData.History.GetTable(condition);//数据
			AddTreeNode(gnode, dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}

		private void LoadMonthData(GTreeNode gnode)//本月
		{
			this.Cursor = Cursors.WaitCursor;
			string curMonth;
			// Pads the month to two digits, e.g. month 3 gives "03", so minTime has the same
			// yyyy-MM-dd shape as the other loaders' bounds.
			if(System.DateTime.Today.Month >= 10)
				curMonth = System.DateTime.Today.Month.ToString();
			else
				curMonth = "0" + System.DateTime.Today.Month;
			string minTime = System.DateTime.Today.Year + "-" + curMonth + "-01";//开始时间
			// The last day of the month, e.g. February 2024 gives "2024-02-29"; the "T23:59:59"
			// added below takes in that whole day.
			string maxTime = System.DateTime.Today.Year+"-"+curMonth+"-"+System.DateTime.DaysInMonth(System.DateTime.Today.Year,System.DateTime.Today.Month);//结束时间
			string condition = "AccessTime>='" + minTime + "' and AccessTime<='" + maxTime + "T23:59:59'";
			DataTable dTable = SysData.History.GetTable(condition);//数据
			AddTreeNode(gnode, dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}

		private void LoadeLastMonthData(GTreeNode gnode)//上个月
		{
			this.Cursor = Cursors.WaitCursor;
			string lastMinTime = "";
			string lastMaxTime = "";
			string lastMonth;
			// January has no earlier month in the same year, so last month is December of the
			// previous year, fixed at 31 days.
			if(System.DateTime.Today.Month == 1)
			{
				lastMinTime = System.DateTime.Today.Year-1 + "-12-01";//开始时间
				lastMaxTime = System.DateTime.Today.Year-1 + "-12-31";//结束时间
			}
			else
			{
				// Otherwise last month is Month-1 of this year, zero-padded; in March it is "02"
				// and DaysInMonth gives 28 or 29 for that year.
				if(System.DateTime.Today.Month - 1 >= 10)
					lastMonth = (System.DateTime.Today.Month - 1).ToString();
				else
					lastMonth = "0" + (System.DateTime.Today.Month - 1);
				lastMinTime = System.DateTime.Today.Year + "-" + lastMonth + "-01";//开始时间
				lastMaxTime = System.DateTime.Today.Year+"-"+lastMonth+"-"+System.DateTime.DaysInMonth(System.DateTime.Today.Year,System.DateTime.Today.Month-1);//结束时间
			}
			string condition = "AccessTime>='" + lastMinTime + "' and AccessTime<='" + lastMaxTime + "T23:59:59'";
			DataTable dTable = SysData.History.GetTable(condition);//数据
			AddTreeNode(gnode, dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}

		private void LoadForepartData(GTreeNode gnode)//更早
		{
			this.Cursor = Cursors.WaitCursor;
			string monthNow="";//上个月第一天
			// The first day of last month, the same lower bound LoadeLastMonthData uses;
			// ToString("00") pads the month like the manual padding elsewhere. The filter takes
			// entries at or before that date string.
			if(System.DateTime.Today.Month==1)
			{
				monthNow=System.DateTime.Today.Year-1+"-12-01";
			}
			else
			{
				monthNow=System.DateTime.Today.Year+"-"+(System.DateTime.Today.Month-1).ToString("00")+"-01";
			}
			string condition="AccessTime<='"+monthNow+"'";
			DataTable dTable=SysData.History.GetTable(condition);
			AddTreeNode(gnode,dTable);
			dTable.Dispose();
			this.Cursor = Cursors.Default;
		}
		

		/// <summary>
		/// 增加到子节点里
		/// </summary>
		/// <param name="gnode"></param>
		/// <param name="dTable"></param>
		private void AddTreeNode(GTreeNode gnode, DataTable dTable)
		{
			// Each row becomes a child with Caption as Title and Address as UrlAddress; an empty
			// table leaves the root childless, so the next click queries again.
			foreach ( DataRow row in dTable.Rows ) 
			{ 
				GTreeNode node = new GTreeNode(); 
				gnode.Nodes.Add ( node); 
				node.Title = row["Caption"].ToString();
				node.UrlAddress = row["Address"].ToString();
				// Each row appends its own site icon and the node points at that last index, so
				// imageList1 grows by one image per loaded row; nothing in this control removes
				// images.
				imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
				// Count is read after the Add: the first child gives 1%2+1 = 2, light blue; the
				// second gives 0+1 = 1, white; and so on alternating.
				node.BackColor = gnode.Nodes.Count%2+1 == 1?Color.White:Color.FromArgb(224,237,252);
				node.ImageIndex = imageList1.Images.Count -1;
				node.SelectedImageIndex = imageList1.Images.Count - 1; 
                node.ContextMenuStrip = this.contextMenuStrip1;
			}
		}
		#endregion

		#region 事件
		private void txtSearch_Enter(object sender, EventArgs e)
		{
			// Entering the box always wipes its text, placeholder or not, and switches to the
			// normal colour.
			txtSearch.ForeColor=Color.Black;
			txtSearch.Text="";
		}

		private void txtSearch_Leave(object sender, EventArgs e)
		{
			// Restores the grey placeholder only when the box was left empty.
			if(string.IsNullOrEmpty(txtSearch.Text))
			{
				txtSearch.ForeColor=Color.Silver;
				txtSearch.Text="输入关键字搜索历史记录...";
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			if(this.gtreeView.SelectedNode==null)
			{
				return;
			}
			// Top-level nodes (date, site or search roots) have no Parent and are refused.
			if(this.gtreeView.SelectedNode.Parent==null)
			{
				MessageBox.Show("无法删除「" + this.gtreeView.SelectedNode.Text + "」根目录!");
				return;
			}

			GTreeNode gnode=this.gtreeView.SelectedNode as GTreeNode;

			if (MessageBox.Show("您选中的项将被删除，是否确定？", "警告", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				// Removes the stored record by title and address first, then drops the node from
				// the tree.
				SysData.History.DeleteItem(gnode.Title,gnode.UrlAddress);//删除
				gnode.Remove();
			}
		}

		private void btnDate_Click(object sender, EventArgs e)//日期视图
		{
			if(isStation)
				isStation=false;
			else
				return;
			// The same root objects are re-added, so children loaded before the switch are still
			// there.
			gtreeView.Nodes.Clear();
			if(isSearch)
				gtreeView.Nodes.Add(nodeSearch);
			gtreeView.Nodes.Add(nodeToday);
			gtreeView.Nodes.Add(nodeYesterday);
			gtreeView.Nodes.Add(nodeWeek);
			gtreeView.Nodes.Add(nodeMonth);
			gtreeView.Nodes.Add(nodeLastMonth);
			gtreeView.Nodes.Add(nodeForepart);
		}

		private void btnStation_Click(object sender, EventArgs e)//站点视图
		{
			if(!isStation)
				isStation=true;
			else
				return;
			gtreeView.Nodes.Clear();
			if(isSearch)
				gtreeView.Nodes.Add(nodeSearch);
			// Site roots are new objects on every switch, so pages loaded under earlier ones are
			// not kept.
			DataTable dTable=SysData.Site.GetTable("");
			foreach(DataRow row in dTable.Rows)
			{

				GTreeNode gnode=new GTreeNode();
				gtreeView.Nodes.Add(gnode);
				// Name WebSite routes clicks to LoadWebSite; Title holds the site's address, which
				// that loader uses as a prefix.
				gnode.Name="WebSite";
				gnode.Title=row["Address"].ToString();
				gnode.UrlAddress="";
				// The alternation counts all roots, including the search root when present.
				gnode.BackColor = gtreeView.Nodes.Count%2+1 == 1?Color.White:Color.FromArgb(224,237,252);
				// Image 2 normally, image 3 when selected.
				gnode.ImageIndex = 2;
				gnode.SelectedImageIndex = 3;
                gnode.ContextMenuStrip = this.contextMenuStrip2;
			}
			dTable.Dispose();
		}

		/// <summary>
		/// 加载访问站点记录
		/// </summary>
		/// <param name="gnode"></param>
		private void LoadWebSite(GTreeNode gnode)
		{
			this.Cursor=Cursors.WaitCursor;
			// Single quotes are doubled so the address stays inside the quoted literal; a null
			// Title becomes an empty prefix.
			string site = (gnode.Title ?? "").Replace("'", "''");
			// Prefix match on Address, followed by the same row-to-node build as AddTreeNode.
			DataTable dTable=SysData.History.GetTable(" Address like '"+site+"%' ");
			foreach(DataRow row in dTable.Rows)
			{
				GTreeNode node = new GTreeNode(); 
				gnode.Nodes.Add(node); 
				node.Title = row["Caption"].ToString();
				node.UrlAddress = row["Address"].ToString();
				imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
				node.BackColor = gnode.Nodes.Count%2+1 == 1?Color.White:Color.FromArgb(224,237,252);
				node.ImageIndex = imageList1.Images.Count -1;
				node.SelectedImageIndex = imageList1.Images.Count - 1; 
                node.ContextMenuStrip = this.contextMenuStrip1;
			}
			dTable.Dispose();
			this.Cursor=Cursors.Default;

		}

		#endregion

		#region 右键点击事件
		/// <summary>
		/// The entry-menu handlers act on the tree's HotNode rather than the selected node, and
		/// each does nothing when HotNode is null.
		/// </summary>
		private void MenuItemOpen_Click(object sender, EventArgs e)
		{
			if(this.gtreeView.HotNode==null)
			{
				return;
			}
			if(!string.IsNullOrEmpty(this.gtreeView.HotNode.UrlAddress))
			{
				SysShare.AddWebBrowser(this.gtreeView.HotNode.UrlAddress);
			}
		}

		private void MenuItemDel_Click(object sender, EventArgs e)
		{
			if(this.gtreeView.HotNode==null)
			{
				return;
			}
			// Unlike btnDel_Click this asks for no confirmation; roots and nodes flagged
			// IsCollection are left alone.
			if(this.gtreeView.HotNode.Parent == null)
			{
				return;
			}
			if(this.gtreeView.HotNode.IsCollection)//如果是链接或文件夹
			{
				return;
			}
			SysData.History.DeleteItem(this.gtreeView.HotNode.Title,this.gtreeView.HotNode.UrlAddress);
			this.gtreeView.HotNode.Remove();
		}

		private void MenuItemAddCollection_Click(object sender, EventArgs e)
		{
			if(this.gtreeView.HotNode!=null)
			{
				string caption=gtreeView.HotNode.Title;
				string address=gtreeView.HotNode.UrlAddress;
				// Opens the add-to-favorites form modally with the entry's title and address.
				FormAddCollection FAdd=new FormAddCollection(true,caption,address);
				FAdd.ShowDialog();
			}
		}

		private void MenuItemCopy_Click(object sender, EventArgs e)
		{
			if(this.gtreeView.HotNode!=null)
			{
				// Copies the entry's address as plain text.
				Clipboard.SetText(gtreeView.HotNode.UrlAddress);
			}

		}

		private void MenuItemStretch_Click(object sender, EventArgs e)
		{
			// The label set by contextMenuStrip2_Opened picks the action: 展开 loads if needed and
			// expands, any other label collapses.
			if(MenuItemStretch.Text == "展开")
			{
				// Same lazy load and name dispatch as gtreeView_NodeMouseClick; an unknown name
				// returns without expanding.
				if(this.gtreeView.HotNode.Nodes.Count==0)
				{
					GTreeNode gnode=gtreeView.HotNode;
					switch(gnode.Name)
					{
						case "Today":
							LoadTodayData(gnode);
							break;
						case "Yesterday":
							LoadYesterdayData(gnode);
							break;
						case "Week":
							LoadWeekData(gnode);
							break;
						case "Month":
							LoadMonthData(gnode);
							break;
						case "LastMonth":
							LoadeLastMonthData(gnode);
							break;
						case "Forepart":
							LoadForepartData(gnode);
							break;
						case "WebSite":
							this.LoadWebSite(gnode);
							break;
						default:
							return;
					}
				}					
					this.gtreeView.HotNode.Expand();
			}
			else
			{
				this.gtreeView.HotNode.Collapse();
			}
		
		}
		#endregion

		private void contextMenuStrip2_Opened(object sender, EventArgs e)
		{
			// Runs each time the root menu opens, so the label follows HotNode's current state; an
			// expanded root shows 折叠.
			if(this.gtreeView.HotNode.IsExpanded)
				MenuItemStretch.Text = "折叠";
			else
				MenuItemStretch.Text = "展开";
		}

		#region 搜索记录
		private void queryButton1_Click(object sender,EventArgs e)//搜索
		{
			// Only an empty box is skipped.
			if(string.IsNullOrEmpty(txtSearch.Text))
				return;
			// Quotes are doubled so the keyword cannot close the literal; the keyword is matched
			// anywhere in Caption or Address.
			string keyword = txtSearch.Text.Replace("'", "''");
			DataTable dTable=SysData.History.GetTable("Caption like '%"+keyword+"%' or Address like '%"+keyword+"%'");
			if(dTable.Rows.Count>0)
			{
				// The search root is inserted once at the top; later searches reuse it and replace
				// its children.
				if(!isSearch)
				{
					gtreeView.Nodes.Insert(0, nodeSearch);
					isSearch=true;
				}
				nodeSearch.Nodes.Clear();
				// The title shows the typed text and the hit count, e.g. 5 rows give "(5)".
				nodeSearch.Title = "'" + txtSearch.Text + "'的搜索结果(" + dTable.Rows.Count + ")";
				nodeSearch.UrlAddress = "";
				// Same row-to-node build as AddTreeNode, but these entries get no context menu
				// assigned here.
				foreach(DataRow row in dTable.Rows)
				{
					GTreeNode node = new GTreeNode(); 
					nodeSearch.Nodes.Add(node); 
					node.Title = row["Caption"].ToString();
					node.UrlAddress = row["Address"].ToString();
					imageList1.Images.Add(WebSiteLogo.GetWebSiteIcon(row["Address"].ToString()));
					node.BackColor = nodeSearch.Nodes.Count%2+1 == 1?Color.White:Color.FromArgb(224,237,252);
					node.ImageIndex = imageList1.Images.Count -1;
					node.SelectedImageIndex = imageList1.Images.Count - 1;
				}
				// Cleared only after hits; a miss leaves the text in place and shows a message.
				this.txtSearch.Clear();
			}
			else
				MessageBox.Show("没找到符合查询条件的记录！");
		}
		#endregion

		#region 释放资源
		/// <summary>
		/// Disposes components only on an explicit dispose, then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 组件设计器生成的代码

		/// <summary>
		/// Owns imageList1 and both context menus, which InitializeComponent creates with it, so
		/// Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components; 

		// 注意: 以下过程是 Windows 窗体设计器所必需的 
		// 可以使用 Windows 窗体设计器修改此过程。  	
		// 不要使用代码编辑器修改它。 
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryTree));
			this.HistoryToolBar = new DorsaVia.GToolBar();
			this.btnDel = new System.Windows.Forms.ToolStripButton();
			this.btnStation = new System.Windows.Forms.ToolStripButton();
			this.btnDate = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.queryButton1 = new DorsaVia.QueryButton();
			this.txtSearch = new DorsaVia.GTextBox();
			this.panelHistory = new System.Windows.Forms.Panel();
			this.gtreeView = new DorsaVia.GTreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemAddCollection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemStretch = new System.Windows.Forms.ToolStripMenuItem();
			this.HistoryToolBar.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelHistory.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// HistoryToolBar
			// 
			this.HistoryToolBar.BackColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.HistoryToolBar.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.HistoryToolBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.HistoryToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDel,
            this.btnStation,
            this.btnDate});
			this.HistoryToolBar.Location = new System.Drawing.Point(0, 0);
			this.HistoryToolBar.Name = "HistoryToolBar";
			this.HistoryToolBar.Size = new System.Drawing.Size(262, 25);
			this.HistoryToolBar.StylePlan = DorsaVia.GToolBar.mStylePlan.Color1;
			this.HistoryToolBar.TabIndex = 0;
			this.HistoryToolBar.Text = "bToolBar1";
			// 
			// btnDel
			// 
			this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(49, 22);
			this.btnDel.Text = "删除";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnStation
			// 
			this.btnStation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnStation.Image = ((System.Drawing.Image)(resources.GetObject("btnStation.Image")));
			this.btnStation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnStation.Name = "btnStation";
			this.btnStation.Size = new System.Drawing.Size(73, 22);
			this.btnStation.Text = "站点视图";
			this.btnStation.Click += new System.EventHandler(this.btnStation_Click);
			// 
			// btnDate
			// 
			this.btnDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnDate.Image = ((System.Drawing.Image)(resources.GetObject("btnDate.Image")));
			this.btnDate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDate.Name = "btnDate";
			this.btnDate.Size = new System.Drawing.Size(73, 22);
			this.btnDate.Text = "日期视图";
			this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
			this.panel1.Controls.Add(this.queryButton1);
			this.panel1.Controls.Add(this.txtSearch);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(262, 32);
			this.panel1.TabIndex = 1;
			// 
			// queryButton1
			// 
			this.queryButton1.BackColor = System.Drawing.Color.Transparent;
			this.queryButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(129)))), ((int)(((byte)(193)))));
			this.queryButton1.Location = new System.Drawing.Point(229, 2);
			this.queryButton1.Name = "queryButton1";
			this.queryButton1.Size = new System.Drawing.Size(28, 27);
			this.queryButton1.TabIndex = 23;
			this.queryButton1.Text = "queryButton1";
			this.queryButton1.UseVisualStyleBackColor = false;
			this.queryButton1.Click += new System.EventHandler(this.queryButton1_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearch.DisableTextColor = System.Drawing.Color.DarkGray;
			this.txtSearch.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtSearch.ForeColor = System.Drawing.Color.Silver;
			this.txtSearch.Location = new System.Drawing.Point(4, 2);
			this.txtSearch.Multiline = true;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(226, 27);
			this.txtSearch.TabIndex = 21;
			this.txtSearch.Text = "输入关键字搜索历史记录...";
			this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
			this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
			// 
			// panelHistory
			// 
			this.panelHistory.Controls.Add(this.gtreeView);
			this.panelHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHistory.Location = new System.Drawing.Point(0, 57);
			this.panelHistory.Name = "panelHistory";
			this.panelHistory.Size = new System.Drawing.Size(262, 343);
			this.panelHistory.TabIndex = 9;
			// 
			// gtreeView
			// 
			this.gtreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.gtreeView.HotTracking = true;
			this.gtreeView.ImageIndex = 0;
			this.gtreeView.ImageList = this.imageList1;
			this.gtreeView.ItemHeight = 24;
			this.gtreeView.LabelEdit = true;
			this.gtreeView.Location = new System.Drawing.Point(0, 0);
			this.gtreeView.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.gtreeView.Name = "gtreeView";
			this.gtreeView.NodeSpace = 22;
			this.gtreeView.SelectedImageIndex = 0;
			this.gtreeView.Size = new System.Drawing.Size(183, 117);
			this.gtreeView.TabIndex = 8;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "IcoCalendar.ico");
			this.imageList1.Images.SetKeyName(1, "Magnifier.ico");
			this.imageList1.Images.SetKeyName(2, "Folder1.ico");
			this.imageList1.Images.SetKeyName(3, "Folder2.ico");
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpen,
            this.MenuItemDel,
            this.toolStripMenuItem1,
            this.MenuItemAddCollection,
            this.toolStripMenuItem2,
            this.MenuItemCopy});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(143, 104);
			// 
			// MenuItemOpen
			// 
			this.MenuItemOpen.Name = "MenuItemOpen";
			this.MenuItemOpen.Size = new System.Drawing.Size(142, 22);
			this.MenuItemOpen.Text = "打开";
			this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
			// 
			// MenuItemDel
			// 
			this.MenuItemDel.Name = "MenuItemDel";
			this.MenuItemDel.Size = new System.Drawing.Size(142, 22);
			this.MenuItemDel.Text = "删除";
			this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
			// 
			// MenuItemAddCollection
			// 
			this.MenuItemAddCollection.Name = "MenuItemAddCollection";
			this.MenuItemAddCollection.Size = new System.Drawing.Size(142, 22);
			this.MenuItemAddCollection.Text = "添加到收藏夹";
			this.MenuItemAddCollection.Click += new System.EventHandler(this.MenuItemAddCollection_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(139, 6);
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Name = "MenuItemCopy";
			this.MenuItemCopy.Size = new System.Drawing.Size(142, 22);
			this.MenuItemCopy.Text = "复制网址URL";
			this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemStretch});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(146, 26);
			this.contextMenuStrip2.Opened += new System.EventHandler(this.contextMenuStrip2_Opened);
			// 
			// MenuItemStretch
			// 
			this.MenuItemStretch.Name = "MenuItemStretch";
			this.MenuItemStretch.ShortcutKeyDisplayString = "Ctrl+A";
			this.MenuItemStretch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
			this.MenuItemStretch.Size = new System.Drawing.Size(145, 22);
			this.MenuItemStretch.Text = "展开";
			this.MenuItemStretch.Click += new System.EventHandler(this.MenuItemStretch_Click);
			// 
			// HistoryTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panelHistory);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.HistoryToolBar);
			this.Name = "HistoryTree";
			this.Size = new System.Drawing.Size(262, 400);
			this.Load += new System.EventHandler(this.HistoryTree_Load);
			this.HistoryToolBar.ResumeLayout(false);
			this.HistoryToolBar.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelHistory.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	} 
}
