/*
 * Adapts async delegates to ICommand for binding, in a parameterless form and a typed-parameter
 * form. Execute is async void: it returns at the first await, callers can't await completion, and
 * a fault is rethrown on the captured synchronization context. Nothing stops a second Execute
 * while a task is still running, unless the predicate prevents it. CanExecuteChanged is raised
 * only when the owner calls RaiseCanExecuteChanged.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Library.Presentation
{
    public class SimpleAsyncCommand : ICommand
    {
        private readonly Func<bool> canExecute;
        private readonly Func<Task> execute;

        /// <summary>
        /// The default predicate always allows execution.
        /// </summary>
        public SimpleAsyncCommand(Func<Task> execute)
        : this(execute, () => true)
        {}

        public SimpleAsyncCommand(Func<Task> execute, Func<bool> canExecute)
        {
            this.canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute) + " cannot be null.");
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute) + " cannot be null.");
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute();
        }

        public async void Execute(object parameter)
        {
            await execute();
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SimpleAsyncCommand<T> : ICommand
    {
        private readonly Func<T, bool> canExecute;
        private readonly Func<T, Task> execute;

        public SimpleAsyncCommand(Func<T, Task> execute)
            : this(execute, _ => true)
        {}

        public SimpleAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute)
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

        public async void Execute(object parameter)
        {
            var item = CastParameter(parameter);
            await execute(item);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null parameter or one of another type becomes default(T), for example 0 for int, and
        /// the delegates still receive it.
        /// </summary>
        private T CastParameter(object parameter)
        {
            return parameter is T element ? element : default;
        }
    }
}
