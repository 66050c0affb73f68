// Replaces the maker's framework library (Torritix.Framework.Library): written from its callers.
using System;
using System.Windows.Input;

namespace Torritix.Framework.Library.Commands
{
	/// <summary>
	/// A command that runs the action it is made from; it can always execute.
	/// </summary>
	public class DelegateCommand : ICommand
	{
		private readonly Action _execute;

		public DelegateCommand(Action execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged
		{
			add { }
			remove { }
		}

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			_execute();
		}
	}
}
