/*
 * Static SQL Server helpers: each call opens a connection from the connection string passed in,
 * runs one SQL text and disposes the connection. GetValue returns the first cell as a string,
 * GetTable fills a caller's table, and ExecuteSql reports a non-query's success as a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValviTo
{
	public sealed class SQLDbHelper
	{
		private static string ConnectionString;

		static SQLDbHelper()
		{
			SQLDbHelper.ConnectionString = "Data Source=" + win_main.Path + @"\Database\privozo.bdf";
		}

		/// <summary>
		/// The ConnectionString parameter hides the static field of the same name, so the argument
		/// is what connects.
		/// </summary>
		public static string GetValue(string p_strSql,string ConnectionString)
		{
			string result = "";
			using(SqlConnection sqlConnection = new SqlConnection(ConnectionString))
			{
                try
                {
                        sqlConnection.Open();
	 			        DataTable dataTable = new DataTable();
                        SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(p_strSql, sqlConnection);
                        sqlDataAdapter.Fill(dataTable);
                        // No rows gives an empty string; otherwise the result is the first column
                        // of the first row, and DBNull becomes empty.
                        if (dataTable.Rows.Count > 0)
                        {
                            result = dataTable.Rows[0][0].ToString();
                        }
                        dataTable.Dispose();
                        sqlDataAdapter.Dispose();
                }
		        catch (SqlException ex)
		        {
			         throw new Exception(ex.Message);
		        }
                finally
		        {
			        sqlConnection.Close();
			        sqlConnection.Dispose();
		        }
            }
			return result;
		}

		public static void GetTable(string p_strSql, ref DataTable p_dtTable,string ConnectionString)
		{
			using(SqlConnection sqlConnection = new SqlConnection(ConnectionString))
			{
                try
                {
    		        sqlConnection.Open();
	                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(p_strSql, sqlConnection);
	                // Rows are added to the caller's table; a SqlException from Open or Fill
	                // surfaces as a plain Exception that keeps only its message.
	                sqlDataAdapter.Fill(p_dtTable);
	                sqlDataAdapter.Dispose();
	                sqlConnection.Close();
                }
	            catch (SqlException ex)
	            {
		            throw new Exception(ex.Message);
	            }
			}
		}

		public static bool ExecuteSql(string p_strSql, string ConnectionString)
		{
			bool result = false;
			using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
			{
				// Open is outside any try, so a failed connection throws instead of returning
				// false; only a failing command becomes false.
				sqlConnection.Open();
				if (sqlConnection.State == ConnectionState.Open)
				{
					SqlCommand sqlCommand = sqlConnection.CreateCommand();
					sqlCommand.Parameters.Clear();
					sqlCommand.CommandType = CommandType.Text;
					sqlCommand.CommandText = p_strSql;
					try
					{
						sqlCommand.ExecuteNonQuery();
						result = true;
					}
					catch
					{
						result = false;
					}
					finally
					{
						sqlCommand.Dispose();
						sqlConnection.Close();
					}
				}
				return result;
			}
		}
	}
}
