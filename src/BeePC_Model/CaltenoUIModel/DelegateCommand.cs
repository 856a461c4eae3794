/*
 * Wraps an execute delegate and an optional predicate as a WPF ICommand. CanExecute runs the
 * predicate and raises CanExecuteChanged itself whenever the answer differs from the previous
 * call, so listeners hear of a change only on the next query.
 */
using System;
using System.Windows.Input;

namespace BeePC_Model.CaltenoUIModel
{
	public class DelegateCommand : ICommand	
	{
		private EventHandler _canExecuteChanged;
		private Action<object> _execute;
		private Func<object, bool> _canExecute;
		/// <summary>
		/// Last result returned by CanExecute; it starts false, so the first true result raises
		/// CanExecuteChanged.
		/// </summary>
		private bool _flag;
		public DelegateCommand(Action<object> execute, Func<object,bool> canExecute)
		{
			this._execute = execute;
			this._canExecute = canExecute;
		}
		/// <summary>
		/// A command that can always execute.
		/// </summary>
		public DelegateCommand(Action<object> execute) : this(execute, obj => true)
		{
		}

		public event EventHandler CanExecuteChanged
		{
			add
			{
					_canExecuteChanged += value;
			}
			remove
			{
				_canExecuteChanged -= value;
			}
		}

		public bool CanExecute(object parameter)
		{
			bool result = false;
			if (this._canExecute != null)
			{
				result = _canExecute(parameter);
			}

			if (result != this._flag)
			{
				this._flag = result;
				this._canExecuteChanged?.Invoke(this, new EventArgs());
			}
			return result;
		}

		public void Execute(object parameter)
		{
			this._execute?.Invoke(parameter);
		}
	}
}
