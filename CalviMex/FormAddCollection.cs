using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalviMex
{
	/// <summary>
	/// Description of FormAddCollection.
	/// </summary>
	public partial class FormAddCollection : DorsaVia.GForm
	{
		public  bool IsAdd;
		/// <summary>
		/// Hold the caption and address passed to the constructor; they are copied into the text
		/// boxes on Load, not in the constructor.
		/// </summary>
		string old_Caption="";
		string old_Address="";
		string beforeLabelText = "";
		/// <summary>
		/// 用于存储修改列表
		/// </summary>
		public DataTable mModifyTable = new DataTable();
		Timer timer = new Timer();
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="isAdd">True：添加   False：编辑</param>
		/// <param name="caption">标题</param>
		/// <param name="address">地址</param>
		public FormAddCollection(bool isAdd, string caption, string address)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// The timer stays stopped until an empty label is rejected; its tick then restores the
			// old folder name 300 ms later, after the label edit has ended.
			timer.Interval = 300;
			timer.Enabled=false;
			timer.Stop();
			timer.Tick +=new EventHandler(timer_Tick);
				
			IsAdd=isAdd;
			if (IsAdd) this.Text = "添加到收藏夹"; else this.Text="编辑收藏夹网页";
			old_Caption = caption;
			old_Address = address;
		}
		
		/// <summary>
		/// Cancel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void BtnCancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
            base.Close();
		}
		/// <summary>
		/// Load
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void FormAddCollectionLoad(object sender, EventArgs e)
		{
			pictureBox1.Image = global::CalviMex.Properties.Resources.Logo.ToBitmap();
			//加载
			txtCaption.Text = old_Caption;
			this.txtAddress.Text = old_Address;

			treeView1.LabelEdit = true;

			treeView1.Nodes[0].ContextMenuStrip=this.contextMenuStrip1;
			// The root node's Tag is the root id, so every child query and new folder can read its
			// parent id from node.Tag.
			treeView1.Nodes[0].Tag=SysData.CollectionRootId;
			// The change table holds one row per folder; EditState stays empty for untouched
			// folders, and BtnSureClick writes nothing for those rows.
			DataColumn colOldFolder = new DataColumn("OldFolder");
			DataColumn colNewFolder = new DataColumn("NewFolder");
			DataColumn colEditState = new DataColumn("EditState");
			DataColumn colCurrentFolder = new DataColumn("CurrentFolder");
			DataColumn colParentId = new DataColumn("ParentId");
			DataColumn colID = new DataColumn("ID");
			mModifyTable.Columns.Add(colOldFolder);
			mModifyTable.Columns.Add(colNewFolder);
			mModifyTable.Columns.Add(colEditState);
			mModifyTable.Columns.Add(colCurrentFolder);
			mModifyTable.Columns.Add(colParentId);
			mModifyTable.Columns.Add(colID);
			
			// The folder tree and the change table are both filled from one recursive walk.
			LoadNode(SysData.CollectionRootId, treeView1.Nodes[0]);
			
			this.treeView1.ExpandAll();
			
			// These handlers are attached after the tree is built, so filling the tree raises no
			// label-edit events.
			treeView1.BeforeLabelEdit+=new NodeLabelEditEventHandler(treeView1_BeforeLabelEdit);
			treeView1.AfterLabelEdit +=new NodeLabelEditEventHandler(treeView1_AfterLabelEdit);
			treeView1.KeyDown +=new KeyEventHandler(treeView1_KeyDown);
			treeView1.NodeMouseClick+=new TreeNodeMouseClickEventHandler(treeView1_NodeMouseClick);

		}

        void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A node with no children is queried only while the change table holds no row of its
            // children, so a subfolder deleted here is not loaded back into the tree and the table.
            if (e.Node.Nodes.Count == 0 && mModifyTable.Select("ParentId='" + e.Node.Tag + "'").Length == 0)
            {
                LoadNode(e.Node.Tag.ToString(), e.Node);
            }
            // A right click selects the node too, so that its menu acts on it.
            if (e.Button == MouseButtons.Right)
                treeView1.SelectedNode = e.Node;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Node.IsExpanded == true)
                {
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.Expand();
                }
            }
        }
        /// <summary>
        /// 加载节点
        /// </summary>
        void LoadNode(string ParentId, TreeNode pNode)
        {
            // The parent id is placed inside the filter without escaping, so an id containing a
            // quote changes the filter.
            DataTable collectionTable = SysData.Collection.GetTable("IsFolder=1  and ParentId='" + ParentId + "' ", "");
            foreach (DataRow dr in collectionTable.Rows)
            {
                string Caption = dr["FolderName"].ToString();
                string ID = dr["ID"].ToString();

                TreeNode tNode = new TreeNode(Caption);
                tNode.Tag = ID;
                // Children are loaded before the node is added, so the whole subtree is built
                // depth-first.
                LoadNode(ID, tNode);
                tNode.ContextMenuStrip = this.contextMenuStrip1;
                pNode.Nodes.Add(tNode);
                       DataRow folderRow = mModifyTable.NewRow();
                                          folderRow["OldFolder"] = Caption;
                                          folderRow["ParentId"]  = ParentId;
                                          folderRow["ID"] = ID;
                                          mModifyTable.Rows.Add(folderRow);
            }
        }
		/// <summary>
		/// F2 Edit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void treeView1_KeyDown(object sender, KeyEventArgs e)
		{
          
			if (e.KeyCode == Keys.F2)
			{
				treeView1.SelectedNode.BeginEdit();
			}
		}
		
		/// <summary>
		/// 确定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void BtnSureClick(object sender, EventArgs e)
		{
			//去执行收藏夹文件夹的修改操作...
			foreach (DataRow dr in mModifyTable.Rows){
				string SqlID=dr["ID"].ToString();
				// Folder changes are applied first, so a folder created in this session exists
				// before a bookmark is saved into it.
				if (dr["EditState"].ToString().Contains("Create")){
					SysData.Collection.Insert(SqlID,true,"","",dr["OldFolder"].ToString(),dr["ParentId"].ToString());
				}else if (dr["EditState"].ToString().Contains("Del")){
					SysData.Collection.DeleteItem(SqlID);
				}else if (dr["EditState"].ToString().Contains("Rename")){
					SysData.Collection.UpdateItem(SqlID,dr["NewFolder"].ToString());
				}
				// Applied now: an OK pressed again after the message below must not apply it twice.
				dr["EditState"] = "";
			}
			// The address is matched only within the chosen folder, so the same address in another
			// folder counts as a new bookmark.
			if(txtCaption.Text!=""&&txtAddress.Text!="")
			{
				TreeNode selectedNode = this.treeView1.SelectedNode ?? this.treeView1.Nodes[0];
				string parentId=selectedNode.Tag.ToString();
				DataTable dTble = SysData.Collection.GetTable("Address='" + this.txtAddress.Text.Replace("'", "''") + "' and ParentId='" + parentId + "'", "");
				if (dTble.Rows.Count > 0)
				{
					if (MessageBox.Show("此页面收藏已经存在!" + "\n\n" + "名称：" + this.txtCaption.Text + "\n" + "地址：" + this.txtAddress.Text + "\n\n" + "是否要替换？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
					else
					{
						// When a duplicate is replaced, only its caption is updated and the row
						// keeps its existing ID.
						IsAdd = false;
					}
				}
				else
				{
					IsAdd = true;
				}

				if (IsAdd)
				{
					SysData.Collection.WriteItem(false, this.txtCaption.Text, this.txtAddress.Text, "", parentId);
				}
				else
				{
					SysData.Collection.UpdateItem(dTble.Rows[0]["ID"].ToString(), this.txtCaption.Text);
				}
				this.DialogResult = DialogResult.OK;
				dTble.Dispose();
                base.Close();
			}
			else
			{
				MessageBox.Show("请将[标题]及[地址]栏输入完整!");
				// None keeps the modal dialog open after this message, with what was typed.
				this.DialogResult = DialogResult.None;
			}
		}
		/// <summary>
		/// Create New Folder
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void BtnCreateClick(object sender, EventArgs e)
		{
			if (this.treeView1.SelectedNode==null) this.treeView1.SelectedNode=this.treeView1.Nodes[0];
			this.treeView1.SelectedNode.ImageIndex=1;
			this.treeView1.SelectedNode.SelectedImageIndex=1;
			// The default name is today's date, for example "2024-5-7". If three sibling names
			// already contain it, the new name becomes "2024-5-7(3)".
			string NewDate = DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day;
			int sameNameCount = 0;
			foreach (TreeNode tn in this.treeView1.SelectedNode.Nodes)
			{
				if (tn.Text.Contains(NewDate)){
					sameNameCount += 1;
				}
			}
			if (sameNameCount != 0) NewDate = NewDate + "(" + sameNameCount + ")";
			TreeNode newNode = new TreeNode(NewDate);
			// The new id is given before saving so that a subfolder created under this one in the
			// same session can use it as ParentId.
			newNode.Tag = SysData.GetStringGuid();
			newNode.ContextMenuStrip = this.contextMenuStrip1;
			DataRow folderRow = mModifyTable.NewRow();
			folderRow["ID"] = newNode.Tag.ToString();
			folderRow["OldFolder"] = NewDate;
			folderRow["ParentID"] = this.treeView1.SelectedNode.Tag;
			folderRow["EditState"] = "Create";
			mModifyTable.Rows.Add(folderRow);
			this.treeView1.SelectedNode.Nodes.Add(newNode);
			this.treeView1.SelectedNode.ExpandAll();
			// Editing starts right away on the new node, selected first, and a rename is written
			// into OldFolder of this Create row.
			this.treeView1.SelectedNode = newNode;
			newNode.BeginEdit();
		}
		void CreateMenuItem_Click(object sender, EventArgs e)
		{
			this.btnCreate.PerformClick();
		}
		void RenameMenuItem_Click(object sender, EventArgs e)
		{
			if (this.treeView1.SelectedNode.Text == "收藏夹") { MessageBox.Show("不能重命名[收藏夹]根目录!"); return; }
			this.treeView1.SelectedNode.BeginEdit();

		}
		void DelMenuItem_Click(object sender, EventArgs e)
		{
			if (this.treeView1.SelectedNode.Text == "收藏夹") { MessageBox.Show("不能删除[收藏夹]根目录!"); return; }
			if (MessageBox.Show("您选中的项将被删除，是否确定？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (DataRow dr in this.mModifyTable.Rows)
				{
					// Rows are matched by ID, so a folder whose name repeats elsewhere is not
					// mistaken for this one.
					if (dr["ID"].ToString() == this.treeView1.SelectedNode.Tag.ToString())
					{
						if (dr["EditState"].ToString() == "Create")
						{
							// Removing the row and then breaking keeps the foreach from going on
							// over a changed collection. A folder never saved needs no delete, so
							// its row is dropped.
							this.mModifyTable.Rows.Remove(dr);
						}
						else
						{
							dr["EditState"] = "Del";
						}
						break;
					}
				}
				this.treeView1.SelectedNode.Remove();
			}
		}
		
		///<summary>
		///树形菜单-before
		///</summary>
		void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			this.beforeLabelText = e.Node.Text;
		}

		///<summary>
		///树形菜单-after
		///</summary>
		void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			//此处主要操作：重名，null
			if (e.Label == null){
				return;	
			}
			// An empty beforeLabelText means this edit was already handled, or it was reset by the
			// timer.
			if (string.IsNullOrEmpty(this.beforeLabelText)) return;
			if (e.Label.Trim() == ""){
				MessageBox.Show("收藏夹分类文件夹名字不能为空！");
				this.timer.Enabled = true;
				timer.Start();
				return;
			}
			if (e.Label.Trim()== this.beforeLabelText.Trim()){
				return;
			}
			foreach (DataRow dr in mModifyTable.Rows){
				// Matching on the ID finds this folder's row whatever its name, also when it was
				// already renamed or its name repeats elsewhere.
				if (dr["ID"].ToString() == e.Node.Tag.ToString()){
					if (dr["EditState"].ToString() == "Create"){
						dr["OldFolder"] = e.Label.Trim();
					}else{
						dr["EditState"] = "Rename";
						dr["NewFolder"] = e.Label.Trim();
						dr["CurrentFolder"] = e.Label.Trim();
					}
					this.beforeLabelText = "";
					break;
				}
			}
		}
		void timer_Tick(object sender, EventArgs e)
		{
			timer.Enabled = false;
			timer.Stop();
			// This runs after the edit has ended, so the new text is not overwritten by the
			// canceled edit.
			this.treeView1.SelectedNode.Text=beforeLabelText;
			this.beforeLabelText="";
		}
	}
}
