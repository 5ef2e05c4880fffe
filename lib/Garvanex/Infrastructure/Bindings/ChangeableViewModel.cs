using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with validation rules and change tracking. Validate runs every rule and keeps
    /// the message of each failing property (read through IDataErrorInfo by the error providers).
    /// TrackChanges remembers fields whose current values GetHasChanges compares with the values
    /// taken at the last ResetChanges.
    /// </summary>
    public abstract class ChangeableViewModel : CommandViewModel, IDataErrorInfo, Garvanex.Infrastructure.Utililities.IChangeable
    {
        private readonly List<ValidationRule> _rules = new List<ValidationRule>();
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        private readonly List<ChangeTracker> _trackers = new List<ChangeTracker>();
        private readonly List<Func<object>> _subModels = new List<Func<object>>();
        private readonly Dictionary<string, Func<object>> _subModelsByName = new Dictionary<string, Func<object>>();
        private readonly List<Func<bool>> _isChangedDelegates = new List<Func<bool>>();
        private readonly Dictionary<string, object> _namedSubModels = new Dictionary<string, object>();
        private Dictionary<System.Reflection.MemberInfo, object> _trackedProperties;

        /// <summary>
        /// Raised when Validate changed the set of errors.
        /// </summary>
        public event EventHandler ErrorsChanged;

        /// <summary>
        /// Raised by RaiseValidationError, when an action was refused because of invalid values.
        /// </summary>
        public event EventHandler ValidationErrorRaised;

        /// <summary>
        /// Adds a rule: <paramref name="rule"/> says whether the owner's value is valid;
        /// <paramref name="message"/> gives the text shown beside the property otherwise.
        /// </summary>
        /// <summary>As AddValidationRule, with the property named on the owner (x => x.Text).</summary>
        public void AddValidationRule<TOwner, TProperty>(Expression<Func<TOwner, TProperty>> property, Func<TOwner> owner, Func<TOwner, bool> rule, Func<TOwner, string> message)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            _rules.Add(new ValidationRule
            {
                PropertyName = name,
                IsValid = () => rule(owner()),
                Message = () => message(owner()),
            });
        }

        public void AddValidationRule<TOwner, TProperty>(Expression<Func<TProperty>> property, Func<TOwner> owner, Func<TOwner, bool> rule, Func<TOwner, string> message)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            _rules.Add(new ValidationRule
            {
                PropertyName = name,
                IsValid = () => rule(owner()),
                Message = () => message(owner()),
            });
        }

        /// <summary>
        /// The same for rules written on the view model itself: <paramref name="owner"/> picks the object the rule
        /// and message read from this view model (x =&gt; x). The picked object is dynamic, so the rule may name
        /// the view model's own members.
        /// </summary>
        public void AddValidationRule<TProperty>(Expression<Func<TProperty>> property, Func<dynamic, dynamic> owner, Func<dynamic, bool> rule, Func<dynamic, string> message)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            _rules.Add(new ValidationRule
            {
                PropertyName = name,
                IsValid = () => rule(owner(this)),
                Message = () => message(owner(this)),
            });
        }

        /// <summary>
        /// True when every rule holds (the rules are evaluated now, the error list is not
        /// changed).
        /// </summary>
        public virtual bool IsValid
        {
            get { return _rules.All(x => x.IsValid()) && SubModels.All(x => x.IsValid); }
        }

        /// <summary>
        /// Runs every rule, keeps the failing ones' messages and returns whether all held.
        /// </summary>
        public virtual bool Validate()
        {
            var errors = new Dictionary<string, string>();
            foreach (var rule in _rules)
            {
                if (errors.ContainsKey(rule.PropertyName)) continue;
                if (!rule.IsValid()) errors[rule.PropertyName] = rule.Message();
            }

            var changed = errors.Count != _errors.Count || errors.Any(x => !_errors.ContainsKey(x.Key) || _errors[x.Key] != x.Value);
            _errors.Clear();
            foreach (var error in errors) _errors.Add(error.Key, error.Value);

            if (changed)
            {
                var handler = ErrorsChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
            var areSubModelsValid = true;
            foreach (var subModel in SubModels)
                areSubModelsValid &= subModel.Validate();
            var isValid = _errors.Count == 0 && areSubModelsValid;
            LastValidationResult = new Garvanex.Infrastructure.Validation.ValidationResult(isValid,
                _errors.Select(x => new Garvanex.Infrastructure.Validation.ValidationError(x.Key, x.Value))
                    .Concat(SubModels.Where(x => x.LastValidationResult != null).SelectMany(x => x.LastValidationResult.ValidationErrors))
                    .ToList());
            return isValid;
        }

        /// <summary>The outcome of the last Validate: whether it held and the errors of the fields (and parts).</summary>
        public Garvanex.Infrastructure.Validation.ValidationResult LastValidationResult
        {
            get { return _lastValidationResult ?? (_lastValidationResult = new Garvanex.Infrastructure.Validation.ValidationResult(true, new Garvanex.Infrastructure.Validation.ValidationError[0])); }
            private set { _lastValidationResult = value; }
        }

        private Garvanex.Infrastructure.Validation.ValidationResult _lastValidationResult;

        /// <summary>
        /// The messages of the last Validate, by property name.
        /// </summary>
        public IDictionary<string, string> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// The captions the view shows for the properties, by property name, so that messages can name a field as
        /// the user sees it.
        /// </summary>
        public IDictionary<string, string> FieldNames { get; set; }

        /// <summary>Whether the view model checks its rules by itself after each change of a property.</summary>
        public ValidationType Validation { get; set; }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (Validation != ValidationType.None && !_isValidatingOnChange)
            {
                _isValidatingOnChange = true;
                try
                {
                    Validate();
                }
                finally
                {
                    _isValidatingOnChange = false;
                }
            }
        }

        private bool _isValidatingOnChange;

        /// <summary>The caption the view shows for a property (see <see cref="FieldNames"/>), or the property's name.</summary>
        public string GetFieldName(string propertyName)
        {
            string name;
            return propertyName != null && FieldNames != null && FieldNames.TryGetValue(propertyName, out name) && !string.IsNullOrEmpty(name)
                ? name
                : propertyName;
        }

        /// <summary>
        /// Tells the views that an action was refused because values are invalid.
        /// </summary>
        public virtual void RaiseValidationError()
        {
            var handler = ValidationErrorRaised;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                string error;
                return columnName != null && _errors.TryGetValue(columnName, out error) ? error : null;
            }
        }

        string IDataErrorInfo.Error
        {
            get { return string.Join(Environment.NewLine, _errors.Values.ToArray()); }
        }

        /// <summary>
        /// Starts tracking a field (or any value); returns the tracker for GetHasChanges.
        /// </summary>
        /// <summary>Tracks a field of <paramref name="owner"/> (a view model and one of its fields).</summary>
        protected object TrackChanges<TOwner, T>(TOwner owner, Expression<Func<TOwner, T>> value)
        {
            var getter = value.Compile();
            var tracker = new ChangeTracker { Getter = () => getter(owner) };
            tracker.Reset();
            _trackers.Add(tracker);
            return tracker;
        }

        /// <summary>Tracks a value whose changes <paramref name="comparer"/> judges (an object picked again is no change).</summary>
        protected object TrackChanges<T>(Expression<Func<T>> value, IEqualityComparer<T> comparer)
        {
            var getter = value.Compile();
            var tracker = new ChangeTracker
            {
                Getter = () => getter(),
                AreEqual = (a, b) => comparer.Equals((T)a, (T)b),
            };
            tracker.Reset();
            _trackers.Add(tracker);
            return tracker;
        }

        protected object TrackChanges<T>(Expression<Func<T>> value)
        {
            var getter = value.Compile();
            var tracker = new ChangeTracker { Getter = () => getter() };
            tracker.Reset();
            _trackers.Add(tracker);
            return tracker;
        }

        /// <summary>
        /// Takes the current values of every tracked field as the unchanged state.
        /// </summary>
        protected void ResetChanges()
        {
            foreach (var tracker in _trackers) tracker.Reset();
            _trackedProperties = ReadTrackedProperties();
        }

        /// <summary>Whether UpdateState runs Validate first, so errors follow the values as they are typed.</summary>
        public bool ValidateOnStateChange { get; set; }

        public override void UpdateState()
        {
            if (ValidateOnStateChange)
                Validate();
            base.UpdateState();
        }

        /// <summary>Announces IsChanged again (after edits made around the bindings) and refreshes the state.</summary>
        public void DetectChanges()
        {
            OnPropertyChanged("IsChanged");
            UpdateState();
        }

        /// <summary>
        /// Whether anything was changed: a tracked field (TrackChanges, or a property marked [TrackChanges]), a
        /// sub-model, or what a registered delegate says.
        /// </summary>
        public virtual bool IsChanged
        {
            get
            {
                if (_trackedProperties == null)
                    _trackedProperties = ReadTrackedProperties();
                return _trackers.Any(x => x.HasChanges)
                    || _trackedProperties.Any(x => !Equals(ReadMember(x.Key), x.Value))
                    || _isChangedDelegates.Any(x => x())
                    || SubModels.Any(x => x.IsChanged);
            }
        }

        /// <summary>Adds a test IsChanged asks.</summary>
        protected void RegisterGetIsChangedDelegate(Func<bool> isChanged, int order = 0)
        {
            _isChangedDelegates.Add(isChanged);
        }

        /// <summary>
        /// Makes a part of this view model (a page, a field) count in its changes and its validation: IsChanged and
        /// Validate ask it, and its changes refresh this view model's state. The expression is read each time, so
        /// the part may be replaced.
        /// </summary>
        protected void RegisterSubModel<T>(Expression<Func<T>> subModel)
        {
            var getter = subModel.Compile();
            _subModels.Add(() => getter());
            var member = subModel.Body as MemberExpression;
            if (member != null)
                _subModelsByName[member.Member.Name] = () => getter();
            var current = getter() as INotifyPropertyChanged;
            if (current != null)
                current.PropertyChanged += SubModel_PropertyChanged;
        }

        /// <summary>Makes a view model a named part of this one (see RegisterSubModel), until UnregisterSubModel.</summary>
        protected void RegisterSubModel(string name, ChangeableViewModel subModel)
        {
            UnregisterSubModel(name);
            if (subModel == null)
                return;
            _namedSubModels[name] = subModel;
            subModel.PropertyChanged += SubModel_PropertyChanged;
        }

        protected void UnregisterSubModel(string name)
        {
            object old;
            if (!_namedSubModels.TryGetValue(name, out old))
                return;
            _namedSubModels.Remove(name);
            var notify = old as INotifyPropertyChanged;
            if (notify != null)
                notify.PropertyChanged -= SubModel_PropertyChanged;
        }

        /// <summary>The parts of this view model that are view models, by name (the property or the registered name).</summary>
        protected IDictionary<string, ChangeableViewModel> Submodels
        {
            get
            {
                var result = new Dictionary<string, ChangeableViewModel>();
                foreach (var pair in _subModelsByName)
                {
                    var model = pair.Value() as ChangeableViewModel;
                    if (model != null && !ReferenceEquals(model, this)) result[pair.Key] = model;
                }
                foreach (var pair in _namedSubModels)
                {
                    var model = pair.Value as ChangeableViewModel;
                    if (model != null && !ReferenceEquals(model, this)) result[pair.Key] = model;
                }
                return result;
            }
        }

        /// <summary>
        /// The bindable sources of this view model and its parts (a view model and the name of one of its members),
        /// where an error provider looks for the errors of the fields; none beyond the view model itself by default.
        /// </summary>
        public virtual IEnumerable<DataObjectSource> GetDataObjectSources()
        {
            return Enumerable.Empty<DataObjectSource>();
        }

        /// <summary>Sets a sub-model field; with isTrack true the new value counts as a sub-model.</summary>
        /// <summary>Sets a sub-model field that counts as a sub-model, under the caller's name.</summary>
        protected bool SetSubmodel<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) where T : class
        {
            return SetSubmodel(ref field, value, true, propertyName);
        }

        /// <summary>Runs the rules of one property; true when they hold.</summary>
        protected bool ValidateProperty<TViewModel, TValue>(Expression<Func<TViewModel, TValue>> property)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            Validate();
            return !_errors.ContainsKey(name);
        }

        protected bool SetSubmodel<T>(ref T field, T value, bool isTrack, Expression<Func<T>> property) where T : class
        {
            return SetSubmodel(ref field, value, isTrack, ReflectionHelpers.GetPropertyName(property));
        }

        protected bool SetSubmodel<T>(ref T field, T value, bool isTrack, string propertyName) where T : class
        {
            if (ReferenceEquals(field, value))
                return false;
            var old = field as INotifyPropertyChanged;
            if (old != null)
                old.PropertyChanged -= SubModel_PropertyChanged;
            field = value;
            _namedSubModels.Remove(propertyName);
            if (isTrack && value != null)
            {
                _namedSubModels[propertyName] = value;
                var notify = value as INotifyPropertyChanged;
                if (notify != null)
                    notify.PropertyChanged += SubModel_PropertyChanged;
            }
            OnPropertyChanged(propertyName);
            return true;
        }

        private IEnumerable<ChangeableViewModel> SubModels
        {
            get
            {
                return _subModels.Select(x => x()).Concat(_namedSubModels.Values)
                    .OfType<ChangeableViewModel>().Where(x => !ReferenceEquals(x, this)).ToList();
            }
        }

        private void SubModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!IsUpdatesSuspended)
                NotifyCommands();
        }

        /// <summary>The properties and fields (of this class and its bases) marked [TrackChanges], with their values now.</summary>
        private Dictionary<System.Reflection.MemberInfo, object> ReadTrackedProperties()
        {
            var fields = Enumerable.Empty<System.Reflection.MemberInfo>();
            for (var type = GetType(); type != null; type = type.BaseType)
                fields = fields.Concat(type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)
                    .Where(x => x.IsDefined(typeof(TrackChangesAttribute), true) && !typeof(ChangeableViewModel).IsAssignableFrom(x.FieldType)));
            return GetType().GetProperties()
                .Where(x => x.CanRead && x.GetIndexParameters().Length == 0 && x.IsDefined(typeof(TrackChangesAttribute), true))
                .Where(x => !typeof(ChangeableViewModel).IsAssignableFrom(x.PropertyType))
                .Concat<System.Reflection.MemberInfo>(fields)
                .ToDictionary(x => x, ReadMember);
        }

        private object ReadMember(System.Reflection.MemberInfo member)
        {
            var property = member as System.Reflection.PropertyInfo;
            return property != null ? property.GetValue(this, null) : ((System.Reflection.FieldInfo)member).GetValue(this);
        }

        /// <summary>
        /// Whether anything was changed (IsChanged): the dialogs' OK and Apply ask it, and their pages and lists
        /// count through the registered delegates and sub-models as well as the tracked fields.
        /// </summary>
        protected bool GetHasChanges()
        {
            return IsChanged;
        }

        /// <summary>
        /// Whether the field behind the given tracker changed.
        /// </summary>
        protected bool GetHasChanges(object tracker)
        {
            var t = tracker as ChangeTracker;
            return t != null && t.HasChanges;
        }

        private class ValidationRule
        {
            public string PropertyName;
            public Func<bool> IsValid;
            public Func<string> Message;
        }

        private class ChangeTracker
        {
            public Func<object> Getter;
            /// <summary>Compares the original and current values (null: Equals).</summary>
            public Func<object, object, bool> AreEqual;
            private object _original;

            public void Reset()
            {
                _original = Getter();
            }

            public bool HasChanges
            {
                get { return AreEqual != null ? !AreEqual(_original, Getter()) : !Equals(_original, Getter()); }
            }
        }
    }
}
