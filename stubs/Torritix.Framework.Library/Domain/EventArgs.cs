// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System;

namespace Torritix.Framework.Library.Domain
{
	/// <summary>
	/// Event arguments that carry one value in Data.
	/// </summary>
	public class EventArgs<T> : EventArgs
	{
		public T Data { get; set; }
	}
}
