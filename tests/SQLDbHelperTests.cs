using System;
using System.Data.SqlClient;
using Xunit;

namespace ValviTo.Tests
{
	public class SQLDbHelperTests
	{
		private readonly string connectionString = "Data Source=127.0.0.1," + TestServer.FreePort() + ";Connect Timeout=2;Integrated Security=false;User ID=sa;Password=x";

		[Fact]
		public void WithNoServerGetValueThrowsAndExecuteSqlThrowsSqlException()
		{
			Assert.Throws<Exception>(() => SQLDbHelper.GetValue("select 1", this.connectionString));
			Assert.Throws<SqlException>(() => SQLDbHelper.ExecuteSql("select 1", this.connectionString));
		}
	}
}
