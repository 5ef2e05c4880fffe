/*
 * Keeps every binding and helper as an IDisposable in one list, so Clear can dispose them in one
 * pass. The Add methods turn the caller's lambdas into dotted path strings through
 * ReflectionHelpers.GetPropertyPath and build a PropertyBinding, ActionBinding or CommandBinding.
 * Each of these subscribes at once and brings the control up to date in its constructor: property
 * and action bindings through ChangeListener (PropertyChanged or a "<Name>Changed" event), command
 * bindings through the control's click event and CanExecuteChanged. Values are read and written by
 * PropertyPath, which walks the path by reflection and converts with ChangeType. Notices raised
 * off the UI thread are passed to the control through OnUiThread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The bindings a view makes between its controls and its view model. A binding copies a
    /// view-model property to a control property whenever the view model raises PropertyChanged
    /// for it, and (two-way) copies the control's value back when the control raises its
    /// "&lt;Property&gt;Changed" event. Command bindings execute a command on a click and keep the
    /// control's Enabled (or Visible) in step with CanExecute. Clear removes every binding.
    /// </summary>
    public class ControlBindings : ComponentBindings
    {
        /// <summary>
        /// Holds bindings and registered helpers alike, in registration order; Clear disposes them
        /// in that order.
        /// </summary>
        private readonly List<IDisposable> _bindings = new List<IDisposable>();

        public ControlBindings()
        {
        }

        public ControlBindings(object owner)
        {
            Owner = owner;
        }

        public object Owner { get; private set; }

        /// <summary>
        /// Counts registered helpers and action subscriptions as well, not only bindings.
        /// </summary>
        public int Count
        {
            get { return _bindings.Count; }
        }

        /// <summary>
        /// Two-way binding of a control property to a view-model property.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnValidation)
        {
            // twoWay is true, so a change of the control property is written back. With no
            // converters, ChangeType alone adapts the types: a TextBox Text of "42" bound to an
            // int property is stored as 42.
            return Add(new PropertyBinding(control, ReflectionHelpers.GetPropertyPath(controlProperty),
                viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty), null, null, true));
        }

        /// <summary>
        /// Two-way binding of a control property to a value held apart (an ObservableProperty shared by several
        /// bindings).
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty, ObservableProperty property)
        {
            // The view-model side is the path "Value" on the ObservableProperty object, so every
            // control bound to the same instance reads and writes that one value.
            return AddBinding(control, controlProperty, property, x => x.Value, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Two-way binding with converters in both directions.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            Func<TValue, TControlValue> toControl, Func<TControlValue, TValue> toViewModel)
        {
            // Each value goes through ChangeType before the converter, so the cast cannot fail on
            // null or DBNull. For example, a null source for an int TValue reaches toControl as 0.
            return Add(new PropertyBinding(control, ReflectionHelpers.GetPropertyPath(controlProperty),
                viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty),
                x => toControl((TValue)ChangeType(x, typeof(TValue))),
                x => toViewModel((TControlValue)ChangeType(x, typeof(TControlValue))), true));
        }

        /// <summary>
        /// One-way binding computed from the view-model value: the control shows
        /// <paramref name="converter"/>'s result.
        /// </summary>
        public BindingBase AddBinding<TControl, TControlValue, TViewModel, TValue, TResult>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            Func<TValue, TResult> converter)
        {
            // Forwards to AddOneWayBinding with includeNullValues left at true.
            return AddOneWayBinding(control, controlProperty, viewModel, viewModelProperty, converter);
        }

        /// <summary>
        /// One-way binding: the control shows the view-model value. With
        /// <paramref name="includeNullValues"/> false a null value leaves the control as it is.
        /// </summary>
        public BindingBase AddOneWayBinding<TControl, TControlValue, TViewModel, TValue>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            bool includeNullValues = true)
        {
            // twoWay is false, so no listener is placed on the control and edits made in it never
            // reach the view model.
            return Add(new PropertyBinding(control, ReflectionHelpers.GetPropertyPath(controlProperty),
                viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty), null, null, false, includeNullValues));
        }

        /// <summary>
        /// One-way binding: the control shows <paramref name="converter"/>'s result for the
        /// view-model value.
        /// </summary>
        public BindingBase AddOneWayBinding<TControl, TControlValue, TViewModel, TValue, TResult>(
            TControl control, Expression<Func<TControl, TControlValue>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            Func<TValue, TResult> converter, bool includeNullValues = true)
        {
            // The converter sees a value already converted to TValue. Its result goes through
            // ChangeType again in PropertyPath.SetValue to match the control property's type.
            Func<object, object> toControl = x => converter((TValue)ChangeType(x, typeof(TValue)));
            return Add(new PropertyBinding(control, ReflectionHelpers.GetPropertyPath(controlProperty),
                viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty), toControl, null, false, includeNullValues));
        }

        /// <summary>
        /// Two-way binding between two objects that raise PropertyChanged (or
        /// "&lt;Property&gt;Changed"), e.g. a selection holder and a view model.
        /// </summary>
        public BindingBase AddNotifyPropertyChangedBinding<TSource, TSourceValue, TViewModel, TValue>(
            TSource source, Expression<Func<TSource, TSourceValue>> sourceProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty)
        {
            // The same PropertyBinding as for controls: the source only has to raise
            // PropertyChanged or a "<Name>Changed" event for its changes to be followed.
            return Add(new PropertyBinding(source, ReflectionHelpers.GetPropertyPath(sourceProperty),
                viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty), null, null, true));
        }

        /// <summary>
        /// Runs <paramref name="action"/> now and whenever the view-model property changes.
        /// </summary>
        public BindingBase AddActionBinding<TView, TViewModel, TValue>(
            TView view, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            Action<TView, TViewModel> action)
        {
            // ActionBinding runs the action once before returning. After that it runs it, through
            // OnUiThread on the view, whenever the last segment of the path changes.
            return Add(new ActionBinding(view, viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty),
                () => action(view, viewModel)));
        }

        /// <summary>
        /// Runs <paramref name="action"/> now and whenever any property of the view model changes.
        /// </summary>
        public ControlBindings AddActionBinding<TView, TViewModel>(TView view, TViewModel viewModel, Action<TView, TViewModel> action)
        {
            // A view model without INotifyPropertyChanged gets the single call below and nothing
            // is registered.
            var notify = viewModel as System.ComponentModel.INotifyPropertyChanged;
            if (notify != null)
            {
                System.ComponentModel.PropertyChangedEventHandler handler = (s, e) => action(view, viewModel);
                notify.PropertyChanged += handler;
                // The Unsubscriber is the only record of this handler and lets Clear detach it.
                Register(new Unsubscriber(() => notify.PropertyChanged -= handler));
            }
            action(view, viewModel);
            return this;
        }

        /// <summary>
        /// Runs <paramref name="action"/> with the view and another view model now and whenever the source's
        /// property changes.
        /// </summary>
        public BindingBase AddActionBinding<TView, TSource, TValue, TViewModel>(TView view, TSource source,
            Expression<Func<TSource, TValue>> sourceProperty, TViewModel viewModel, Action<TView, TViewModel> action)
        {
            return Add(new ActionBinding(view, source, ReflectionHelpers.GetPropertyPath(sourceProperty),
                () => action(view, viewModel)));
        }

        /// <summary>
        /// Dispose runs the stored action once. The field is then nulled, so a second Dispose does
        /// nothing.
        /// </summary>
        private sealed class Unsubscriber : IDisposable
        {
            private Action _unsubscribe;

            public Unsubscriber(Action unsubscribe)
            {
                _unsubscribe = unsubscribe;
            }

            public void Dispose()
            {
                if (_unsubscribe == null) return;
                _unsubscribe();
                _unsubscribe = null;
            }
        }

        /// <summary>
        /// Runs <paramref name="action"/> now and whenever the trigger fires (an event of a control).
        /// </summary>
        public ControlBindings AddActionBinding<TView>(TView view, EventTrigger trigger, Action<TView, EventTrigger> action)
        {
            // The lambda is not removed in this class. The trigger itself is registered so that
            // Clear disposes it.
            trigger.Triggered += (s, e) => action(view, trigger);
            action(view, trigger);
            return Register(trigger);
        }

        /// <summary>
        /// Runs <paramref name="action"/> with the target and the property's value now and
        /// whenever it changes.
        /// </summary>
        public BindingBase AddActionPropertyBinding<TTarget, TViewModel, TValue>(
            TTarget target, TViewModel viewModel, Expression<Func<TViewModel, TValue>> viewModelProperty,
            Action<TTarget, TValue> action)
        {
            // The expression is compiled once here, so each change reads the current value through
            // the compiled getter.
            var getter = viewModelProperty.Compile();
            return Add(new ActionBinding(target, viewModel, ReflectionHelpers.GetPropertyPath(viewModelProperty),
                () => action(target, getter(viewModel))));
        }

        /// <summary>
        /// A click on the control executes the command; Enabled (or Visible) follows CanExecute.
        /// </summary>
        public UniversalCommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options = BindingOptions.Default)
        {
            // This overload always passes a null parameter to CanExecute and Execute.
            return Add(new CommandBinding(control, command, options, () => null));
        }

        /// <summary>
        /// As AddCommandBinding, passing <paramref name="parameter"/> (a value, or a Func&lt;object&gt; read at each
        /// click) to the command.
        /// </summary>
        public UniversalCommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options, object parameter)
        {
            // The lambda calls Unwrap at each read. A Func<object> or ObservableProperty therefore
            // gives its current value both when the state is refreshed and when the click
            // executes.
            return Add(new CommandBinding(control, command, options, () => Unwrap(parameter)));
        }

        /// <summary>
        /// As AddCommandBinding, passing <paramref name="parameter"/> to the command.
        /// </summary>
        public UniversalCommandBinding AddParameterizedCommandBinding(object control, ICommand command, object param)
        {
            // Behaves as the four-argument AddCommandBinding with BindingOptions.Default.
            return Add(new CommandBinding(control, command, BindingOptions.Default, () => Unwrap(param)));
        }

        public UniversalCommandBinding AddParameterizedCommandBinding(object control, ICommand command, BindingOptions options, object parameter)
        {
            return Add(new CommandBinding(control, command, options, () => Unwrap(parameter)));
        }

        /// <summary>
        /// Keeps a helper (error provider, informer...) alive with the bindings; it is disposed
        /// by Clear.
        /// </summary>
        public ControlBindings Register(IDisposable disposable)
        {
            // A null argument is ignored, so an optional helper can be passed without a check.
            if (disposable != null) _bindings.Add(disposable);
            return this;
        }

        /// <summary>
        /// Any object may be passed. Objects that are not IDisposable are not kept, since Clear
        /// would have nothing to call on them.
        /// </summary>
        public ControlBindings Register(object item)
        {
            var disposable = item as IDisposable;
            if (disposable != null) _bindings.Add(disposable);
            return this;
        }

        /// <summary>
        /// Removes every binding and disposes the registered helpers.
        /// </summary>
        public override void Clear()
        {
            // The list is copied and emptied before anything is disposed. A Dispose that registers
            // again lands in the fresh list, and this call disposes no entry twice.
            var bindings = _bindings.ToArray();
            _bindings.Clear();
            foreach (var binding in bindings)
                binding.Dispose();
        }

        /// <summary>The control a property binding ties to the view model's property, or null.</summary>
        public object GetBoundControl(object viewModel, string propertyName)
        {
            // Only property bindings are searched, and the first match in registration order wins.
            // Binds walks the source path again on each call, so the answer follows the view
            // model's current intermediate objects.
            return _bindings.OfType<PropertyBinding>().Where(x => x.Binds(viewModel, propertyName)).Select(x => x.Control).FirstOrDefault();
        }

        private T Add<T>(T binding) where T : BindingBase
        {
            // The collection sets itself as the binding's Owner before storing it.
            binding.Owner = this;
            _bindings.Add(binding);
            return binding;
        }

        private static object Unwrap(object parameter)
        {
            // A Func<object> is checked first and called on every unwrap, for example to pass the
            // current selection. An ObservableProperty gives its Value, and any other object is
            // passed unchanged.
            var func = parameter as Func<object>;
            if (func != null) return func();
            var observable = parameter as ObservableProperty;
            return observable != null ? observable.Value : parameter;
        }

        /// <summary>
        /// Converts a bound value to the type of the property it is written to: null and DBNull
        /// become the type's default, enums and numbers are parsed, anything else goes through
        /// Convert.ChangeType. Throws when no conversion exists.
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            // DBNull from data sources is handled exactly as null from here on.
            if (value == DBNull.Value) value = null;
            // An object-typed target takes the value unchanged, null included.
            if (type == typeof(object)) return value;
            // Null gives the default of a non-nullable value type (0 for int, false for bool) and
            // null for reference types and Nullable types.
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            // A value already of the target type is returned before any parsing or culture
            // handling.
            if (type.IsInstanceOfType(value)) return value;

            var target = Nullable.GetUnderlyingType(type) ?? type;
            // Strings are formatted with the current culture: 1.5 becomes "1,5" under a culture
            // whose decimal separator is a comma.
            if (target == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            var text = value as string;
            // Blank text clears a Nullable target: "  " to int? gives null. For a plain int it
            // falls through to Convert.ChangeType, which throws FormatException.
            if (text != null && text.Trim().Length == 0 && Nullable.GetUnderlyingType(type) != null) return null;
            // Enum names are parsed ignoring case, so "red" matches a member named Red. Numbers go
            // through Enum.ToObject, so 2 gives the member whose value is 2.
            if (target.IsEnum)
                return text != null ? Enum.Parse(target, text, true) : Enum.ToObject(target, value);
            // The remaining cases go through IConvertible with the current culture. A value with
            // no conversion to the target throws InvalidCastException.
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads or writes the last property of a dotted path (e.g. "Properties.NullText").
        /// </summary>
        internal class PropertyPath
        {
            private readonly object _root;
            private readonly string[] _names;

            public PropertyPath(object root, string path)
            {
                _root = root;
                // A path without dots gives one name, and Target is then the root itself.
                _names = path.Split('.');
            }

            public string LastName
            {
                get { return _names[_names.Length - 1]; }
            }

            public object Target
            {
                get
                {
                    var target = _root;
                    // Walks every segment but the last. For "Properties.NullText" it reads
                    // root.Properties. A null along the way stops the walk and yields a null
                    // Target.
                    for (var i = 0; i < _names.Length - 1 && target != null; i++)
                        target = GetProperty(target, _names[i]).GetValue(target, null);
                    return target;
                }
            }

            /// <summary>
            /// Null when the owner of the last segment is null.
            /// </summary>
            public PropertyInfo Property
            {
                get
                {
                    var target = Target;
                    return target == null ? null : GetProperty(target, LastName);
                }
            }

            public object GetValue()
            {
                var target = Target;
                // Target is recomputed on every call, so a replaced intermediate object is read
                // without rebuilding the path. A null owner reads as null.
                return target == null ? null : GetProperty(target, LastName).GetValue(target, null);
            }

            public void SetValue(object value)
            {
                var target = Target;
                if (target == null) return;
                var property = GetProperty(target, LastName);
                // A read-only property is skipped without error. Otherwise the value is first
                // converted to the property's declared type.
                if (!property.CanWrite) return;
                property.SetValue(target, ChangeType(value, property.PropertyType), null);
            }

            private static PropertyInfo GetProperty(object target, string name)
            {
                var type = target.GetType();
                PropertyInfo found = null;
                // The most derived declaration wins when a property is redeclared with "new".
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Indexers are excluded, so a name such as "Item" matches only a plain
                    // property.
                    if (property.Name != name || property.GetIndexParameters().Length != 0) continue;
                    if (found == null || found.DeclaringType.IsAssignableFrom(property.DeclaringType)) found = property;
                }
                // Thrown inside UpdateControl or UpdateSource, this counts as non-fatal there, so
                // a wrong last segment leaves the binding inert. A wrong intermediate segment met
                // in the PropertyBinding constructor propagates to the caller.
                if (found == null) throw new MissingMemberException(type.FullName, name);
                return found;
            }
        }

        /// <summary>
        /// Subscribes to the change notice of one property of an object: PropertyChanged when it
        /// has it, else the "&lt;Name&gt;Changed" event.
        /// </summary>
        internal sealed class ChangeListener : IDisposable
        {
            private readonly object _source;
            private readonly string _name;
            private readonly Action _changed;
            private readonly EventInfo _event;
            private readonly Delegate _handler;
            private readonly bool _isNotify;

            public ChangeListener(object source, string name, Action changed)
            {
                _source = source;
                _name = name;
                _changed = changed;
                // A null source, such as the owner of a path whose intermediate object is null,
                // gets no subscription and never notifies.
                if (source == null) return;

                var notify = source as INotifyPropertyChanged;
                if (notify != null)
                {
                    _isNotify = true;
                    notify.PropertyChanged += OnPropertyChanged;
                }

                // The event is found by name convention, for example "TextChanged" for Text. When
                // the source offers both PropertyChanged and this event, both are subscribed.
                _event = source.GetType().GetEvent(name + "Changed", BindingFlags.Public | BindingFlags.Instance);
                if (_event != null)
                {
                    var invoke = typeof(ChangeListener).GetMethod("OnEvent", BindingFlags.NonPublic | BindingFlags.Instance);
                    try
                    {
                        // Handler types whose argument derives from EventArgs bind to
                        // OnEvent(object, EventArgs). Any other type throws ArgumentException, and
                        // the event is then left unsubscribed.
                        _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, invoke);
                        _event.AddEventHandler(source, _handler);
                    }
                    catch (ArgumentException)
                    {
                        _handler = null;
                    }
                }
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // A null or empty PropertyName means all properties changed, so it triggers as
                // well.
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _name) _changed();
            }

            private void OnEvent(object sender, EventArgs e)
            {
                _changed();
            }

            public void Dispose()
            {
                // Detaches exactly what the constructor attached, guided by _isNotify and the
                // stored delegate.
                if (_isNotify) ((INotifyPropertyChanged)_source).PropertyChanged -= OnPropertyChanged;
                if (_event != null && _handler != null) _event.RemoveEventHandler(_source, _handler);
            }
        }

        /// <summary>
        /// Only a Control whose handle exists and that needs Invoke is handed the action through
        /// BeginInvoke, so the caller does not wait. In every other case, non-controls included,
        /// the action runs at once on the calling thread.
        /// </summary>
        private static void OnUiThread(object target, Action action)
        {
            var control = target as Control;
            if (control != null && control.IsHandleCreated && control.InvokeRequired)
            {
                control.BeginInvoke(action);
                return;
            }
            action();
        }

        private sealed class PropertyBinding : BindingBase
        {
            private readonly PropertyPath _target;
            private readonly PropertyPath _source;
            private readonly object _control;
            private readonly Func<object, object> _toControl;
            private readonly Func<object, object> _toSource;
            private readonly ChangeListener _sourceListener;
            private readonly ChangeListener _controlListener;
            private readonly bool _includeNullValues;
            /// <summary>
            /// Prevents echo. Writing the control raises its Changed event, which would call
            /// UpdateSource while UpdateControl is still running, and the same holds the other way
            /// round.
            /// </summary>
            private bool _updating;

            public PropertyBinding(object control, string controlPath, object source, string sourcePath,
                Func<object, object> toControl, Func<object, object> toSource, bool twoWay, bool includeNullValues = true)
            {
                _includeNullValues = includeNullValues;
                _control = control;
                _target = new PropertyPath(control, controlPath);
                _source = new PropertyPath(source, sourcePath);
                _toControl = toControl;
                _toSource = toSource;

                // The source listener is attached to the owner of the last segment as it is at
                // this moment.
                var sourceOwner = _source.Target;
                // Source notices go through OnUiThread because the view model may raise them from
                // another thread. Control notices call UpdateSource directly.
                _sourceListener = new ChangeListener(sourceOwner, _source.LastName, () => OnUiThread(_control, UpdateControl));
                if (twoWay)
                    _controlListener = new ChangeListener(_target.Target, _target.LastName, UpdateSource);

                // Fills the control at once, so it shows the current value before any notice
                // arrives.
                UpdateControl();
            }

            public object Control
            {
                get { return _control; }
            }

            public bool Binds(object source, string propertyName)
            {
                return _source.Target == source && _source.LastName == propertyName;
            }

            private void UpdateControl()
            {
                if (_updating) return;
                _updating = true;
                try
                {
                    var value = _source.GetValue();
                    if (_toControl != null) value = _toControl(value);
                    // The test comes after the converter, so with includeNullValues false a
                    // converter that returns null also leaves the control unchanged.
                    if (value == null && !_includeNullValues) return;
                    _target.SetValue(value);
                }
                catch (Exception ex)
                {
                    // Conversion and missing-member errors are dropped and the control keeps its
                    // previous value. Any other exception is rethrown to whoever raised the
                    // notice.
                    if (IsFatal(ex)) throw;
                }
                finally
                {
                    _updating = false;
                }
            }

            private void UpdateSource()
            {
                if (_updating) return;
                _updating = true;
                try
                {
                    var value = _target.GetValue();
                    if (_toSource != null) value = _toSource(value);
                    _source.SetValue(value);
                }
                catch (Exception ex)
                {
                    // A value the view model cannot take (text typed into a number field) is
                    // left in the control and not written back.
                    if (IsFatal(ex)) throw;
                }
                finally
                {
                    _updating = false;
                }
            }

            private static bool IsFatal(Exception ex)
            {
                // Reflection setters wrap their exceptions in TargetInvocationException, so the
                // inner exception is judged. For example, a FormatException from a property setter
                // counts as non-fatal.
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                return !(inner is FormatException || inner is InvalidCastException || inner is OverflowException
                    || inner is ArgumentException || inner is MissingMemberException || inner is NotSupportedException);
            }

            protected override void DisposeCore()
            {
                _sourceListener.Dispose();
                // _controlListener is null for one-way bindings.
                if (_controlListener != null) _controlListener.Dispose();
            }
        }

        private sealed class ActionBinding : BindingBase
        {
            private readonly ChangeListener _listener;

            public ActionBinding(object view, object viewModel, string path, Action action)
            {
                var source = new PropertyPath(viewModel, path);
                _listener = new ChangeListener(source.Target, source.LastName, () => OnUiThread(view, action));
                // The first run happens in the constructor on the calling thread, without
                // OnUiThread.
                action();
            }

            protected override void DisposeCore()
            {
                _listener.Dispose();
            }
        }

        private sealed class CommandBinding : UniversalCommandBinding
        {
            private readonly object _control;
            private readonly ICommand _command;
            private readonly BindingOptions _options;
            private readonly Func<object> _parameter;
            private readonly EventInfo _click;
            private readonly Delegate _handler;

            public CommandBinding(object control, ICommand command, BindingOptions options, Func<object> parameter)
                : base(control)
            {
                _control = control;
                _command = command;
                _options = options;
                _parameter = parameter;
                // With a null control or command the binding is still added but attaches nothing.
                // DisposeCore checks for the resulting null fields.
                if (control == null || command == null) return;

                // A button never raises DoubleClick: bound OnDoubleClick, it runs the command when it is clicked.
                var eventName = (options & BindingOptions.OnDoubleClick) != 0 && !(control is ButtonBase) ? "DoubleClick"
                    : (options & BindingOptions.OnItemClick) != 0 ? "ItemClick" : "Click";
                // OnDoubleClick takes precedence over OnItemClick: a ListBox bound with
                // OnDoubleClick uses "DoubleClick", while a Button with the same option uses
                // "Click". If the chosen event is missing, Click is tried. With neither event,
                // clicks do not execute the command, but the state still follows CanExecute.
                _click = control.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance)
                         ?? control.GetType().GetEvent("Click", BindingFlags.Public | BindingFlags.Instance);
                if (_click != null)
                {
                    var invoke = typeof(CommandBinding).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    try
                    {
                        _handler = Delegate.CreateDelegate(_click.EventHandlerType, this, invoke);
                        _click.AddEventHandler(control, _handler);
                    }
                    catch (ArgumentException)
                    {
                        _handler = null;
                    }
                }

                command.CanExecuteChanged += Command_CanExecuteChanged;
                UpdateState();
            }

            private void OnClick(object sender, EventArgs e)
            {
                // UpdateBinding first calls Form.Validate, which raises validation events for the
                // focused control, before the parameter and CanExecute are read.
                if ((_options & BindingOptions.UpdateBinding) != 0)
                {
                    var control = _control as Control;
                    var form = control != null ? control.FindForm() : null;
                    if (form != null) form.Validate();
                }
                // The parameter is read once and the same value goes to CanExecute and Execute.
                var parameter = _parameter();
                // IgnoreCanExecute skips only this check. The command's own Execute may still test
                // itself, as HardCommand.Execute does.
                if ((_options & BindingOptions.IgnoreCanExecute) == 0 && !_command.CanExecute(parameter)) return;
                _command.Execute(parameter);
            }

            private void Command_CanExecuteChanged(object sender, EventArgs e)
            {
                OnUiThread(_control, UpdateState);
            }

            private void UpdateState()
            {
                // With IgnoreCanExecute, Enabled and Visible stay as they are and RaiseCallbacks
                // is not reached.
                if ((_options & BindingOptions.IgnoreCanExecute) != 0) return;
                var canExecute = _command.CanExecute(_parameter());
                // Visible, Hide or OnClick select visibility unless ButtonEnabledOnly or
                // DoNotBindVisibilityFromCommand is set, and Enabled is driven when visibility is
                // not, or when Enabled is set too. For example, Default drives only Enabled,
                // Visible drives only Visible, VisibleEnabled drives both, and Visible with
                // ButtonEnabledOnly drives only Enabled.
                var visible = (_options & (BindingOptions.Visible | BindingOptions.Hide | BindingOptions.OnClick)) != 0
                              && (_options & (BindingOptions.ButtonEnabledOnly | BindingOptions.DoNotBindVisibilityFromCommand)) == 0;
                var enabled = !visible || (_options & BindingOptions.Enabled) != 0;
                if (visible) SetBool("Visible", canExecute);
                if (enabled) SetBool("Enabled", canExecute);
                RaiseCallbacks();
            }

            private void SetBool(string name, bool value)
            {
                // Looked up by name, so any object with a public writable bool Enabled or Visible
                // is updated, such as a ToolStripItem. Objects without such a property are left
                // unchanged.
                var property = _control.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                    property.SetValue(_control, value, null);
            }

            protected override void DisposeCore()
            {
                // Each detach is guarded because the constructor may have stopped early or failed
                // to attach the click handler.
                if (_command != null) _command.CanExecuteChanged -= Command_CanExecuteChanged;
                if (_click != null && _handler != null) _click.RemoveEventHandler(_control, _handler);
            }
        }
    }
}
