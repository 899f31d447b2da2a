/*
 * Adapts a typed action and predicate to ICommand and filters out parameters that aren't of type
 * T: CanExecute then returns false and Execute does nothing. A null parameter counts as not T,
 * even for a reference or nullable T, because the is pattern fails on null.
 */
using System;
using System.Windows.Input;

namespace Library.Presentation
{
    public class SimpleCommandWithParameter<T> : ICommand
    {
        private readonly Predicate<T> canExecute;
        private readonly Action<T> execute;

        public SimpleCommandWithParameter(Action<T> execute)
            : this(execute, _ => true)
        {}

        public SimpleCommandWithParameter(Action<T> execute, Predicate<T> canExecute)
        {
            this.canExecute =
                canExecute
                ?? throw new ArgumentNullException(nameof(canExecute), nameof(canExecute) + " cannot be null.");
            this.execute =
                execute
                ?? throw new ArgumentNullException(nameof(execute), nameof(execute) + " cannot be null.");
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return parameter is T casted && canExecute(casted);
        }

        /// <summary>
        /// Skips the type check and runs the action with default(T), which is null for a reference
        /// type.
        /// </summary>
        public void Execute()
        {
            execute(default);
        }

        public void Execute(object parameter)
        {
            if (parameter is T casted)
            {
                execute(casted);
            }
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
