/*
 * Static helpers that run SQL text against a Jet OLE DB database file in the Database folder under
 * the process's current directory. Each call opens its own connection, runs one statement and
 * closes it, so no connection outlives a call. GetValue returns the first cell as a string,
 * GetTable fills a table the caller supplies, and ExecuteSql reports a non-query's success as a
 * bool.
 */
using System;
using System.Data.OleDb;
using System.Data;


namespace ValviTo
{
    public sealed class OLEDbHelper
    {
        /// <summary>
        /// Public and not readonly, so it can be reassigned after the static constructor sets it;
        /// every method reads it at call time.
        /// </summary>
        public static string ConnectionString;
 
        static OLEDbHelper()
        {
            // CurrentDirectory is read only once, on first use of the class, so later changes to
            // the working directory don't move the database.
            ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory + @"\Database\privozo.bdf";
            
        }

        /// <summary>
        /// 获取单条结果记录
        /// </summary>
        public static string GetValue(string p_strSql)
        {
            string _strResult = "";
            using (OleDbConnection _oleDbConn = new OleDbConnection(OLEDbHelper.ConnectionString))
            {
                try
                {
                    _oleDbConn.Open();

                    DataTable _dtTable = new DataTable();
                    OleDbDataAdapter _oleDbAdap = new OleDbDataAdapter(p_strSql, _oleDbConn);
                    _oleDbAdap.Fill(_dtTable);
                    // No rows leaves the empty string; a DBNull first cell also gives an empty
                    // string, because its ToString is empty.
                    if (_dtTable.Rows.Count > 0)
                    {
                        _strResult = _dtTable.Rows[0][0].ToString();
                    }
                    _dtTable.Dispose();
                    _oleDbAdap.Dispose();
                }
                catch (OleDbException ex)
                {
                    // Rethrown as a plain Exception that keeps only the provider's message.
                    throw new Exception(ex.Message);
                }
                finally
                {
                    _oleDbConn.Close();
                    _oleDbConn.Dispose();
                }
            }

            return _strResult;
        }

        /// <summary>
        /// 根据SQL语句获取相应记录集 datatable
        /// </summary>
        public static void GetTable(string p_strSql, ref DataTable p_dtTable)
        {
            OleDbConnection _oleDbConn = new OleDbConnection(OLEDbHelper.ConnectionString);
            try
            {
                _oleDbConn.Open();
                OleDbDataAdapter _oleDbAdap = new OleDbDataAdapter(p_strSql, _oleDbConn);
                // Rows go into the caller's table rather than a new one, so the caller creates,
                // owns and can reuse it.
                _oleDbAdap.Fill(p_dtTable);
                _oleDbAdap.Dispose();
                _oleDbConn.Close();
            }
            catch (OleDbException ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                _oleDbConn.Close();
            }
        }

        /// <summary>
        /// 执行SQL 删除,更新，插入的值
        /// </summary>
        public static bool ExecuteSql(string p_strSql)
        {
            bool result = false;
            using (OleDbConnection _oleDbConn = new OleDbConnection(OLEDbHelper.ConnectionString))
            {
                try
                {
                    _oleDbConn.Open();
                    OleDbCommand _oleDbCmd = new OleDbCommand(p_strSql, _oleDbConn);
                    _oleDbCmd.Parameters.Clear();
                    _oleDbCmd.ExecuteNonQuery();
                    result = true;
                }
                catch (OleDbException)
                {
                    result = false;
                }
                finally
                {
                    _oleDbConn.Dispose();
                }

                return result;
            }
        }
    }
}
