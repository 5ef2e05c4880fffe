/*
 * Builds the import list dialog in code: a grid with five columns bound to MigrationObjectGridItem
 * rows, and an OK and Cancel row beneath it. BindViewModel connects the grid, its handler and both
 * buttons to a MigrationObjectsViewModel, and UnbindViewModel detaches them before the base
 * unbinds. The dialog host reaches the view model and the accept and cancel buttons through
 * IDialogView.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Migration.Views
{
    /// <summary>The import list: a tick, the icon, title and kind of each object, and what happens to it.</summary>
    public class MigrationObjectsView : GarvanexXtraView, IDialogView
    {
        private readonly GarvanexGridControl _grid;
        private readonly GarvanexGridView _gridView;
        private readonly GridViewBinder _binder;
        private readonly GridViewHandler _handler;
        private readonly GarvanexSimpleButton _ok;
        private readonly GarvanexSimpleButton _cancel;

        public MigrationObjectsView()
        {
            // The cast in the MigrationObjectsViewModel property relies on the bound view model
            // being of this type.
            ViewModelType = typeof(MigrationObjectsViewModel);
            _grid = new GarvanexGridControl { Dock = DockStyle.Fill };
            _gridView = new GarvanexGridView(_grid);
            _grid.MainView = _gridView;
            // The first column is an untitled checkbox on IsSelected; that setter forces false
            // unless the action is Create, so only objects to create can be ticked.
            _binder = new GridViewBinder(_gridView)
                .AddColumn(c => c.NewColumn(GridColumnType.BooleanCheckbox, string.Empty, 30, (MigrationObjectGridItem x) => x.IsSelected))
                .AddColumn(c => c.NewColumn((MigrationObjectGridItem x) => x.ImageType, GridColumnType.Image, null, 30).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection))
                .AddColumn(c => c.NewColumn("Title", 250, (MigrationObjectGridItem x) => x.Title))
                .AddColumn(c => c.NewColumn("Kind", 150, (MigrationObjectGridItem x) => x.Kind))
                .AddColumn(c => c.NewColumn("Action", 100, (MigrationObjectGridItem x) => x.Action));
            _handler = new GridViewHandler(_gridView);
            _ok = new GarvanexSimpleButton { Text = "OK", AutoSize = true };
            _cancel = new GarvanexSimpleButton { Text = "Cancel", AutoSize = true };
            // With RightToLeft flow the first control added, Cancel, sits at the right edge, and
            // OK sits to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            // The button panel is added after the grid, so it is docked first at the bottom and
            // the grid fills the rest.
            Controls.Add(_grid);
            Controls.Add(buttons);
            Size = new Size(640, 420);
        }

        /// <summary>
        /// Binding a view model of another type makes this cast throw.
        /// </summary>
        private MigrationObjectsViewModel MigrationObjectsViewModel
        {
            get { return (MigrationObjectsViewModel)ViewModel; }
        }

        public IDialogViewModel DialogViewModel
        {
            get { return MigrationObjectsViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return _ok; }
        }

        public IButtonControl CancelButton
        {
            get { return _cancel; }
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // The grid shows the rows themselves, so ticking a checkbox writes to the
            // MigrationObjectGridItem and through it to its MigrationItem.
            _grid.DataSource = MigrationObjectsViewModel.GridViewModel.Items;
            _handler.DataSource = MigrationObjectsViewModel.GridViewModel;
            // OK closes the dialog only when the view model's OkDelegate is unset or returns true.
            ControlBindings.AddCommandBinding(_ok, MigrationObjectsViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancel, MigrationObjectsViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            // Undoes BindViewModel: the handler and the grid lose their sources before the command
            // bindings are cleared and the base unbinds.
            _handler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
            base.UnbindViewModel();
        }
    }
}
