// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System.Windows;

namespace Torritix.Framework.Library.Utility
{
	public static class Localization
	{
		/// <summary>
		/// The string resource of that key from the application's resources, or null where there
		/// is none.
		/// </summary>
		public static string GetLocalizedStringResource(string key)
		{
			return Application.Current.TryFindResource(key) as string;
		}
	}
}
