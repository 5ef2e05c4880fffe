using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Validation.Generic
{
    /// <summary>
    /// The rules for objects of type T, each about one property: a condition that must hold and the message shown
    /// when it does not. One validator is usually shared by every row of a grid.
    /// </summary>
    public class Validator<T> : IValidator
    {
        private readonly List<Rule> _rules = new List<Rule>();

        public Validator<T> AddRule<TProperty>(Expression<Func<T, TProperty>> property, Func<T, bool> isValid, Func<T, string> message)
        {
            return AddRule(ReflectionHelpers.GetPropertyName(property), isValid, message);
        }

        public Validator<T> AddRule(string propertyName, Func<T, bool> isValid, Func<T, string> message)
        {
            _rules.Add(new Rule { PropertyName = propertyName, IsValid = isValid, Message = message });
            return this;
        }

        /// <summary>Checks the rules in the order they were added.</summary>
        /// <param name="propertyName">Only the rules of this property; null for all.</param>
        public ValidationResult Validate(T item, string propertyName = null)
        {
            var errors = _rules
                .Where(x => propertyName == null || x.PropertyName == propertyName)
                .Where(x => !x.IsValid(item))
                .Select(x => new ValidationError(x.PropertyName, x.Message(item)))
                .ToList();
            return new ValidationResult(errors.Count == 0, errors);
        }

        ValidationResult IValidator.Validate(object item, string propertyName)
        {
            return Validate((T)item, propertyName);
        }

        private class Rule
        {
            public string PropertyName;
            public Func<T, bool> IsValid;
            public Func<T, string> Message;
        }
    }
}
