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
    public abstract class ChangeableViewModel : CommandViewModel, IDataErrorInfo
    {
        private readonly List<ValidationRule> _rules = new List<ValidationRule>();
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        private readonly List<ChangeTracker> _trackers = new List<ChangeTracker>();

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
        protected void AddValidationRule<TProperty, TOwner>(Expression<Func<TProperty>> property, Func<TOwner> owner, Func<TOwner, bool> rule, Func<TOwner, string> message)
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
        /// True when every rule holds (the rules are evaluated now, the error list is not
        /// changed).
        /// </summary>
        public virtual bool IsValid
        {
            get { return _rules.All(x => x.IsValid()); }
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
            return _errors.Count == 0;
        }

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

        /// <summary>
        /// Tells the views that an action was refused because values are invalid.
        /// </summary>
        protected virtual void RaiseValidationError()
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
        }

        /// <summary>
        /// Whether any tracked field differs from its value at the last ResetChanges.
        /// </summary>
        protected bool GetHasChanges()
        {
            return _trackers.Any(x => x.HasChanges);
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
            private object _original;

            public void Reset()
            {
                _original = Getter();
            }

            public bool HasChanges
            {
                get { return !Equals(_original, Getter()); }
            }
        }
    }
}
