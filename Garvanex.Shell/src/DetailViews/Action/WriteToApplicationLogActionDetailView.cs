/*
 * Editor for a write-to-application-log action: it shows a title box and a multi-line message box
 * and binds both two-way to a WriteToApplicationLogActionDetailViewModel. The constructor builds
 * the designer controls first, then attaches field menu and field popup support to the message
 * editor only. The ViewModel setter just stores the object, and OnBindViewModel later wires the
 * bindings to that stored instance, so the view model must be assigned before binding runs.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// View to configurate <see cref="WriteToApplicationLogActionDetailViewModel"/>
    /// </summary>
    public partial class WriteToApplicationLogActionDetailView : ActionDetailView
    {
        private WriteToApplicationLogActionDetailViewModel _viewModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteToApplicationLogActionDetailView()
        {
            InitializeComponent();
            // This has to follow InitializeComponent, because _logMessage is created there.
            FieldMenu.Create(_logMessage.MemoEdit);

            FieldPopupManager
                .Create(Panel)
                .Register(_logMessage.MemoEdit);
        }

        /// <summary>
        /// Gets or sets resource view model
        /// </summary>
        public override object ViewModel
        {
            get { return _viewModel; }
            // Any other non-null type throws InvalidCastException here, and null is stored as is.
            set { _viewModel = (WriteToApplicationLogActionDetailViewModel) value; }
        }

        /// <summary>
        /// Do actins after view model binding
        /// </summary>
        protected override void OnBindViewModel()
        {
            // OnPropertyChanged writes each text change to the view model immediately, instead of
            // waiting for the control to validate or lose focus.
            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                _viewModel,
                x => x.Title,
                DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(
                _logMessage.MemoEdit,
                x => x.Text, 
                _viewModel,
                x => x.LogMessage,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Release unmanaged resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if the designer created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
