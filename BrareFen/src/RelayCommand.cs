/*
 * Adapts an action and an optional predicate to WPF's ICommand. Execute and CanExecute delegate to
 * them, and CanExecuteChanged is tied to CommandManager.RequerySuggested.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace BrareFen
{
    public class RelayCommand : ICommand
    {
        #region Fields

        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        #endregion

        #region Constructors

        /// <summary>
        /// Without a predicate, the command is always executable.
        /// </summary>
        public RelayCommand(Action<object> execute) : this(execute, null)
        {
         
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // The action is required; only the predicate may be null.
            if (execute == null) throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion

        #region ICommand Members

        /// <summary>
        /// The debugger steps over this method, which WPF calls repeatedly during requery.
        /// </summary>
        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return (_canExecute==null)?true: _canExecute(parameter);
        }

        /// <summary>
        /// Handlers are passed straight to RequerySuggested, so WPF re-evaluates CanExecute on its
        /// own requery events. This class never raises the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        #endregion
    }
}
