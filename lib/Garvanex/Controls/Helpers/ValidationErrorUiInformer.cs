/*
 * Listens to a ChangeableViewModel's ValidationErrorRaised event and shows its non-empty error
 * messages in one warning dialog, captioned with the hosting form's title. Assigning DataSource
 * moves the subscription from the old model to the new one, and Dispose clears it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Tells the user why an action was refused: when the view model raises a validation error, its messages are
    /// shown in a warning over the view.
    /// </summary>
    public class ValidationErrorUiInformer : IDisposable
    {
        private readonly Control _container;
        private ChangeableViewModel _dataSource;

        public ValidationErrorUiInformer(Control container)
        {
            _container = container;
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource != null) _dataSource.ValidationErrorRaised -= ViewModel_ValidationErrorRaised;
                // A value that is not a ChangeableViewModel leaves no model attached, so nothing
                // is subscribed.
                _dataSource = value as ChangeableViewModel;
                if (_dataSource != null) _dataSource.ValidationErrorRaised += ViewModel_ValidationErrorRaised;
            }
        }

        public void Dispose()
        {
            DataSource = null;
        }

        private void ViewModel_ValidationErrorRaised(object sender, EventArgs e)
        {
            var fieldNames = _dataSource.FieldNames;
            var messages = _dataSource.Errors
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .Select(x =>
                {
                    string field;
                    // A message is prefixed with its field's display name when FieldNames has one;
                    // for field text "Name:" and error "required", the line reads "Name:
                    // required". Duplicate lines are then dropped.
                    return fieldNames != null && fieldNames.TryGetValue(x.Key, out field) && !string.IsNullOrEmpty(field)
                        ? field.TrimEnd(':') + ": " + x.Value
                        : x.Value;
                })
                .Distinct()
                .ToList();
            if (messages.Count == 0)
                return;
            var caption = _container.FindForm() != null ? _container.FindForm().Text : null;
            DialogUtils.ShowWarning(string.Join(Environment.NewLine, messages), null, caption);
        }
    }
}
