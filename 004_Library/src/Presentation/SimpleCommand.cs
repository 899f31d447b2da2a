/*
 * Adapts synchronous delegates to ICommand, in a parameterless form that ignores the binding
 * parameter and a form taking a typed parameter. Both run the delegate directly on the caller's
 * thread. CanExecuteChanged is raised only through RaiseCanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace Library.Presentation
{
    public class SimpleCommand : ICommand
    {
        private readonly Func<bool> canExecute;
        private readonly Action execute;

        /// <summary>
        /// The default predicate always allows execution.
        /// </summary>
        public SimpleCommand(Action execute)
        : this(execute, () => true)
        {}

        public SimpleCommand(Action execute, Func<bool> canExecute)
        {
            this.canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute) + " cannot be null.");
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute) + " cannot be null.");
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute();
        }

        /// <summary>
        /// Lets code invoke the command without a parameter; it does the same as the ICommand
        /// overload.
        /// </summary>
        public void Execute()
        {
            execute();
        }

        /// <summary>
        /// The parameter is ignored. The action runs even if CanExecute would return false, because
        /// the predicate is not checked here.
        /// </summary>
        public void Execute(object parameter)
        {
            execute();
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SimpleCommand<T> : ICommand
    {
        private readonly Func<T, bool> canExecute;
        private readonly Action<T> execute;

        public SimpleCommand(Action<T> execute)
            : this(execute, _ => true)
        {}

        public SimpleCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute) + " cannot be null.");
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute) + " cannot be null.");
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            var item = CastParameter(parameter);
            return canExecute(item);
        }

        public void Execute(object parameter)
        {
            var item = CastParameter(parameter);
            execute(item);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike SimpleCommandWithParameter, a null or mismatched parameter still reaches both
        /// delegates, as default(T).
        /// </summary>
        private T CastParameter(object parameter)
        {
            return parameter is T element ? element : default;
        }
    }
}
