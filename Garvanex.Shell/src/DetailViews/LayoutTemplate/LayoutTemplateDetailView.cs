/*
 * Backs a detail page for editing a layout template. The constructor builds the designer controls,
 * initialises the embedded template host with a factory, and wraps the host's controller in a view
 * model. Binding waits for the Load event and is skipped in design mode. It wires the row and
 * column lookups, title, maximum viewport text, merge and unmerge commands and selection text, and
 * reapplies the lookup row count whenever either lookup list changes.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.D2D.LayoutTemplate;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    public partial class LayoutTemplateDetailView : DetailPageView
    {
        private LayoutTemplateController _controller;
        private LayoutTemplateDetailViewModel _viewModel;

        public LayoutTemplateDetailView()
        {
            InitializeComponent();
            // The host must be initialised before its Controller is read on the next line, which
            // casts it to LayoutTemplateController and throws if the factory yields another
            // controller type.
            _layoutTemplate.WfHost.Initiaize(new LayoutTemplateFactory());

            _controller = (LayoutTemplateController)_layoutTemplate.WfHost.Controller;
            // The view model gets the same controller instance the template control exposes.
            _viewModel = new LayoutTemplateDetailViewModel(_controller);

            _rowsLookupEdit.Properties.FormatForLookupEntry();
            _columnsLookupEdit.Properties.FormatForLookupEntry();
            Load += LayoutTemplateDetailView_Load;

        }

        #region Overrides of DetailPageView

        public override object ViewModel
        {
            get { return _viewModel; }
            // The setter casts, so a value of any other type throws InvalidCastException. Bindings
            // are made once in Load, so a view model assigned after Load is not bound by this
            // class.
            set { _viewModel = (LayoutTemplateDetailViewModel)value; }
        }

        #endregion


        private void LayoutTemplateDetailView_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            BindViewModel();
        }

        private void BindViewModel()
        {
            // Row Lookup Edit

            var rowManager = new LookupHelpers.RepositoryItemLookUpEditManager(_rowsLookupEdit.Properties);
            rowManager.BindLookupEditSource(_viewModel.RowLookup);
            // The same call is repeated in the ListChanged handlers below, so the setting is
            // reapplied when the row list changes.
            LookupHelpers.UpdateRowCount(_rowsLookupEdit.Properties, 10);

            // Column Lookup

            var colManager = new LookupHelpers.RepositoryItemLookUpEditManager(_columnsLookupEdit.Properties);
            colManager.BindLookupEditSource(_viewModel.ColumnLookup);
            LookupHelpers.UpdateRowCount(_columnsLookupEdit.Properties, 10);

            // OnPropertyChanged writes each edit to the view model as it happens instead of
            // waiting for validation.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddOneWayBinding(_maxViewPorts, x => x.Text, _viewModel, x => x.MaximumViewPortCount);

            ControlBindings.AddBinding(_rowsLookupEdit, x => x.EditValue, _viewModel, x => x.RowCount, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_columnsLookupEdit, x => x.EditValue, _viewModel, x => x.ColumnCount, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings
                .AddCommandBinding(_mergeButton, _viewModel.MergeCommand, BindingOptions.UpdateEnabled);
            ControlBindings
                .AddCommandBinding(_unmergeButton, _viewModel.UnmergeCommand, BindingOptions.UpdateEnabled);

            ControlBindings.AddOneWayBinding(_infoLabel, x => x.Text, _viewModel, x => x.SelectionText);

            // Subscribed after the initial UpdateRowCount calls, which only cover the lists as
            // they are at Load.
            _viewModel.RowLookup.ListChanged += RowLookup_ListChanged;
            _viewModel.ColumnLookup.ListChanged += ColumnLookup_ListChanged;
        }

        #region Bound Controls

        private void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(_columnsLookupEdit.Properties, 10);
        }

        private void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(_rowsLookupEdit.Properties, 10);
        }

        #endregion

        #region IDispose Support

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal and only if it was
            // created. Base disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
