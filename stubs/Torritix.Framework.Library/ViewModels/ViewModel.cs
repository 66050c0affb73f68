// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using Torritix.Framework.Library.Domain;

namespace Torritix.Framework.Library.ViewModels
{
	/// <summary>
	/// Base of the view models.
	/// </summary>
	public class ViewModel : NotifyPropertyChanged
	{
	}
}
