using System.Resources;

namespace CalnoNo
{
	internal sealed class SR
	{
		private static ResourceManager _rm = new ResourceManager("CalnoNo.SR", typeof(SR).Assembly);

		private SR(){}

		public static string AccountExpired { get { return _rm.GetString("AccountExpired"); } }
		public static string RenewAccount { get { return _rm.GetString("RenewAccount"); } }
	}
}
