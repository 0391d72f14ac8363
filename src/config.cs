/*
 * Holds application-wide settings as writable static fields; the update-list address is read from
 * the verUpdateUrl appSettings entry when the class is first used.
 */
using System.Configuration;

namespace ValviTo
{
	public class config
	{
		public static string Taobao_URL = "http://127.0.0.1/";

		public static string Taobao_SoftURL = "http://127.0.0.1/soft";

		public static string strApplicationCompany = "ValviTo";

		public static string strApplicationNameCHS = "ValviTo";

		public static string strApplicationNameEN = "ValviTo";

		public static string strApplicationVer = "1.0";

		public static string verUpdateUrl = ConfigurationManager.AppSettings["verUpdateUrl"];
	}
}
