/*
 * Exercises SqliteDbHelper's write, read and error paths with win_main.Path pointed at a new
 * temporary directory.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace ValviTo.Tests
{
	public class SqliteDbHelperTests
	{
		/// <summary>
		/// Runs once before either test, so both tests share the directory and anything created in
		/// it.
		/// </summary>
		static SqliteDbHelperTests()
		{
			win_main.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(win_main.Path);
		}

		[Fact]
		public void WritesAndReadsBackRows()
		{
			Assert.True(SqliteDbHelper.ExecuteSql("create table part (name text, price int)"));
			Assert.True(SqliteDbHelper.ExecuteSql("insert into part values ('valve', 12), ('pipe', 30)"));
			Assert.Equal("30", SqliteDbHelper.GetValue("select price from part where name = 'pipe'"));
			DataTable table = new DataTable();
			SqliteDbHelper.GetTable("select * from part", ref table);
			Assert.Equal(2, table.Rows.Count);
			Assert.Equal("", SqliteDbHelper.GetValue("select price from part where name = 'none'"));
		}

		[Fact]
		public void BadSqlFailsOrThrowsWithSqlitesMessage()
		{
			Assert.False(SqliteDbHelper.ExecuteSql("insert into nothing values (1)"));
			// Bad SQL makes ExecuteSql return false, but GetValue throws a plain Exception that
			// carries the syntax error text.
			Exception ex = Assert.Throws<Exception>(() => SqliteDbHelper.GetValue("selec 1"));
			Assert.Contains("syntax error", ex.Message);
		}
	}
}
