using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Migration.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Migration.Views
{
    /// <summary>The import preview: a grid of the imported objects (tick, kind, name, action) above OK and Cancel.</summary>
    public class MigrationObjectsView : TableView, IDialogView
    {
        private readonly GarvanexSimpleButton _ok;
        private readonly GarvanexSimpleButton _cancel;

        public MigrationObjectsView()
        {
            ViewModelType = typeof(MigrationObjectsViewModel);
            _ok = new GarvanexSimpleButton { Text = Resources.MigrationObjectsView_Ok, AutoSize = true };
            _cancel = new GarvanexSimpleButton { Text = Resources.MigrationObjectsView_Cancel, AutoSize = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(buttons);
            Size = new Size(640, 420);

            GridViewBinder
                .AddColumn(c => c.NewColumn<MigrationObjectGridItem, bool>(GridColumnType.Check, Resources.MigrationObjectsView_SelectedColumn_Caption, 60, x => x.IsSelected))
                .AddColumn(c => c.NewColumn<MigrationObjectGridItem, string>(Resources.MigrationObjectsView_TypeColumn_Caption, 120, x => x.TypeName))
                .AddColumn(c => c.NewColumn<MigrationObjectGridItem, string>(Resources.MigrationObjectsView_TitleColumn_Caption, 250, x => x.Title))
                .AddColumn(c => c.NewColumn<MigrationObjectGridItem, string>(Resources.MigrationObjectsView_ActionColumn_Caption, 150, x => x.ActionText));
        }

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
            // The grid shows the grid view model's rows; the dialog's own commands drive the buttons.
            var dialogViewModel = MigrationObjectsViewModel;
            _grid.DataSource = dialogViewModel.GridViewModel.ItemsSource;
            ControlBindings.AddCommandBinding(_ok, dialogViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancel, dialogViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            _grid.DataSource = null;
            ControlBindings.Clear();
        }
    }
}
