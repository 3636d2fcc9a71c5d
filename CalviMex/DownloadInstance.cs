/*
 * Keeps a list of download tasks in a DownloadTable through DBHelper, building every SQL statement
 * as a string with quoted values passed through EscapeSql. A task is identified by its file name,
 * address and folder path together, and each Update or Delete matches rows on that triple.
 * WriteItem first looks up the triple with GetTable. If the task is already listed, it asks the
 * user and resets the task's progress; otherwise it inserts a new row. UpdateItem then records
 * progress on that row, and DeleteItem or DeleteALL remove rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace CalviMex
{
    /// <summary>
    ///下载的文件项
    /// </summary>
    public class DownloadInstance
    {
        private List<ICollectionObserver> _ObserverList = new List<ICollectionObserver>();

        /// <summary>
        /// 初始化新实例
        /// </summary>
        public DownloadInstance()
        {
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value such as O'Neil inside its quoted SQL
            // literal as O''Neil. Null comes back as null, and string concatenation then writes it
            // as empty text, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 创建表
        /// </summary>
        public void CreateTable()
        {
            // DownloadByte and DownloadTotalByte are bigint so they can hold the long values
            // UpdateItem writes, and IsOver is a bit column, which UpdateItem fills with 1 or 0.
            string SqlStr = "CREATE TABLE [DownloadTable] (id integer,DownloadFileName varchar(1000),DownloadAddress varchar(1000),DownloadFolderPath varchar(1000),DownloadFileSize varchar(100),IsOver bit,DownloadByte bigint,DownloadTotalByte bigint,DownloadState int,DownloadTime datetim,PRIMARY KEY(id))";
            DBHelper.ExecuteNonQuery(SqlStr);
        }
        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="whereStr"></param>
        /// <returns></returns>
        public DataTable GetTable(string whereStr)
        {
            string SelectString = "Select * From [DownloadTable] ";
            // A null or empty whereStr selects every row.
            if (!string.IsNullOrEmpty(whereStr))
            {
                // whereStr is appended as raw SQL, so callers must escape any quoted values
                // themselves, as WriteItem does.
                SelectString += " Where " + whereStr;
            }
            return DBHelper.ExecuteDataTable(SelectString);
        }
        /// <summary>
        /// 写项目
        /// </summary>
        /// <param name="downloadFileName"></param>
        /// <param name="downloadAddress"></param>
        /// <param name="downloadFolderPath"></param>
        public bool WriteItem(string downloadFileName, string downloadAddress, string downloadFolderPath)
        {
            // Any returned row means a task with the same file name, address and folder path is
            // already in the list.
            DataTable ItemInstance = GetTable("DownloadFileName='" + EscapeSql(downloadFileName) + "' and DownloadAddress='" + EscapeSql(downloadAddress) + "' and DownloadFolderPath='" + EscapeSql(downloadFolderPath) + "'");
            StringBuilder sqlString = new StringBuilder();

            if (ItemInstance.Rows.Count > 0)
            {
                // If the user declines, the method returns false before ItemInstance.Dispose runs.
                if (MessageBox.Show("该下载任务已经在下载列表中，是否要重新下载该文件？", "系统提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
                // Resets the existing task to state 1, not finished, 0 bytes done and a total of
                // 1024. These are the same starting values an insert writes.
                sqlString.Append("Update DownloadTable Set DownloadState=1,IsOver=0,DownloadByte=0,DownloadTotalByte=1024 ");
                // The opening quote is added here and closed at the start of the next Append, so
                // each value sits between a pair of quotes.
                sqlString.Append(" Where DownloadFileName='" + EscapeSql(downloadFileName));
                sqlString.Append("' and DownloadAddress='" + EscapeSql(downloadAddress));
                sqlString.Append("' and DownloadFolderPath='" + EscapeSql(downloadFolderPath) + "'");
            }
            else
            {
                sqlString.Append("Insert Into DownloadTable(");
                sqlString.Append("DownloadFileName,DownloadAddress,DownloadFolderPath,DownloadTime,DownloadState,DownloadByte,DownloadTotalByte,IsOver) ");
                sqlString.Append("Values('");
                sqlString.Append(EscapeSql(downloadFileName) + "','");
                sqlString.Append(EscapeSql(downloadAddress) + "','");
                sqlString.Append(EscapeSql(downloadFolderPath) + "','");
                // The "s" format gives a sortable local time in the yyyy-MM-ddTHH:mm:ss pattern,
                // and it is placed inside the quoted literal.
                sqlString.Append(DateTime.Now.ToString("s"));
                // Closes the date literal and supplies DownloadState 1, DownloadByte 0,
                // DownloadTotalByte 1024 and IsOver 0, in the order of the column list above.
                sqlString.Append("',1,0,1024,0)");
            }
            if (sqlString.Length > 0)
            {
                DBHelper.ExecuteNonQuery(sqlString.ToString());
            }
            ItemInstance.Dispose();
            return true;
        }
        /// <summary>
        /// 更新项目
        /// </summary>
        /// <param name="downloadFileName"></param>
        /// <param name="downloadAddress"></param>
        /// <param name="downloadFolderPath"></param>
        /// <param name="downloadFileSize"></param>
        /// <param name="isOver"></param>
        /// <param name="downloadByte"></param>
        /// <param name="downloadtotalByte"></param>
        /// <param name="downloadState"></param>
        public void UpdateItem(string downloadFileName, string downloadAddress, string downloadFolderPath, string downloadFileSize, bool isOver, long downloadByte, long downloadtotalByte, int downloadState)
        {
            StringBuilder sqlString = new StringBuilder();
            sqlString.Append("Update DownloadTable Set ");
            sqlString.Append(" DownloadFileSize='" + EscapeSql(downloadFileSize));
            // The bool is written as 1 or 0 to fit the bit column.
            sqlString.Append("',IsOver=" + (isOver ? 1 : 0));
            sqlString.Append(",DownloadByte=" + downloadByte);
            sqlString.Append(",DownloadTotalByte=" + downloadtotalByte);
            sqlString.Append(",DownloadState=" + downloadState + " ");
            // Matches on the same three identifying columns as WriteItem, so every row with that
            // triple is updated.
            sqlString.Append(" Where DownloadFileName='" + EscapeSql(downloadFileName));
            sqlString.Append("' and DownloadAddress='" + EscapeSql(downloadAddress));
            sqlString.Append("' and DownloadFolderPath='" + EscapeSql(downloadFolderPath) + "'");
            DBHelper.ExecuteNonQuery(sqlString.ToString());
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="downloadFileName"></param>
        /// <param name="downloadAddress"></param>
        /// <param name="downloadFolderPath"></param>
        public void DeleteItem(string downloadFileName, string downloadAddress, string downloadFolderPath)
        {
            // Removes every row whose file name, address and folder path all match.
            string sqlString = "Delete From DownloadTable Where DownloadFileName='" + EscapeSql(downloadFileName) + "'  and DownloadAddress='"
                + EscapeSql(downloadAddress) + "' and DownloadFolderPath='" + EscapeSql(downloadFolderPath) + "' ";
            DBHelper.ExecuteNonQuery(sqlString);
        }
        /// <summary>
        /// 删除所有项目
        /// </summary>
        public void DeleteALL()
        {
            // With no Where clause, every task row is deleted and the table itself is kept.
            string sqlString = "Delete From DownloadTable ";
            DBHelper.ExecuteNonQuery(sqlString);
        }
    }
}
