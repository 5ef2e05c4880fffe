/*
 * Shows user rows in a read-only, multi-select grid under the New and Delete header laid out by
 * the designer. The constructor defines the columns once through GridViewBinder and wraps the view
 * in a GridViewHandler. BindViewModel then attaches the view model's row-visibility predicate,
 * delete command, search hook and items, and UnbindViewModel detaches them again. If BindViewModel
 * ran twice without an UnbindViewModel in between, the Searching handler would be subscribed
 * twice.
 */
using System;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public partial class UserTableView : GarvanexXtraView
    {
        protected readonly GridViewHandler GridViewHandler;
        protected readonly GridViewBinder GridViewBinder;
        /// <summary>
        /// Casts the base ViewModel. It yields null when none is set and throws if the view model
        /// is of another type.
        /// </summary>
        public UserTableViewModel UserTableViewModel { get { return (UserTableViewModel)ViewModel; } }

        public UserTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
            GridViewBinder = new GridViewBinder(_gridView);
            _gridView.IsSelectionRestrictedToFocused = true;
            // Columns appear in the order they are added: a filler column, then a 30-pixel icon
            // column drawn as HTML from the 16-pixel image store and kept out of search and sort,
            // then title, full name, an enabled check box shown as yes or no, and email.
            GridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<UserTableItem, ImageType>(GridColumnType.Text, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<UserTableItem, string>(Resources.UserTableView_TitleColumn_Caption, width: 200, expression: x => x.Title))
                .AddColumn(c => c.NewColumn<UserTableItem, string>(Resources.UserTableView_FullNameColumn_Caption, width: 200, expression: x => x.FullName))
                .AddColumn(c => c.NewColumn<UserTableItem, bool>(GridColumnType.Check, Resources.UserTableView_IsEnabledColumn_Caption, width: 50, expression: x => x.IsEnabled)
                    .AlignText(DevExpress.Utils.HorzAlignment.Near)
                .FormatWith(Globals.Formatters.YesNoFormatter))
                .AddColumn(c => c.NewColumn<UserTableItem, string>(Resources.UserTableView_EmailColumn_Caption, width: 100, expression: x => x.Email));

            _gridView.MultiSelect(true).Readonly().CapitalizeColumnCaptions();
            GridViewHandler = new GridViewHandler(_gridView);
        }

        /// <summary>
        /// Exposes the New button through its DevExpress base type. Unlike _delete, it gets no
        /// command binding in this class.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton CreateButton { get { return _create; } }

        protected override void BindViewModel()
        {
            // The visibility predicate is set before the grid gets its data source, so it is in
            // place when the rows first arrive.
            GridViewBinder.SetRowVisibilityByDataSourceRowIndex(UserTableViewModel.GetIsItemVisible);
            GridViewHandler.DataSource = UserTableViewModel;
            ControlBindings.AddCommandBinding(_delete, UserTableViewModel.DeleteCommand);
            UserTableViewModel.Searching += UserTableViewModel_Searching;
            _grid.DataSource = UserTableViewModel.ItemsSource;
        }

        private void UserTableViewModel_Searching(object sender, SearchingEventArgs e)
        {
            // ToList turns the binder's searchable-column text delegates into a fixed list that
            // the view model can run against each row.
            e.SearchDelegates = GridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        protected override void UnbindViewModel()
        {
            // Undoes BindViewModel. The visibility rule and both data sources are cleared before
            // the Searching handler and the command bindings are removed.
            GridViewBinder.ResetVisibility();
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            UserTableViewModel.Searching -= UserTableViewModel_Searching;
            ControlBindings.Clear();
        }
    }
}
