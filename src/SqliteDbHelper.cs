/*
 * Static SQLite helpers for the database file in the Database folder under win_main.Path; the
 * connection string is built once, when the class is first used. Each call opens a fresh
 * connection, runs one SQL text and releases it. GetValue returns the first cell as a string,
 * GetTable fills a caller's table, and ExecuteSql reports a non-query's success as a bool.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ValviTo
{
	public sealed class SqliteDbHelper
	{
		private static string ConnectionString;

		static SqliteDbHelper()
		{
			SqliteDbHelper.ConnectionString = "Data Source=" + win_main.Path + @"\Database\privozo.bdf";
		}

		public static string GetValue(string p_strSql)
		{
            using (SQLiteConnection sqlConnection = new SQLiteConnection(SqliteDbHelper.ConnectionString))
			{
                try
                {
                    sqlConnection.Open();

                    DataTable dataTable = new DataTable();
                    SQLiteDataAdapter sqlDataAdapter = new SQLiteDataAdapter(p_strSql, sqlConnection);
                    sqlDataAdapter.Fill(dataTable);
                    if (dataTable.Rows.Count > 0)
                    {
                        // Returning from inside try still runs the finally block, so the
                        // connection is closed on every path.
                        return dataTable.Rows[0][0].ToString();
                    }
                    return "";
                }
                catch (SQLiteException ex)
                {
                    // Only SQLiteException is wrapped, keeping just its message; other errors pass
                    // through unchanged.
                    throw new Exception(ex.Message);
                }
                finally
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
		}

		public static void GetTable(string p_strSql, ref DataTable p_dtTable)
		{
            SQLiteConnection sqlConnection = new SQLiteConnection(SqliteDbHelper.ConnectionString);
			try
			{
				sqlConnection.Open();
                SQLiteDataAdapter sqlDataAdapter = new SQLiteDataAdapter(p_strSql, sqlConnection);
				// If the table has no primary key, Fill appends, so rows from earlier calls stay
				// unless the caller clears them.
				sqlDataAdapter.Fill(p_dtTable);
				sqlDataAdapter.Dispose();
				sqlConnection.Close();
			}
			catch (SQLiteException ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
				sqlConnection.Close();
			}
		}

		public static bool ExecuteSql(string p_strSql)
		{
			bool result = false;
            using (SQLiteConnection sqlConnection = new SQLiteConnection(SqliteDbHelper.ConnectionString))
			{
                try
                {
                    sqlConnection.Open();
                    SQLiteCommand sqlCommand = new SQLiteCommand(p_strSql, sqlConnection);
                    sqlCommand.Parameters.Clear();
                    sqlCommand.ExecuteNonQuery();
                    result = true;
                }
                catch (SQLiteException)
                {
                    result = false;
                }
                finally
                {
                    sqlConnection.Dispose();
                }

                return result;
            }
		}
	}
}
