/*
 * Exposes the localized strings of the CalnoNo.SR resources. Each property looks up its key
 * through the shared ResourceManager on every read, so the current UI culture at the time of the
 * call chooses the text.
 */
using System.Resources;

namespace CalnoNo
{
	internal sealed class SR
	{
		private static ResourceManager _rm = new ResourceManager("CalnoNo.SR", typeof(SR).Assembly);

		private SR(){}

		public static string AccountExpired { get { return _rm.GetString("AccountExpired"); } }
		public static string RenewAccount { get { return _rm.GetString("RenewAccount"); } }
		public static string UpgradeAccount { get { return _rm.GetString("UpgradeAccount"); } }
		public static string SpaceExceeded { get { return _rm.GetString("SpaceExceeded"); } }
		public static string SpaceStillCalculating { get { return _rm.GetString("SpaceStillCalculating"); } }
		public static string DeleteVersions { get { return _rm.GetString("DeleteVersions"); } }
	}
}
