/*
 * A command whose action and optional check take a typed parameter; CanExecute and Execute first
 * turn the untyped parameter into T with Convert, and Execute runs the action only while the check
 * passes.
 */
using System;

namespace Garvanex.Infrastructure.Bindings.Commands.Generic
{
    /// <summary>
    /// A command whose action and check take a typed parameter (a value chosen in the view).
    /// A parameter of another type is converted; null becomes the type's default.
    /// </summary>
    public class HardCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public HardCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public HardCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // Without a check the command can always run, and the parameter is not converted.
            return _canExecute == null || _canExecute(Convert(parameter));
        }

        public void Execute(object parameter)
        {
            if (!CanExecute(parameter)) return;
            _execute(Convert(parameter));
        }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private static T Convert(object parameter)
        {
            if (parameter == null) return default(T);
            if (parameter is T) return (T)parameter;
            // Nullable targets are unwrapped: for int?, the string "5" goes through ChangeType to
            // 5, and for an enum target the integer 2 becomes the member whose value is 2.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum) return (T)Enum.ToObject(type, parameter);
            return (T)System.Convert.ChangeType(parameter, type);
        }
    }
}
