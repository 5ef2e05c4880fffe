using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with commands and computed properties. UpdateState re-reads every registered
    /// command and property: commands raise CanExecuteChanged, properties whose value moved raise
    /// PropertyChanged, then StateChanged is raised.
    /// </summary>
    public abstract class CommandViewModel : NotifyPropertyChangedBase
    {
        private readonly List<ICommand> _commands = new List<ICommand>();
        private readonly List<RegisteredProperty> _properties = new List<RegisteredProperty>();
        protected CommandViewModel()
        {
            SynchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// The context the view model was made on (the UI thread's), used to bring results of
        /// background work back.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; protected set; }

        public event EventHandler StateChanged;

        /// <summary>Raised when UpdateState starts, before the registered properties are read again.</summary>
        public event EventHandler Updating;

        // For CommandRegistration.RegisterCommand (a command registering itself with its view model).
        internal T RegisterCommandOf<T>(T command) where T : ICommand
        {
            return RegisterCommand(command);
        }

        /// <summary>Adds a command NotifyCommands refreshes; returns it.</summary>
        protected T RegisterCommand<T>(T command) where T : ICommand
        {
            if (command != null && !_commands.Contains(command)) _commands.Add(command);
            return command;
        }

        /// <summary>Stops refreshing a command (one that is replaced or no longer offered).</summary>
        protected void UnregisterCommand(ICommand command)
        {
            _commands.Remove(command);
        }

        /// <summary>Announces every registered property whose value moved, and refreshes the commands.</summary>
        public void NotifyProperties()
        {
            UpdateState();
        }

        /// <summary>
        /// Announces the registered properties: with <paramref name="onlyChanged"/> false every one of them (a part of
        /// the model changed from outside), otherwise those whose value moved.
        /// </summary>
        public void NotifyProperties(bool onlyChanged)
        {
            if (onlyChanged)
            {
                UpdateState();
                return;
            }
            foreach (var property in _properties.ToArray())
            {
                property.Value = SafeGet(property.Getter);
                OnPropertyChanged(property.Name);
            }
            NotifyCommands();
        }

        /// <summary>Registers a property of this view model named by x => Property.</summary>
        protected void RegisterProperty<TValue>(Expression<Func<object, TValue>> property, bool isNotifyChanged = true)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            var getter = property.Compile();
            var self = this;
            var registered = new RegisteredProperty
            {
                Name = name,
                Getter = () => getter(self),
                IsNotifyChanged = isNotifyChanged,
            };
            registered.Value = SafeGet(registered.Getter);
            _properties.RemoveAll(x => x.Name == name);
            _properties.Add(registered);
        }

        protected IEnumerable<ICommand> Commands
        {
            get { return _commands; }
        }

        /// <summary>
        /// Registers a property UpdateState watches. With <paramref name="isNotifyChanged"/> true
        /// PropertyChanged is raised only when the value moved; with false on every UpdateState.
        /// </summary>
        protected void RegisterProperty<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> property, bool isNotifyChanged = true)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            var getter = property.Compile();
            var self = (TViewModel)(object)this;
            var registered = new RegisteredProperty
            {
                Name = name,
                Getter = () => getter(self),
                IsNotifyChanged = isNotifyChanged,
            };
            registered.Value = SafeGet(registered.Getter);
            _properties.RemoveAll(x => x.Name == name);
            _properties.Add(registered);
        }

        /// <summary>
        /// Raises CanExecuteChanged of every registered command.
        /// </summary>
        public void NotifyCommands()
        {
            foreach (var command in _commands.ToArray())
                command.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Re-reads registered properties and commands and tells the views.
        /// </summary>
        public virtual void UpdateState()
        {
            var updating = Updating;
            if (updating != null) updating(this, EventArgs.Empty);
            // A property change raised here may lead back to UpdateState (a view model updating its state on every
            // change): the inner call is not run inside the outer one but makes the outer one read everything once
            // more (a few times at most, so properties notified on every update cannot loop forever).
            if (_isUpdatingState)
            {
                _isUpdateRequested = true;
                return;
            }
            _isUpdatingState = true;
            try
            {
                var passes = 0;
                do
                {
                    _isUpdateRequested = false;
                    UpdateStateCore();
                }
                while (_isUpdateRequested && ++passes < 3);
            }
            finally
            {
                _isUpdatingState = false;
                _isUpdateRequested = false;
            }
        }

        private bool _isUpdatingState;
        private bool _isUpdateRequested;

        private bool _attributePropertiesRegistered;

        /// <summary>
        /// Registers the properties marked [NotifyPropertyChanged]: UpdateState then tells their
        /// changes, and every time for those marked false (they have no change notice of their own).
        /// Properties registered by the view model itself keep their registration.
        /// </summary>
        private void RegisterAttributeProperties()
        {
            if (_attributePropertiesRegistered) return;
            _attributePropertiesRegistered = true;
            foreach (var info in GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                var attribute = (NotifyPropertyChangedAttribute)Attribute.GetCustomAttribute(info, typeof(NotifyPropertyChangedAttribute), true);
                if (attribute == null || info.GetIndexParameters().Length > 0 || _properties.Exists(x => x.Name == info.Name)) continue;
                var property = info;
                var registered = new RegisteredProperty
                {
                    Name = property.Name,
                    Getter = () => property.GetValue(this, null),
                    IsNotifyChanged = attribute.IsNotifyChanged,
                };
                registered.Value = SafeGet(registered.Getter);
                _properties.Add(registered);
            }
        }

        private void UpdateStateCore()
        {
            RegisterAttributeProperties();
            foreach (var property in _properties.ToArray())
            {
                var value = SafeGet(property.Getter);
                if (!property.IsNotifyChanged || !Equals(value, property.Value))
                {
                    property.Value = value;
                    OnPropertyChanged(property.Name);
                }
            }
            NotifyCommands();
            OnStateChanged();
        }

        protected virtual void OnStateChanged()
        {
            var handler = StateChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override void OnUpdatesResumed()
        {
            UpdateState();
        }

        /// <summary>
        /// Like SetProperty, and refreshes the state (commands, registered properties) when the
        /// value changed.
        /// </summary>
        /// <summary>Sets a value through its getter and setter (such as a field of a data object) and tells the views.</summary>
        protected bool SetProperty2<T>(Func<T> getter, Action<T> setter, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value)) return false;
            setter(value);
            OnPropertyChanged(propertyName);
            UpdateState();
            return true;
        }

        protected bool SetProperty2<T>(Func<T> getter, Action<T> setter, T value, Expression<Func<T>> property)
        {
            return SetProperty2(getter, setter, value, ReflectionHelpers.GetPropertyName(property));
        }

        protected bool SetProperty2<T>(ref T field, T value, Expression<Func<object, T>> property)
        {
            return SetProperty2(ref field, value, ReflectionHelpers.GetPropertyName(property));
        }

        protected bool SetProperty2<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return SetProperty2(ref field, value, ReflectionHelpers.GetPropertyName(property));
        }

        /// <summary>SetProperty2 under the name of the property it is called from.</summary>
        protected bool SetField2<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            return SetProperty2(ref field, value, propertyName);
        }

        protected bool SetProperty2<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (!SetProperty(ref field, value, propertyName)) return false;
            UpdateState();
            return true;
        }

        private static object SafeGet(Func<object> getter)
        {
            try
            {
                return getter();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private class RegisteredProperty
        {
            public string Name;
            public Func<object> Getter;
            public bool IsNotifyChanged;
            public object Value;
        }
    }
}
