/*
 * Lays out and binds the page of a "run program" action. The constructor only stacks four
 * captioned editors (title, program, arguments, window mode) in a one-column table inside Panel.
 * The ViewModel setter must receive a RunProgramActionDetailViewModel before OnBindViewModel runs,
 * because binding dereferences _viewModel. Binding gives the window-mode editor its list, then
 * ties each editor's value to the matching view-model property.
 */
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// View to configure <see cref="RunProgramActionDetailViewModel"/>: title, program, arguments and window mode.
    /// </summary>
    public class RunProgramActionDetailView : ActionDetailView
    {
        private readonly GarvanexTextBox _title;
        private readonly GarvanexTextBox _filePath;
        private readonly GarvanexTextBox _arguments;
        private readonly GarvanexLookupEditBox _windowMode;
        /// <summary>
        /// Null until ViewModel is assigned.
        /// </summary>
        private RunProgramActionDetailViewModel _viewModel;

        public RunProgramActionDetailView()
        {
            _title = new GarvanexTextBox { Name = "_title", Caption = Resources.ActionDetailView_Title_Caption, Dock = DockStyle.Top };
            _filePath = new GarvanexTextBox { Name = "_filePath", Caption = Resources.RunProgramActionDetailView_FilePath_Caption, Dock = DockStyle.Top };
            _arguments = new GarvanexTextBox { Name = "_arguments", Caption = Resources.RunProgramActionDetailView_Arguments_Caption, Dock = DockStyle.Top };
            _windowMode = new GarvanexLookupEditBox { Name = "_windowMode", Caption = Resources.RunProgramActionDetailView_WindowMode_Caption, Dock = DockStyle.Top };
            // AutoSize with DockStyle.Top lets the table take the height of its rows. The row
            // argument of each Add sets the order from top to bottom.
            var table = new GarvanexTableLayoutPanel { Name = "_table", Dock = DockStyle.Top, AutoSize = true, ColumnCount = 1 };
            table.Controls.Add(_title, 0, 0);
            table.Controls.Add(_filePath, 0, 1);
            table.Controls.Add(_arguments, 0, 2);
            table.Controls.Add(_windowMode, 0, 3);
            Panel.Controls.Add(table);
            // Index 0 is the front of the z-order, which WinForms docks last, so the table sits
            // below any other Top-docked children of Panel.
            Panel.Controls.SetChildIndex(table, 0);
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for a view model of another type; null passes
            // through.
            set { _viewModel = (RunProgramActionDetailViewModel)value; }
        }

        protected override void OnBindViewModel()
        {
            // The lookup gets its entries before its EditValue is bound, so the bound value has an
            // entry to match.
            LookupHelpers.BindLookupEditSource(_windowMode.LookUpEdit.Properties, _viewModel.WindowModes);
            // OnPropertyChanged writes each keystroke to the view model at once instead of on
            // validation.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_filePath.TextEdit, x => x.Text, _viewModel, x => x.FilePath, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_arguments.TextEdit, x => x.Text, _viewModel, x => x.Arguments, DataSourceUpdateMode.OnPropertyChanged);
            // EditValue is untyped; the WindowMode setter turns anything that is not a
            // RunProgramWindowMode, null included, into Normal.
            ControlBindings.AddBinding(_windowMode.LookUpEdit, x => x.EditValue, _viewModel, x => x.WindowMode, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
