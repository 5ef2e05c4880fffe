/*
 * Shows organization rows in a read-only, multi-select grid with an image column and a title
 * column, with create and delete buttons above it. The constructor builds the columns through
 * GridViewBinder and only then creates GridViewHandler over the configured view. BindViewModel
 * connects the view model: row visibility comes from its GetIsItemVisible, the delete button runs
 * its DeleteCommand, and its search asks this view for the columns' text delegates.
 * UnbindViewModel undoes each of those steps and clears both data sources.
 */
using System;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
    public partial class OrganizationTableView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        public OrganizationTableView()
        {
            InitializeComponent();
    
            _gridView.DefaultUi();
            GridViewBinder = new GridViewBinder(_gridView);
            // Selection is tied to the focused row; the view model's delete command acts only on
            // its Current item.
            _gridView.IsSelectionRestrictedToFocused = true;
            // Columns are added in order: a filler column of width 0, an image column of fixed
            // width 30 drawn as HTML from the 16-pixel image store and kept out of search and
            // sort, then a title column of width 200.
            GridViewBinder
                .AddColumn(c=>c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c =>
                    c.NewColumn<OrganizationTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                        .SetFixedWidth()
                        .Search(false)
                        .Sort(false)
                    )
                .AddColumn(c => c.NewColumn<OrganizationTableItem, string>(Resources.OrganizationTableView_TitleColumn_Caption, 200, x => x.Title));


            _gridView.MultiSelect(true).Readonly().CapitalizeColumnCaptions();
            // Created after the columns are configured; BindViewModel later gives it the view
            // model as its data source.
            GridViewHandler = new GridViewHandler(_gridView);
        }

        public OrganizationTableViewModel OrganizationTableViewModel
        {
            // The explicit cast throws InvalidCastException if a view model of another type was
            // assigned.
            get { return (OrganizationTableViewModel) ViewModel; }
        }

        public global::DevExpress.XtraEditors.SimpleButton CreateButton
        {
            get { return _create; }
        }

        #region [ Implemented ]

        protected override void BindViewModel()
        {
            GridViewBinder.SetRowVisibilityByDataSourceRowIndex(OrganizationTableViewModel.GetIsItemVisible);

            GridViewHandler.DataSource = OrganizationTableViewModel;
            ControlBindings.AddCommandBinding(_delete, OrganizationTableViewModel.DeleteCommand);
            OrganizationTableViewModel.Searching += OrganizationTableViewModelOnSearching;
            _grid.DataSource = OrganizationTableViewModel.ItemsSource;
        }

        private void OrganizationTableViewModelOnSearching(object sender, SearchingEventArgs e)
        {
            // Gives the view model the text accessors of the searchable columns only; the image
            // column is left out by its Search(false) setting.
            e.SearchDelegates = GridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        protected override void UnbindViewModel()
        {
            // Unsubscribing from Searching below keeps the previous view model from calling back
            // into this view after it is unbound.
            GridViewBinder.ResetVisibility();

            GridViewHandler.DataSource = null;
            _grid.DataSource = null;

            OrganizationTableViewModel.Searching -= OrganizationTableViewModelOnSearching;
            ControlBindings.Clear();
        }
        #endregion [ Implemented ]



    }
}
