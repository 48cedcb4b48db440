/*
 * Wraps delegates as a WPF command. When no predicate is given, the command is always enabled, and
 * WPF's command manager decides when enablement is checked again.
 */
using System;
using System.Windows.Input;

namespace SubtitlesShower
{
    public class Command : ICommand
    {
        private readonly Action<object> execute;
        private readonly Func<object, bool> canExecute;

        public Command(Action<object> _execute, Func<object, bool> _canExecute)
        {
            execute = _execute;
            canExecute = _canExecute;
        }

        public Command(Action<object> _execute)
        {
            execute = _execute;
            canExecute = null;
        }

        public bool CanExecute(object parameter)
            => canExecute == null ? true : canExecute(parameter);

        /// <summary>
        /// Subscribers are forwarded to CommandManager.RequerySuggested, so bound buttons re-run
        /// CanExecute after user input without the view model raising this event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public void RaiseCanExecuteChanged()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
