using System;
using System.Windows.Input;

namespace CSharpWPFSample.Common
{
    /// <summary>
    /// This class is used to bind an action to the Commands defined in WPF for various actions available and strictly typed to a 
    /// perticular type
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class RelayCommandGeneric<T> : ICommand
    {
        private readonly System.Action<T> execute;
        private readonly System.Predicate<T> canExecute;

        public RelayCommandGeneric(Action<T> executeDelegate, Predicate<T> canExecuteDelegate)
        {
            execute = executeDelegate;
            canExecute = canExecuteDelegate;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// A null parameter reports enabled without calling canExecute. Any other parameter is cast
        /// to T, which throws InvalidCastException if the type does not match.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
                return true;
            return canExecute((T)parameter);
        }

        /// <summary>
        /// The same cast as CanExecute, so a parameter that is not a T throws here too.
        /// </summary>
        public void Execute(object parameter)
        {
            execute((T)parameter);
        }

        #endregion
    }
}
