using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A grid row with the view-model services: change notices, validation rules (their messages
    /// are the cells' errors) and change tracking. The rules are the view model's own and those of the
    /// validator the row was made with (usually one validator shared by every row of a grid). The parent
    /// is the object that owns the row (null for rows that stand alone).
    /// </summary>
    public class ValidatableGridItem : ChangeableViewModel, IValidatableGridItem, IDXDataErrorInfo, IRaisePropertyChanged
    {
        private readonly IValidator _validator;

        public ValidatableGridItem(object parent)
        {
            Parent = parent;
        }

        public ValidatableGridItem(IValidator validator)
        {
            _validator = validator;
        }

        public object Parent { get; private set; }

        public override bool IsValid
        {
            get { return base.IsValid && (_validator == null || _validator.Validate(this).IsValid); }
        }

        /// <summary>Runs every rule (the view model's own keep their messages in Errors). Returns whether all held.</summary>
        public override bool Validate()
        {
            var isValid = base.Validate();
            return (_validator == null || _validator.Validate(this).IsValid) && isValid;
        }

        /// <summary>The error of one cell: the first broken rule of the property.</summary>
        public virtual void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var message = GetMessages(propertyName).FirstOrDefault();
            if (message == null)
                return;
            info.ErrorText = message;
            info.ErrorType = ErrorType.Critical;
        }

        /// <summary>The error of the whole row: every broken rule.</summary>
        public virtual void GetError(ErrorInfo info)
        {
            var messages = GetMessages(null).ToList();
            if (messages.Count == 0)
                return;
            info.ErrorText = string.Join(Environment.NewLine, messages.ToArray());
            info.ErrorType = ErrorType.Critical;
        }

        public void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// For a value kept elsewhere (the server object the row shows): writes it when it differs and announces
        /// the row's property.
        /// </summary>
        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value))
                return false;
            setter(value);
            OnPropertyChanged(propertyName);
            return true;
        }

        private IEnumerable<string> GetMessages(string propertyName)
        {
            if (_validator != null)
            {
                foreach (var error in _validator.Validate(this, propertyName).ValidationErrors)
                    yield return error.Message;
            }
            string message;
            if (propertyName == null)
            {
                foreach (var error in Errors.Values)
                    yield return error;
            }
            else if (Errors.TryGetValue(propertyName, out message))
            {
                yield return message;
            }
        }
    }
}
