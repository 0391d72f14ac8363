/*
 * xUnit builds a new class instance for every test, so each test gets its own server process and
 * database, and Dispose removes both afterwards. One test aims at a port with nothing listening to
 * see how each method fails; the others create, fill, query and break tables through the running
 * server.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ValviTo.Tests
{
	// Starts stubs/sqlserver.py, the SQL Server stand-in, on a free port and a fresh SQLite file for each test.
	public class SQLDbHelperTests : IDisposable
	{
		/// <summary>
		/// Points at a port with no listener; the 2-second timeout keeps that failing test short.
		/// </summary>
		private readonly string connectionString = "Data Source=127.0.0.1," + TestServer.FreePort() + ";Connect Timeout=2;Integrated Security=false;User ID=sa;Password=x";

		private readonly string database = Path.GetTempFileName();

		private readonly int port = TestServer.FreePort();

		private readonly Process server;

		private readonly string serverConnectionString;

		public SQLDbHelperTests()
		{
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver.py");
			this.server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + this.port + " \"" + this.database + "\"") { UseShellExecute = false });
			this.serverConnectionString = "Data Source=127.0.0.1," + this.port + ";User ID=sa;Password=x";
			// Returns on the first accepted connection after polling up to 100 times, 100 ms
			// apart, which is about 10 seconds.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", this.port).Close();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			this.server.Kill();
			// Waiting for the exit lets the process release the database file before it is
			// deleted.
			this.server.WaitForExit();
			File.Delete(this.database);
		}

		[Fact]
		public void WithNoServerGetValueThrowsAndExecuteSqlThrowsSqlException()
		{
			// Assert.Throws matches the exact type, so GetValue must throw a plain Exception while
			// ExecuteSql lets a SqlException through.
			Assert.Throws<Exception>(() => SQLDbHelper.GetValue("select 1", this.connectionString));
			Assert.Throws<SqlException>(() => SQLDbHelper.ExecuteSql("select 1", this.connectionString));
		}

		[Fact]
		public void WritesAndReadsBackRows()
		{
			Assert.True(SQLDbHelper.ExecuteSql("create table part (name text, price int)", this.serverConnectionString));
			Assert.True(SQLDbHelper.ExecuteSql("insert into part values ('valve', 12), ('pipe', 30)", this.serverConnectionString));
			Assert.Equal("30", SQLDbHelper.GetValue("select price from part where name = 'pipe'", this.serverConnectionString));
			DataTable table = new DataTable();
			SQLDbHelper.GetTable("select * from part", ref table, this.serverConnectionString);
			Assert.Equal(2, table.Rows.Count);
			Assert.Equal("valve", table.Rows[0]["name"]);
			// A query with no rows yields an empty string, not null.
			Assert.Equal("", SQLDbHelper.GetValue("select price from part where name = 'none'", this.serverConnectionString));
		}

		[Fact]
		public void BadSqlFailsOrThrowsWithSqlitesMessage()
		{
			Assert.False(SQLDbHelper.ExecuteSql("insert into nothing values (1)", this.serverConnectionString));
			Exception ex = Assert.Throws<Exception>(() => SQLDbHelper.GetValue("selec 1", this.serverConnectionString));
			Assert.Contains("syntax error", ex.Message);
		}
	}
}
