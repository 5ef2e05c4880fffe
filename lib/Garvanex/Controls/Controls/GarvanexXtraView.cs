using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Base of the product's views: a user control with a view model. Setting ViewModel unbinds
    /// the old one (UnbindViewModel) and binds the new one (BindViewModel) once the view's handle
    /// exists (a view built before it is shown binds when its handle is created, after its owner
    /// has set up the view model); disposing the view unbinds it. ControlBindings holds the bindings BindViewModel makes.
    /// </summary>
    public class GarvanexXtraView : UserControl, IView
    {
        private object _viewModel;
        private Type _viewModelType;
        private readonly ControlBindings _controlBindings;

        public GarvanexXtraView()
        {
            _controlBindings = new ControlBindings(this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlBindings ControlBindings
        {
            get { return _controlBindings; }
        }

        /// <summary>
        /// The type a view model must have (or derive from) to be set on this view.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ViewModelType
        {
            get { return _viewModelType; }
            set { _viewModelType = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (ReferenceEquals(_viewModel, value)) return;
                if (value != null && _viewModelType != null && !_viewModelType.IsInstanceOfType(value))
                    throw new ArgumentException(string.Format("{0} expects a view model of type {1}, not {2}",
                        GetType().Name, _viewModelType.FullName, value.GetType().FullName));

                Unbind();
                _viewModel = value;
                OnViewModelChanged(EventArgs.Empty);
                if (IsHandleCreated) Bind();
            }
        }

        [Browsable(false)]
        public bool IsBound { get; private set; }

        public event EventHandler ViewModelBinding;
        public event EventHandler ViewModelBound;
        public event EventHandler ViewModelUnbinding;
        public event EventHandler ViewModelUnbound;
        public event EventHandler ViewModelChanged;

        /// <summary>
        /// Makes the bindings to ViewModel; called when a view model is set on a created view, or on creation.
        /// </summary>
        protected virtual void BindViewModel()
        {
        }

        /// <summary>
        /// Removes the bindings; called before the view model changes and on Dispose.
        /// </summary>
        protected virtual void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        protected virtual void OnViewModelChanged(EventArgs e)
        {
            Raise(ViewModelChanged);
        }

        private void Bind()
        {
            if (_viewModel == null || IsBound) return;
            Raise(ViewModelBinding);
            BindViewModel();
            IsBound = true;
            Raise(ViewModelBound);
        }

        private void Unbind()
        {
            if (!IsBound) return;
            Raise(ViewModelUnbinding);
            UnbindViewModel();
            IsBound = false;
            Raise(ViewModelUnbound);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Bind();
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unbind();
            base.Dispose(disposing);
        }
    }
}
