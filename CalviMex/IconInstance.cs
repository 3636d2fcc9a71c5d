/*
 * Keeps one IconTable row per pair of address and icon path, together with the time that pair was
 * last written. WriteItem inserts a new pair or refreshes the time of an existing one, DeleteItem
 * removes a pair, and GetTable reads rows with an optional WHERE clause appended verbatim.
 * Statements are built as strings, with SysData.SqlText escaping quotes, and run through DBHelper.
 */
using System;
using System.Data;

namespace CalviMex
{
    public class IconInstance
    {

        public IconInstance()
        {
        }


        /// <summary>
        /// 返回表内容
        /// </summary>
        /// <param name="whereStr"></param>
        /// <returns></returns>
        public DataTable GetTable(string whereStr)
        {
            string sqlstr = "Select * From [IconTable] ";
            if (!string.IsNullOrEmpty(whereStr))
            {
                sqlstr += " Where " + whereStr;
            }
            return DBHelper.ExecuteDataTable(sqlstr);
        }

        public void CreateTable()
        {
            // id is declared integer primary key, which in SQLite aliases the rowid, so the insert
            // in WriteItem can leave it out and still get a number assigned.
            string sqlstr = "CREATE TABLE [IconTable] (id integer,Address varchar(1000),IconPath varchar(1000),IconTime datetime,PRIMARY KEY(id))";
            DBHelper.ExecuteNonQuery(sqlstr);
        }

        /// <summary>
        /// 写icon
        /// </summary>
        /// <param name="address"></param>
        /// <param name="IconPath"></param>
        /// <param name="isUpdate"></param>
        public void WriteItem(string address, string IconPath,  bool isUpdate)
        {
            // The address and icon path together form the lookup key, so one address can hold
            // several rows, one for each icon path, and each keeps its own IconTime.
            string sqlstr = "Select * from IconTable Where Address='" + SysData.SqlText(address) + "' and IconPath='" + SysData.SqlText(IconPath) + "'";
            DataTable dt = DBHelper.ExecuteDataTable(sqlstr);
            
            DateTime accessTime = DateTime.Now;
            if (dt.Rows.Count > 0)//存在则更新
            {
                sqlstr = " Update IconTable Set IconTime='" + accessTime.ToString("s") + "'";
                sqlstr += " Where Address='" + SysData.SqlText(address) + "' and IconPath='" + SysData.SqlText(IconPath) + "'";
            }
            else
            {
                sqlstr = "Insert Into IconTable(Address,IconPath,IconTime) values('" + SysData.SqlText(address) + "','" + SysData.SqlText(IconPath) + "','" + accessTime.ToString("s") + "')";
            }
            DBHelper.ExecuteNonQuery(sqlstr);
            dt.Dispose();
        }

        public void DeleteItem(string address, string IconPath)
        {
            string sqlstr = "Delete From IconTable Where Address='" + SysData.SqlText(address) + "' and IconPath='" + SysData.SqlText(IconPath) + "'";
            DBHelper.ExecuteNonQuery(sqlstr);
        }
    }
}
