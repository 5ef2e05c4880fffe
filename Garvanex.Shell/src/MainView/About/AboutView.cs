/*
 * Builds and wires the about dialog. InitializeComponent lays out a header, a table of five labels
 * plus a license button, and a footer with a single OK button, and the constructor names
 * AboutViewModel as the view model type. BindViewModel copies the view model's five text
 * properties one way into the labels and ties the button to its manage-license command, while
 * UnbindViewModel drops those bindings. As an IDialogView it hands out the view model as the
 * dialog model and reports the OK button as both accept and cancel button.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.MainView.About
{
    public partial class AboutView : GarvanexXtraView, IDialogView
    {
        #region Private fields -------------------------------------------------------------------------

        /// <summary>
        /// Stays null unless the designer adds components; Dispose only disposes it when it is set.
        /// </summary>
        private IContainer components = null;
        private GarvanexPanel _bottomPanel;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private GarvanexPanel _panel;
        private GarvanexLabel _program;
        private GarvanexLabel _version;
        private GarvanexLabel _license;
        private GarvanexLabel _copyright;
        private GarvanexLabel _legal;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected GarvanexSimpleButton _ok;
        private GarvanexSimpleButton _manageLicense;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        #endregion

        #region Constructor ------------------------------------------------------------------------

        public AboutView()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so every control exists before a view model of this
            // type is attached.
            ViewModelType = typeof (AboutViewModel);
        }
        #endregion

        #region Public ViewModel accessor ------------------------------------------------------------------

        /// <summary>
        /// Casts ViewModel on each read; it throws InvalidCastException if the attached view model
        /// is not an AboutViewModel.
        /// </summary>
        public AboutViewModel AboutViewModel
        {
            get { return (AboutViewModel) ViewModel; }
        }
        #endregion

        #region IDialogView implementation

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel) ViewModel; }
        }
        public IButtonControl AcceptButton
        {
            get { return _ok; }
        }
        /// <summary>
        /// Returns the same button as AcceptButton, so accepting and cancelling both resolve to
        /// _ok.
        /// </summary>
        public IButtonControl CancelButton
        {
            get { return _ok; }
        }
        #endregion
        /// <summary>
        /// Clears every binding added in BindViewModel, including the command binding.
        /// </summary>
        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        /// <summary>
        /// Text bindings flow only from view model to label, so the labels never write back.
        /// </summary>
        protected override void BindViewModel()
        {
            ControlBindings
                .AddOneWayBinding(_program, x => x.Text, AboutViewModel, x => x.Program);
            ControlBindings
                .AddOneWayBinding(_version, x => x.Text, AboutViewModel, x => x.Version);
            ControlBindings
                .AddOneWayBinding(_license, x => x.Text, AboutViewModel, x => x.License);
            ControlBindings
                .AddOneWayBinding(_copyright, x => x.Text, AboutViewModel, x => x.Copyright);
            ControlBindings
                .AddOneWayBinding(_legal, x => x.Text, AboutViewModel, x => x.Legal);

            ControlBindings.AddCommandBinding(_manageLicense, AboutViewModel.ManageLicenseCommand);
        }
    }
}
