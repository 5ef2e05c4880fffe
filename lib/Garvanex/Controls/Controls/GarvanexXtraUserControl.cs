using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.Controls
{
    /// <summary>A user control with the product's style.</summary>
    public class GarvanexXtraUserControl : XtraUserControl, IGarvanexControl
    {
        private readonly ControlBindings _controlBindings;

        public GarvanexXtraUserControl()
        {
            _controlBindings = new ControlBindings(this);
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        /// <summary>The bindings of this control to its view model; cleared when the control is disposed.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlBindings ControlBindings
        {
            get { return _controlBindings; }
        }

        /// <summary>The type a view model set on this control must have (or derive from).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type ViewModelType { get; set; }

        /// <summary>Raised after a view model was set, for the control to bind to it.</summary>
        public event EventHandler ViewModelBinding;

        /// <summary>Raised before the view model is replaced, for the control to drop its bindings.</summary>
        public event EventHandler ViewModelUnbinding;

        /// <summary>Checks a view model against <see cref="ViewModelType"/> and tells the control it is being set.</summary>
        protected void OnViewModelBinding(object viewModel)
        {
            if (viewModel != null && ViewModelType != null && !ViewModelType.IsInstanceOfType(viewModel))
                throw new ArgumentException(string.Format("{0} expects a view model of type {1}, not {2}",
                    GetType().Name, ViewModelType.FullName, viewModel.GetType().FullName));
            var handler = ViewModelBinding;
            if (viewModel != null && handler != null) handler(this, EventArgs.Empty);
        }

        protected void OnViewModelUnbinding(object viewModel)
        {
            var handler = ViewModelUnbinding;
            if (viewModel != null && handler != null) handler(this, EventArgs.Empty);
        }

        private GarvanexViewHeaderControl _header;

        /// <summary>The header (caption) at the top of the control; made when first asked for.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GarvanexViewHeaderControl Header
        {
            get
            {
                if (_header == null)
                {
                    _header = new GarvanexViewHeaderControl { Dock = DockStyle.Top, Name = "Header" };
                    Controls.Add(_header);
                }
                return _header;
            }
        }

        /// <summary>Holds back layout and painting until the returned object is disposed (then one repaint).</summary>
        protected IDisposable NoRedraw()
        {
            return Infrastructure.Utililities.Controls.Extensions.NoRedraw(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _controlBindings.Clear();
            base.Dispose(disposing);
        }
    }
}
