/*
 * Stores a tree of saved items and folders in the CollectionTable database table and tells
 * registered observers about changes. Every statement is built as a SQL string, with
 * SysData.SqlText escaping quotes, and run through DBHelper; reads go through GetTable or GetRows,
 * which return a DataTable. Rows point to their containing folder through ParentId, so DeleteItem
 * removes a whole subtree recursively. ImportCollectionData replaces the table by deleting every
 * row and re-inserting through Insert. Insert, UpdateItem and DeleteItem notify observers after
 * their database work, while ImportCollectionData announces deletions before it clears the table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;



namespace CalviMex
{
    /// <summary>
    /// Acts as the subject side of an observer pattern over the collection table;
    /// SysData.Collection holds one shared instance.
    /// </summary>
    public class CollectionInstance:ICollectionSubject
    {
        /// <summary>
        /// Registered observers in registration order; RegisterInterest keeps each one at most
        /// once, and notifications go out in this order.
        /// </summary>
        List<ICollectionObserver> _ObserverList = new List<ICollectionObserver>();

        public CollectionInstance()
        {
            
        }

        /// <summary>
        /// ID is a 16-character string key, which fits the at most 16 hex digits GetStringGuid
        /// returns; ParentId holds the ID of the containing folder. Insert does not write
        /// AccessCount, so rows it adds leave that column empty.
        /// </summary>
        public void CreateTable()
        {
            string sqlStr = "CREATE TABLE [CollectionTable] (ID varchar(16),Caption varchar(1000),Address varchar(1000),AccessTime datetime,AccessCount int,IsFolder bit, FolderName varchar(500),ParentId varchar(16),PRIMARY KEY(ID))";
            DBHelper.ExecuteNonQuery(sqlStr);
        }

        /// <summary>
        /// Both clauses are appended verbatim, so callers pass SQL text such as ParentId='x' and
        /// escape literals themselves with SysData.SqlText; a null or empty string leaves that
        /// clause out.
        /// </summary>
        public DataTable GetTable(string whereStr,string orderbyStr)
        {
            string sqlStr = "Select * From [CollectionTable] ";
            if (!string.IsNullOrEmpty(whereStr))
            {
                sqlStr += " Where " + whereStr;
            }

            if (!string.IsNullOrEmpty(orderbyStr))
            {
                sqlStr += " Order by " + orderbyStr;
            }
            return DBHelper.ExecuteDataTable(sqlStr);
        }

        /// <summary>
        /// 增加收藏项
        /// </summary>
        /// <param name="isfolder">是否是文件夹</param>
        /// <param name="caption">标题</param>
        /// <param name="address">地址</param>
        /// <param name="foldername">文件夹名</param>
        /// <param name="parentid">所属文件夹的ID</param>
        public void WriteItem(bool isfolder,string caption,string address,string foldername,string parentid)
        {
            
            // Each call gets a fresh key, so for items only the caption, address and parent check
            // in Insert keeps out a second copy.
            string id = SysData.GetStringGuid();
            Insert(id, isfolder, caption, address, foldername, parentid);

        }

        /// <summary>
        /// Takes the ID from the caller so that an import keeps the IDs of a backup, and with them
        /// the ParentId links between rows.
        /// </summary>
        public void Insert(string id,bool isfolder, string caption, string address, string foldername, string parentid)
        {
            DataTable dt;
            // Folders skip both checks and can be inserted twice. Items are dropped silently if
            // their ID already exists, or if a row with the same caption and address already sits
            // in the same folder.
            if (!isfolder)
            {
                dt = GetTable("ID='" + SysData.SqlText(id) + "'", "");
                if (dt.Rows.Count > 0)
                {
                    return;
                }

                dt.Dispose();

                dt = GetTable("Caption='" + SysData.SqlText(caption) + "' and Address='" + SysData.SqlText(address) + "' and ParentId='" + SysData.SqlText(parentid) + "'", "");
                if (dt.Rows.Count > 0)
                {
                    return;
                }
                dt.Dispose();
            }
            
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("Insert Into CollectionTable(ID,Caption,Address,ParentId,FolderName,AccessTime,IsFolder) ");
            sqlstr.Append(" values('");
            sqlstr.Append(SysData.SqlText(id) + "','");
            sqlstr.Append(SysData.SqlText(caption) + "','");
            sqlstr.Append(SysData.SqlText(address) + "','");
            sqlstr.Append(SysData.SqlText(parentid) + "','");
            sqlstr.Append(SysData.SqlText(foldername) + "','");
            // AccessTime uses the sortable "s" pattern yyyy-MM-ddTHH:mm:ss and is always the
            // current time, so rows re-inserted by an import get the time of the import.
            sqlstr.Append(DateTime.Now.ToString("s") + "','");
            // IsFolder goes into the bit column as 1 or 0.
            sqlstr.Append((isfolder?1:0) + "') ");
            if (!DBHelper.ExecuteNonQuery(sqlstr.ToString()))
            {
                return;
            }

            // Observers only hear of rows that got past the duplicate checks above and that the
            // database took.
            foreach (ICollectionObserver o in _ObserverList)
            {
                o.AddCollection(id,isfolder,caption,address,foldername,parentid);
            }
        }

        /// <summary>
        /// 修改标题和文件夹名
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="newtext"></param>
        public void UpdateItem(string Id,string newtext)
        {
            // The row is read first to learn whether it is a folder, which decides the column to
            // change, and to find its parent, which observers receive. An unknown Id changes
            // nothing and notifies nobody.
            DataTable dt = GetTable("ID='" + SysData.SqlText(Id) + "'", "");
            if(dt.Rows.Count>0)
            {
                bool isfolder = (bool)dt.Rows[0]["IsFolder"];
                string parentId=dt.Rows[0]["parentId"].ToString();
                string sqlStr = "";
                // The same newtext goes into FolderName for a folder and into Caption for an item.
                if (isfolder)
                {
                    sqlStr = "Update CollectionTable Set FolderName='" + SysData.SqlText(newtext) + "' Where ID='" + SysData.SqlText(Id) + "'";
                }
                else
                {
                    sqlStr = "Update CollectionTable Set Caption='" + SysData.SqlText(newtext) + "' Where ID='" + SysData.SqlText(Id) + "'";
                }

                // The result of ExecuteNonQuery is not checked here, so observers receive
                // UpdateCollection whatever it returns; Insert, by contrast, stops when the
                // statement fails.
                DBHelper.ExecuteNonQuery(sqlStr);

                foreach (ICollectionObserver o in _ObserverList)
                {
                    o.UpdateCollection(Id, isfolder,parentId,newtext);
                }
            }
        }

        /// <summary>
        /// An unknown Id does nothing. The parent is read before the delete because the row is gone
        /// afterwards. Observers get a single DelCollection for the top row, not one for each
        /// descendant removed.
        /// </summary>
        public void DeleteItem(string Id)
        {
            DataTable dt = GetTable("Id='" + SysData.SqlText(Id) + "'", "");
            if (dt.Rows.Count > 0)
            {
                string parentId = dt.Rows[0]["parentId"].ToString();
                DeleteFolder(Id);

                foreach (ICollectionObserver o in _ObserverList)
                {
                    o.DelCollection(Id, parentId );
                }
            }
            dt.Dispose();
        }

        /// <summary>
        /// Deletes the row, then each row whose ParentId is this Id, recursing into child folders
        /// so that a tree of any depth is cleared. Example: folder A holds item B and folder C, and
        /// C holds item D. Then A is deleted, then B, then the recursion deletes C and D.
        /// </summary>
        private void DeleteFolder(string Id)
        {
            string sqlStr = "Delete From CollectionTable Where Id='" + SysData.SqlText(Id) + "'";
            DBHelper.ExecuteNonQuery(sqlStr);

            DataTable dt = GetTable("ParentId='" + SysData.SqlText(Id) + "' ", "");
            foreach (DataRow dr in dt.Rows)
            {
                string pId = dr["ID"].ToString();
                // A bool column value prints as bool.TrueString ("True"), so this text test picks
                // out folders.
                if (dr["IsFolder"].ToString() == bool.TrueString)
                {
                    DeleteFolder(pId);
                }
                else
                {
                    sqlStr = "Delete From CollectionTable Where Id='" + SysData.SqlText(pId) + "'";
                    DBHelper.ExecuteNonQuery(sqlStr);
                }
            }
            dt.Dispose();
        }

        /// <summary>
        /// Writes every row, with its schema so that column types are kept, to a file the user
        /// picks. Cancelling the dialog writes nothing.
        /// </summary>
        public void ExportXml()
        {
            System.Windows.Forms.SaveFileDialog savefiledialog = new System.Windows.Forms.SaveFileDialog();
            savefiledialog.Filter = "(*.xml)|*.xml";
            if (savefiledialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataTable dt = GetTable("", "");
                // WriteXml with a schema needs a table name; ImportForFile reads it back by this one.
                dt.TableName = "CollectionTable";
                dt.WriteXml(savefiledialog.FileName, System.Data.XmlWriteMode.WriteSchema);
                System.Windows.Forms.MessageBox.Show("收藏夹内容已成功导出。");
            }
        }



        /// <summary>
        /// Replaces the whole collection with ImportTable. ImportTable must hold every column of
        /// the current CollectionTable; extra columns are ignored. If a column is missing, the wait
        /// form is closed, an error is shown and no row changes.
        /// </summary>
        public void ImportCollectionData(DataTable ImportTable,DorsaVia.WaitForm wform)
        {
          
            string strSql = "Select * from CollectionTable";
            DataTable tempdt = DBHelper.ExecuteDataTable(strSql);
            foreach (DataColumn dc in tempdt.Columns)
            {
                if (!ImportTable.Columns.Contains(dc.ColumnName))
                {
                    if (wform != null)
                    {
                        wform.Close();
                        wform.Dispose();
                    }
                    System.Windows.Forms.MessageBox.Show("无法导入收藏夹内容!请检查备份文件的内容是否有误!");
                    return;
                }
            }
            // Each existing row is announced as deleted before the table is cleared, so observers
            // can drop their nodes. The rows are then removed in one statement rather than through
            // DeleteFolder.
            foreach (DataRow dr in tempdt.Rows)
            {
                foreach (ICollectionObserver o in _ObserverList)
                {
                    o.DelCollection(dr["Id"].ToString(), dr["parentId"].ToString());
                }
            }
            strSql = "Delete From CollectionTable";
            DBHelper.ExecuteNonQuery(strSql);

            // Rows go through Insert, so each row that is kept is announced with AddCollection. An
            // item whose ID, or whose caption, address and parent, repeat an earlier row is
            // dropped.
            foreach (DataRow dr in ImportTable.Rows)
            {
                // IsFolder is compared as text with "True", so a bool true or the string "True"
                // counts as a folder; anything else, including "1", becomes an item.
                Insert(dr["ID"].ToString(), dr["IsFolder"].ToString() == bool.TrueString ? true : false,
                       dr["Caption"].ToString(), dr["Address"].ToString(), dr["FolderName"].ToString(),
                       dr["ParentId"].ToString());
            }

            // The wait form is closed and disposed here on both exits; a null wform is allowed.
            if (wform != null)
            {
                wform.Close();
                wform.Dispose();
            }
            System.Windows.Forms.MessageBox.Show("完成导入操作。");
          
        }
         

        /// <summary>
        /// Builds the WHERE and ORDER BY clauses the same way GetTable does, then adds a row limit:
        /// for count 5 the query ends in " limit 0,5 ", and count 0 returns no rows.
        /// </summary>
        public DataTable  GetRows(int count, string whereStr, string orderbyStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( "Select * From [CollectionTable] ");
            if (!string.IsNullOrEmpty(whereStr))
            {
                sb.Append(" Where " + whereStr);
            }

            if (!string.IsNullOrEmpty(orderbyStr))
            {
                sb.Append(" Order by " + orderbyStr);
            }
            // SQLite "limit 0,n" returns the first count rows after ordering.
            sb.Append(" limit 0," + count + " ");
            return DBHelper.ExecuteDataTable(sb.ToString());
        }

        /// <summary>
        /// Registering the same observer again has no effect, so it receives each notification
        /// once.
        /// </summary>
        public void RegisterInterest(ICollectionObserver obs)
        {
            if (!_ObserverList.Contains(obs))
            {
                _ObserverList.Add(obs);
            }
        }
    }
}
