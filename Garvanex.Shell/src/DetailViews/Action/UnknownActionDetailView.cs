/*
 * Builds the page of an action whose type is not recognised: one title editor with an explanatory
 * description, in a one-column table placed at the front of Panel's children. ViewModel must be
 * set before OnBindViewModel, which binds the title alone, so no other field of such an action can
 * be edited here.
 */
using System.Windows.Forms;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// View of <see cref="UnknownActionDetailViewModel"/>: an action of a type this console does not know; only its
    /// title can be changed.
    /// </summary>
    public class UnknownActionDetailView : ActionDetailView
    {
        private readonly GarvanexTextBox _title;
        private UnknownActionDetailViewModel _viewModel;

        public UnknownActionDetailView()
        {
            _title = new GarvanexTextBox
            {
                Name = "_title",
                Caption = Resources.ActionDetailView_Title_Caption,
                Description = Resources.UnknownActionDetailView_Description,
                Dock = DockStyle.Top
            };
            var table = new GarvanexTableLayoutPanel { Name = "_table", Dock = DockStyle.Top, AutoSize = true, ColumnCount = 1 };
            table.Controls.Add(_title, 0, 0);
            Panel.Controls.Add(table);
            // Index 0 is docked last, so the table sits below any other Top-docked children of
            // Panel.
            Panel.Controls.SetChildIndex(table, 0);
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // Throws InvalidCastException for any other view-model type.
            set { _viewModel = (UnknownActionDetailViewModel)value; }
        }

        protected override void OnBindViewModel()
        {
            // Each keystroke is written to Title at once.
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
