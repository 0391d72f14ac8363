// Stand-in for the program's hidden string table, which is not part of these files.
// It decodes nothing: each call returns only a placeholder naming the index asked for, such as "#1404".
namespace ValviTo
{
	internal static class StringTable
	{
		internal static string eh1msj65w(int n)
		{
			return "#" + n;
		}
	}
}
