/*
 * Wraps delegates as an ICommand: Execute passes the parameter to the action, and CanExecute is
 * true when no predicate was given, otherwise it returns the predicate's answer.
 */
using System;
using System.Windows.Input;

namespace UserInterfaces.ViewModels
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);

        public void Execute(object parameter) => execute(parameter);
    }
}
