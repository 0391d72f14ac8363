// Stand-in for Microsoft's Jet OLE DB provider, a Windows component (Mono's System.Data.OleDb is not implemented).
// It holds only the members that src/OLEDbHelper.cs calls and hands the work on to System.Data.SQLite,
// on the file that the connection string's Data Source names; where SQLite fails it raises OleDbException.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		internal SQLiteConnection Connection;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			SQLiteConnectionStringBuilder sqlite = new SQLiteConnectionStringBuilder();
			sqlite.DataSource = (string)builder["Data Source"];
			this.Connection = new SQLiteConnection(sqlite.ConnectionString);
		}

		public void Open()
		{
			try
			{
				this.Connection.Open();
			}
			catch (SQLiteException ex)
			{
				throw new OleDbException(ex.Message);
			}
		}

		public void Close()
		{
			this.Connection.Close();
		}

		public void Dispose()
		{
			this.Connection.Dispose();
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		private SQLiteDataAdapter adapter;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			this.adapter = new SQLiteDataAdapter(selectCommandText, selectConnection.Connection);
		}

		public int Fill(DataTable dataTable)
		{
			try
			{
				return this.adapter.Fill(dataTable);
			}
			catch (SQLiteException ex)
			{
				throw new OleDbException(ex.Message);
			}
		}

		public void Dispose()
		{
			this.adapter.Dispose();
		}
	}

	public sealed class OleDbCommand
	{
		private SQLiteCommand command;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			this.command = new SQLiteCommand(cmdText, connection.Connection);
		}

		public SQLiteParameterCollection Parameters
		{
			get
			{
				return this.command.Parameters;
			}
		}

		public int ExecuteNonQuery()
		{
			try
			{
				return this.command.ExecuteNonQuery();
			}
			catch (SQLiteException ex)
			{
				throw new OleDbException(ex.Message);
			}
		}
	}

	public sealed class OleDbException : Exception
	{
		public OleDbException(string message) : base(message)
		{
		}
	}
}
