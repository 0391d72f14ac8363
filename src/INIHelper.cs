/*
 * Gets and sets single key=value entries in a sectioned INI text file, rereading the file on every
 * call. Both public methods load the lines with ReadLines and locate the key with FindKey. A write
 * either replaces the found line or inserts at the sectionEnd that FindKey reports, then rewrites
 * the whole file in the system default encoding.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValviTo
{
	public class INIHelper
	{
		/// <summary>
		/// 写入INI文件的键值，没有的文件、节和键会新建
		/// </summary>
		public static void IniWriteValue(string Section, string Key, string Value, string path)
		{
			List<string> lines = INIHelper.ReadLines(path);
			int sectionEnd;
			int index = INIHelper.FindKey(lines, Section, Key, out sectionEnd);
			if (index >= 0)
			{
				lines[index] = Key + "=" + Value;
			}
			else
			{
				if (sectionEnd < 0)
				{
					lines.Add("[" + Section + "]");
					sectionEnd = lines.Count;
				}
				// Example: for the lines [a], x=1, a blank line and [b], with Section a and new
				// Key y, FindKey gives sectionEnd 2, so y=v lands before the blank line.
				lines.Insert(sectionEnd, Key + "=" + Value);
			}
			File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
		}

		/// <summary>
		/// 读取INI文件的键值，没有的文件、节或键读作空串
		/// </summary>
		public static string IniReadValue(string Section, string Key, string path)
		{
			List<string> lines = INIHelper.ReadLines(path);
			int sectionEnd;
			int index = INIHelper.FindKey(lines, Section, Key, out sectionEnd);
			if (index < 0)
			{
				return "";
			}
			// Only the first '=' splits the line, so k = a=b reads as a=b.
			return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
		}

		private static List<string> ReadLines(string path)
		{
			List<string> lines = new List<string>();
			if (File.Exists(path))
			{
				lines.AddRange(File.ReadAllLines(path, Encoding.Default));
			}
			return lines;
		}

		private static int FindKey(List<string> lines, string Section, string Key, out int sectionEnd)
		{
			sectionEnd = -1;
			string current = null;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
				}
				else if (current == Section && line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == Key)
				{
					return i;
				}
				// A header counts as non-blank, so an empty section's insertion point is right
				// after its header.
				if (current == Section && line != "")
				{
					sectionEnd = i + 1;
				}
			}
			return -1;
		}
	}
}
