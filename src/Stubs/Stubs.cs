/*
 * Declares an empty class whose members do nothing and cannot be inlined, plus two static
 * string-to-int dictionaries.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Stubs
{
	internal class Placeholder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Placeholder()
		{
		}
	}
}
internal class SymbolTables
{
	/// <summary>
	/// Not initialized here, so it stays null until some code assigns it.
	/// </summary>
	internal static Dictionary<string, int> PrimaryIndex;

	internal static Dictionary<string, int> SecondaryIndex;
}
