using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Shows the validation errors of a view model beside the controls of a view: each error goes to the control
    /// named after its property (with or without a leading underscore, or ending in the property name), else to the
    /// editor the view binds to it; errors no control takes go to the view itself.
    /// </summary>
    public class DxPropertyErrorManager : IDisposable
    {
        private readonly Control _container;
        private readonly DXErrorProvider _errorProvider;
        private readonly System.Collections.Generic.List<Control> _editors = new System.Collections.Generic.List<Control>();
        private object _dataSource;

        public DxPropertyErrorManager(Control container)
        {
            _container = container;
            _errorProvider = new DXErrorProvider();
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                var old = _dataSource as ChangeableViewModel;
                if (old != null) old.ErrorsChanged -= ViewModel_ErrorsChanged;
                _dataSource = value;
                var current = _dataSource as ChangeableViewModel;
                if (current != null) current.ErrorsChanged += ViewModel_ErrorsChanged;
                Update();
            }
        }

        /// <summary>An editor that shows the errors of the field it sits in (or is named after).</summary>
        public void AddEditor(Control editor)
        {
            if (!_editors.Contains(editor)) _editors.Add(editor);
            Update();
        }

        public void Dispose()
        {
            DataSource = null;
            _errorProvider.Dispose();
        }

        private void ViewModel_ErrorsChanged(object sender, EventArgs e)
        {
            Update();
        }

        private void Update()
        {
            _errorProvider.ClearErrors();
            var errorInfo = _dataSource as IDataErrorInfo;
            var viewModel = _dataSource as ChangeableViewModel;
            if (errorInfo == null || viewModel == null)
                return;
            var unplaced = viewModel.Errors
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .Where(x =>
                {
                    var control = FindControl(_container, x.Key) ?? BoundEditor(x.Key);
                    if (control == null) return true;
                    var editor = _editors.FirstOrDefault(e => e == control || control.Contains(e));
                    if (editor != null) control = editor;
                    _errorProvider.SetError(control, x.Value);
                    return false;
                })
                .Select(x => x.Value)
                .ToList();
            if (unplaced.Count > 0)
                _errorProvider.SetError(_container, string.Join(Environment.NewLine, unplaced));
        }

        /// <summary>The editor the view (or detail page) binds to the property, where no control is named after it.</summary>
        private Control BoundEditor(string propertyName)
        {
            var view = _container as Garvanex.Controls.Controls.GarvanexXtraView;
            var page = _container as Garvanex.Controls.Controls.GarvanexXtraUserControl;
            var bindings = view != null ? view.ControlBindings : page != null ? page.ControlBindings : null;
            var bound = bindings == null ? null : bindings.GetBoundControl(_dataSource, propertyName);
            return _editors.FirstOrDefault(e => e == bound);
        }

        private static Control FindControl(Control parent, string propertyName)
        {
            foreach (Control child in parent.Controls)
            {
                var name = child.Name ?? string.Empty;
                if (string.Equals(name.TrimStart('_'), propertyName, StringComparison.OrdinalIgnoreCase)
                    || (name.Length > propertyName.Length && name.EndsWith(propertyName, StringComparison.OrdinalIgnoreCase)))
                    return child;
                var found = FindControl(child, propertyName);
                if (found != null) return found;
            }
            return null;
        }
    }
}
