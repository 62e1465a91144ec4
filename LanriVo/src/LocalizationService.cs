using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace LanriVo
{
	/// <summary>
	/// Сервис локализации.
	/// </summary>
	public sealed class LocalizationService
	{
		/// <summary>
		/// Предотвращает создание экземпляра класса <see cref="LocalizationService"/>.
		/// </summary>
		LocalizationService()
		{
		}

		/// <summary>
		/// Получить локализованную строку.
		/// </summary>
		/// <param name="rm">Ресурс локализации.</param>
		/// <returns>Локализованная строка.</returns>
		public static string GetString(ResourceManager rm)
		{
			// Frame 1 is the direct caller. Inlining of the caller would change which method is
			// found here.
			StackTrace st = new StackTrace();
			StackFrame frame = st.GetFrame(1);
			MethodBase method = frame.GetMethod();
			string className = method.DeclaringType.Name;
			// Strips the first four characters of the caller's name, e.g. get_Title becomes Title
			// for a property getter. Names shorter than four characters throw.
			string resourceSuffix = method.Name.Remove(0, 4);
			string resourceName;
			// Callers in a class named SR use the trimmed member name as the key. All others use
			// Class.Method with the full name.
			if(className == "SR")	
				resourceName = resourceSuffix;
			else
				resourceName = className + "." + method.Name;
			return rm.GetString(resourceName);
		}
	}
}
