/*
 * Serves localized strings from this assembly's LanriVo.SR resources; each property looks up with
 * the shared culture ci at call time, and a null ci means the current UI culture.
 */
using System.Resources;
using System.Reflection;
using System.Globalization;
 
namespace LanriVo
{
	internal sealed class SR
	{
		public static CultureInfo ci;
        private static ResourceManager _rm = new ResourceManager("LanriVo.SR",typeof(SR).Assembly);

		private SR(){}

		public static string SHEXC_SHOW { get { return _rm.GetString("ShExc_Show", ci); } }
		public static string SHEXC_HIDE { get { return _rm.GetString("ShExc_Hide", ci); } }

    }
}
