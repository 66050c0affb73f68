// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Torritix.Framework.Library.Domain
{
	/// <summary>
	/// Calls a registered handler, with the source, each time the source raises the change of that
	/// handler's property.
	/// </summary>
	public class PropertyChangedHandler
	{
		private readonly INotifyPropertyChanged _source;
		private readonly Dictionary<string, Action<object>> _handlers = new Dictionary<string, Action<object>>();

		public PropertyChangedHandler(INotifyPropertyChanged source)
		{
			_source = source;
			_source.PropertyChanged += OnPropertyChanged;
		}

		public void RegisterHandler<T>(Expression<Func<T>> property, Action<object> handler)
		{
			_handlers[NotifyPropertyChanged.PropertyName(property)] = handler;
		}

		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			Action<object> handler;
			if (e.PropertyName != null && _handlers.TryGetValue(e.PropertyName, out handler))
			{
				handler(_source);
			}
		}
	}
}
