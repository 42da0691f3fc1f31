using System;
using System.Windows.Input;

namespace CSharpWPFSample.Common
{
    /// <summary>
    /// This class is used to bind an actions to the Commands defined in WPF for various action available on a perticular class
    /// </summary>
    class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> executeDeleage)
            : this(executeDeleage, null)
        {
        }

        public RelayCommand(Action<object> executeDeleage, Predicate<object> canExecuteDeleage)
        {
            execute = executeDeleage;
            canExecute = canExecuteDeleage;
        }

        /// <summary>
        /// With no canExecute delegate, the command is always enabled.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (canExecute == null)
                return true;
            return canExecute(parameter);
        }

        /// <summary>
        /// Forwards to CommandManager.RequerySuggested, so WPF re-queries CanExecute on its own
        /// input and focus events without manual raising.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The parameter is passed through unchanged.
        /// </summary>
        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
