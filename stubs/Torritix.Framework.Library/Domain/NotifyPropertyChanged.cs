// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Torritix.Framework.Library.Domain
{
	/// <summary>
	/// Raises PropertyChanged with the name of the property that an expression such as
	/// () => Name reads.
	/// </summary>
	public class NotifyPropertyChanged : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName(property)));
		}

		internal static string PropertyName<T>(Expression<Func<T>> property)
		{
			return ((MemberExpression)property.Body).Member.Name;
		}
	}
}
