/*
 * Runs create, insert, scalar read and table fill through OLEDbHelper on a Jet database at a new
 * temporary file path, then expects a failing insert to return false instead of throwing.
 */
using System.Data;
using System.IO;
using Xunit;

namespace ValviTo.Tests
{
	public class OLEDbHelperTests
	{
		[Fact]
		public void RoundTripThroughAJetConnectionString()
		{
			OLEDbHelper.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetTempFileName();
			Assert.True(OLEDbHelper.ExecuteSql("create table part (name text)"));
			Assert.True(OLEDbHelper.ExecuteSql("insert into part values ('valve')"));
			Assert.Equal("valve", OLEDbHelper.GetValue("select name from part"));
			DataTable table = new DataTable();
			OLEDbHelper.GetTable("select * from part", ref table);
			Assert.Equal(1, table.Rows.Count);
			Assert.False(OLEDbHelper.ExecuteSql("insert into nothing values (1)"));
		}
	}
}
