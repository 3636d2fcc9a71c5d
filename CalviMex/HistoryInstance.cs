/*
 * Keeps a table of visited captions and addresses, one row per pair, holding its last access time
 * and a visit count. WriteItem reads the pair first and then updates or inserts, so a repeat visit
 * raises the count instead of adding a row. The other methods select, rename and delete rows by
 * building SQL text that DBHelper runs.
 */
using System;
using System.Data;
using System.Text;

namespace CalviMex
{
    public class HistoryInstance
    {
        public HistoryInstance()
        {
        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a quoted SQL literal: it's becomes
        /// it''s, and null stays null.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns at most count rows from the start of the result; whereStr and orderbyStr are
        /// inserted as given, without their keywords.
        /// </summary>
        public DataTable GetRows(int count,string whereStr, string orderbyStr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Select * From [HistoryTable] ");
            if (!System.String.IsNullOrEmpty(whereStr))
            {
                sb.Append(" Where " + whereStr);
            }
            if (!System.String.IsNullOrEmpty(orderbyStr))
            {
                sb.Append(" Order by " + orderbyStr);
            }
            sb.Append(" limit 0," + count + " ");
            return DBHelper.ExecuteDataTable(sb.ToString());
        }

        public DataTable GetTable(string whereStr)
        {
            string sql = "Select * From [HistoryTable] ";
            if (!System.String.IsNullOrEmpty(whereStr))
            {
                sql = sql + " Where " + whereStr;
            }
            return DBHelper.ExecuteDataTable(sql);
        }

        public void CreateTable()
        {
            // The insert in WriteItem leaves id out, so the database supplies it.
            string sql = @"CREATE TABLE [HistoryTable] (id integer,Caption varchar(1000),Address varchar(1000),AccessTime datetime,AccessCount int,PRIMARY KEY(id))";

            DBHelper.ExecuteNonQuery(sql);
        }

        public void WriteItem(string caption, string address)
        {

            string sql = "Select * from HistoryTable Where Caption='" + Escape(caption) + "' and Address='" + Escape(address) + "'";
            DataTable dt = DBHelper.ExecuteDataTable(sql);

            // One timestamp in the sortable yyyy-MM-ddTHH:mm:ss pattern serves both branches.
            DateTime now = DateTime.Now;
            // A match means the pair was visited before, so its time is refreshed and its count
            // goes up by one; a new pair starts at 1.
            if (dt.Rows.Count > 0)
            {
                sql = " Update HistoryTable Set AccessTime='" + now.ToString("s") + "',AccessCount=AccessCount+1 Where Caption='" + Escape(caption) +
                      "' and Address='" + Escape(address) + "'";
            }
            else
            {
                sql = "Insert Into HistoryTable(Caption,Address,AccessTime,AccessCount) values('" + Escape(caption) + "','" + Escape(address) +"','"
                    + now.ToString("s") + "',1)";
            }
            DBHelper.ExecuteNonQuery(sql);
            // The same pair is passed on to SysData.Site.WriteItem once the history row is
            // written.
            SysData.Site.WriteItem(caption, address);
            dt.Dispose();
        }

        public void UpdateCaption(string value, string whereStr)
        {
            string sql = "Update [HistoryTable] Set Caption='" + Escape(value) + "' Where " + whereStr;

            DBHelper.ExecuteNonQuery(sql);
        }

        public void DeleteItem(string caption, string address)
        {
            string sql = "Delete From [HistoryTable] Where Caption='" + Escape(caption) + "' and Address='" + Escape(address) + "'";
            DBHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Removes every row for this address, whatever its caption.
        /// </summary>
        public void DeleteItem(string address)
        {
            string sql = "Delete From [HistoryTable] Where  Address='" + Escape(address) + "'";
            DBHelper.ExecuteNonQuery(sql);
        }

        public void DeleteALL()
        {
            string sql = "Delete from HistoryTable";
            DBHelper.ExecuteNonQuery(sql);
        }
    }
}
