/*
 * Tracks visited sites in SiteTable with one row per address, holding a caption, the last access
 * time and a visit count. WriteItem records a visit: it inserts a row with count 1 or updates the
 * time and count of an existing row. GetRows and GetTable read rows with optional WHERE and ORDER
 * BY text appended verbatim, and the remaining methods rename or delete rows.
 */
using System;
using System.Text;

using System.Data;

namespace CalviMex
{
    public class SiteInstance
    {
        public SiteInstance()
        {
            
        }

        //返回指定前N行的数据
        public DataTable GetRows(int count, string whereStr, string orderbyStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select * From [SiteTable] ");
            if (!string.IsNullOrEmpty(whereStr))
            {
                sb.Append(" Where " + whereStr);
            }
            if (!string.IsNullOrEmpty(orderbyStr))
            {
                sb.Append(" Order by " + orderbyStr);
            }
            // count goes straight into the limit, so the ORDER BY decides which rows come first;
            // for count 10 the query ends in " limit 0,10 ".
            sb.Append(" limit 0," + count + " ");

            return DBHelper.ExecuteDataTable(sb.ToString());

        }


        //返回所有满足条件的数据
        public DataTable GetTable(string whereStr)
        {
            string sqlStr = "Select * From [SiteTable] ";
            if (!string.IsNullOrEmpty(whereStr))
            {
                sqlStr += " Where " + whereStr;
            }
            return DBHelper.ExecuteDataTable(sqlStr);
        }

        public void CreateTable()
        {
            string sqlStr = "CREATE TABLE [SiteTable] (id integer,Caption varchar(1000),Address varchar(1000),AccessTime datetime,AccessCount int,PRIMARY KEY(id))";
            DBHelper.ExecuteNonQuery(sqlStr);
        }


        //新增或更新历史录单项
        public void WriteItem(string caption, string address)
        {
            string[] strArry;
            strArry = address.Split('/');
            if (strArry.Length > 2 && strArry.Length < 5)
            {
                string sqlStr = "Select * from SiteTable Where Address='" + SysData.SqlText(address) + "'";
                DataTable dt = DBHelper.ExecuteDataTable(sqlStr);

                DateTime accessTime = DateTime.Now;
                // An address already stored keeps its first caption; only AccessTime and
                // AccessCount change.
                if (dt.Rows.Count > 0)
                {
                    sqlStr = " Update SiteTable Set AccessTime='" + accessTime.ToString("s") + "'";
                    sqlStr += ",AccessCount=AccessCount+1 ";
                    sqlStr += " Where Address='" + SysData.SqlText(address) + "'";
                }
                else
                {
                    sqlStr = "Insert Into SiteTable(Caption,Address,AccessTime,AccessCount)";
                    sqlStr += " values('" + SysData.SqlText(caption) + "','" + SysData.SqlText(address) + "','" + accessTime.ToString("s") + "',1)";
                }
                DBHelper.ExecuteNonQuery(sqlStr);
                dt.Dispose();
            }
        }

        //修改
        public void UpdateCaption(string value, string whereStr)
        {
            // whereStr is inserted without escaping and must not be empty, because nothing else
            // follows the Where keyword.
            string sqlstr = "Update [SiteTable] Set Caption='" + SysData.SqlText(value) + "' Where " + whereStr;
            DBHelper.ExecuteNonQuery(sqlstr);
        }

        public void DeleteItem(string caption, string address)
        {
            string sqlstr = "Delete From [SiteTable] Where Caption='" + SysData.SqlText(caption) + "' and Address='" + SysData.SqlText(address) + "'";
            DBHelper.ExecuteNonQuery(sqlstr);
        }

        /// <summary>
        /// Removes every row for the address, whatever its caption.
        /// </summary>
        public void DeleteItem(string address)
        {
            string sqlstr = "Delete From [SiteTable] Where  Address='" + SysData.SqlText(address) + "'";
            DBHelper.ExecuteNonQuery(sqlstr);
        }

        public void DeleteALL()
        {
            string sqlStr = "Delete from SiteTable";
            DBHelper.ExecuteNonQuery(sqlStr);

         }
    }
}
