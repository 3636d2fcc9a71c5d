/*
 * Runs SQL text against one SQLite database file in SysData.DataDirectory, opening a new
 * connection for each call and closing it when the call returns. Neither method throws on a failed
 * statement. ExecuteNonQuery reports failure as false, and ExecuteDataTable returns the table as
 * it stands. Each shows the message and statement text in a dialog only once
 * SysSetHelper.Instance.RunCount is above zero.
 */
namespace CalviMex
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Windows.Forms;

    public class DBHelper
    {
        public static string SQLiteConnectString
        {
            get
            {
                // FailIfMissing=false lets SQLite create the file if it is absent. The directory
                // is concatenated directly, so it must end with a path separator for the file to
                // land inside it.
                return ("Data Source=" + SysData.DataDirectory + "TORTANO.db;Pooling=true;FailIfMissing=false");
            }
        }

        public static bool ExecuteNonQuery(string sqlcomm)
        {
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteConnectString))
            {
                // Open sits outside the try, so a connection failure throws to the caller instead
                // of returning false.
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand())
                {
                    command.Connection = connection;
                    command.CommandText = sqlcomm;
                    try
                    {
                        command.ExecuteNonQuery();
                        return true;
                    }
                    catch (Exception exception)
                    {
                        // At a RunCount of zero the error stays silent, and only the false return
                        // reports it.
                        if (SysSetHelper.Instance.RunCount > 0)
                        {
                            MessageBox.Show(exception.Message + "\n出错语句：\n" + command.CommandText);
                        }
                        return false;
                    }
                }
            }
        }

        public static DataTable ExecuteDataTable(string sqlcomm)
        {
            DataTable dataTable = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection(SQLiteConnectString))
            {
                connection.Open();
                SQLiteCommand selectCommand = new SQLiteCommand {
                    Connection = connection,
                    CommandText = sqlcomm
                };
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCommand))
                {
                    try
                    {
                        // Only Fill is guarded; a failure to open still throws.
                        adapter.Fill(dataTable);
                    }
                    catch (Exception exception)
                    {
                        if (SysSetHelper.Instance.RunCount > 0)
                        {
                            MessageBox.Show(exception.Message + "\n出错语句：\n" + selectCommand.CommandText);
                        }
                    }
                }
            }
            // The caller always gets a non-null table, so an empty result looks the same as a
            // failed query.
            return dataTable;
        }
    }
}
