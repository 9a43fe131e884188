/*
 * Provides commands that will not start their action while an earlier run of it is still in
 * progress. Synchronous actions are wrapped into tasks, so one Execute path handles both kinds. An
 * int flag set with Interlocked marks a run as active and is cleared in a finally block once the
 * awaited task ends. The non-generic command raises CanExecuteChanged through PropertyObserver.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SelreLix.Core.Commands
{
    /// <summary>
    /// Command that runs at most one execution at a time: while an execution (including an awaited
    /// asynchronous one) is running, further Execute calls are ignored, so repeated taps do not
    /// start the action twice.
    /// </summary>
    public class LockDelegateCommand : ICommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// This is 0 when idle and 1 while a run is active; it is an int because Interlocked has no
        /// bool overloads.
        /// </summary>
        private int _isExecuting;

        public event EventHandler CanExecuteChanged;

        public LockDelegateCommand(Action execute) : this(execute, null)
        {
        }

        public LockDelegateCommand(Action execute, Func<bool> canExecute)
            : this(() =>
            {
                execute();
                return Task.CompletedTask;
            }, canExecute)
        {
            // Runs after the chained constructor. Without this check, a null action would be
            // wrapped and would fail only when the command executes.
            if (execute == null) throw new ArgumentNullException(nameof(execute));
        }

        public LockDelegateCommand(Func<Task> execute) : this(execute, null)
        {
        }

        public LockDelegateCommand(Func<Task> execute, Func<bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute()
        {
            // With no predicate, the command is always executable.
            return _canExecute == null || _canExecute();
        }

        public async void Execute()
        {
            // Sets the flag to 1 only if it was 0. A nonzero previous value means another run is
            // active, so this call is dropped. Execute itself never consults CanExecute.
            if (Interlocked.CompareExchange(ref _isExecuting, 1, 0) != 0) return;
            try
            {
                await _execute();
            }
            finally
            {
                // Reached whether the task completes or faults, so a failed run does not block the
                // command for good.
                Interlocked.Exchange(ref _isExecuting, 0);
            }
        }

        bool ICommand.CanExecute(object parameter) => CanExecute();

        void ICommand.Execute(object parameter) => Execute();

        private void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises CanExecuteChanged whenever the property named in <paramref name="propertyExpression"/>
        /// (for example <c>() => UserName</c>) changes on its owner.
        /// </summary>
        public LockDelegateCommand ObservesProperty<TProperty>(Expression<Func<TProperty>> propertyExpression)
        {
            PropertyObserver.Observe(propertyExpression, RaiseCanExecuteChanged);
            return this;
        }
    }

    /// <summary>
    /// Same as <see cref="LockDelegateCommand"/>, with the command parameter passed to the action.
    /// </summary>
    public class LockDelegateCommand<T> : ICommand
    {
        private readonly Func<T, Task> _execute;
        private int _isExecuting;

        /// <summary>
        /// Handlers are discarded and the event is never raised; CanExecute below is always true.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged
        {
            add { }
            remove { }
        }

        public LockDelegateCommand(Action<T> execute)
        {
            if (execute == null) throw new ArgumentNullException(nameof(execute));
            _execute = p =>
            {
                execute(p);
                return Task.CompletedTask;
            };
        }

        public LockDelegateCommand(Func<T, Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public async void Execute(T parameter)
        {
            if (Interlocked.CompareExchange(ref _isExecuting, 1, 0) != 0) return;
            try
            {
                await _execute(parameter);
            }
            finally
            {
                Interlocked.Exchange(ref _isExecuting, 0);
            }
        }

        bool ICommand.CanExecute(object parameter) => true;

        /// <summary>
        /// A null parameter becomes default(T), for example 0 when T is int; a value of another
        /// type fails the cast.
        /// </summary>
        void ICommand.Execute(object parameter) => Execute(parameter == null ? default : (T)parameter);
    }

    internal static class PropertyObserver
    {
        public static void Observe<TProperty>(Expression<Func<TProperty>> propertyExpression, Action onChanged)
        {
            if (!(propertyExpression.Body is MemberExpression member))
                throw new ArgumentException("The expression must name a property, e.g. () => Name.", nameof(propertyExpression));

            // Evaluates the owner once, at registration. For () => UserName inside a view model,
            // the owner is that view model; a static property has no owner and is not observed.
            var owner = member.Expression == null
                ? null
                : Expression.Lambda<Func<object>>(Expression.Convert(member.Expression, typeof(object))).Compile()();
            if (owner is INotifyPropertyChanged notifier)
            {
                var name = member.Member.Name;
                // This handler is never removed, so the owner keeps onChanged alive.
                notifier.PropertyChanged += (s, e) =>
                {
                    // A null or empty name signals that every property changed, so it also
                    // triggers the handler.
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name) onChanged();
                };
            }
        }
    }
}
