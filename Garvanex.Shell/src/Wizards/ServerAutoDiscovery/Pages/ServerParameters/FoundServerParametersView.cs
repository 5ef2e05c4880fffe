/*
 * Shows a found server's parameters (title, failover-node flag, failover cluster) and a
 * connections list that allows no selection, with apply and cancel buttons. The constructor gives
 * each of the three editors a highlight color, and BindViewModel binds them to view model
 * properties and commands. An IsChanged action binding per property runs PropertyUpdated, which
 * shows that color only while the property is changed. UnbindViewModel clears every binding and
 * detaches the list.
 */
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
    public partial class FoundServerParametersView : GarvanexXtraView
    {
        public FoundServerParametersView()
        {
            InitializeComponent();

            // The color is only stored here; it stays hidden until PropertyUpdated turns on
            // UseBackColor.
            _title.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            _failoverCluster.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            _failoverNode.CheckEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
        }

        public FoundServerParametersViewModel FoundServerParametersViewModel
        {
            // Throws InvalidCastException if ViewModel is of another type.
            get { return (FoundServerParametersViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, FoundServerParametersViewModel.TitleProperty, x => x.Value);
            ControlBindings.AddBinding(_failoverNode.CheckEdit, x => x.EditValue, FoundServerParametersViewModel.IsFailoverNodeProperty, x => x.Value);
            // The cluster editor is one-way: its text and image come from the view model, and
            // changes go through ChangeFailoverClusterCommand on the button.
            ControlBindings.AddOneWayBinding(_failoverCluster.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, FoundServerParametersViewModel.FailoverClusterProperty, x => x.Text,false);
            ControlBindings.AddOneWayBinding(_failoverCluster.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, FoundServerParametersViewModel.FailoverClusterProperty, x => x.Image, false);
            ControlBindings.AddCommandBinding(_failoverCluster.GarvanexIconTextEditButton.SimpleButton, FoundServerParametersViewModel.ChangeFailoverClusterCommand);

            // property changed
            ControlBindings.AddActionBinding(_title.TextEdit, FoundServerParametersViewModel.TitleProperty, p=>p.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_failoverNode.CheckEdit, FoundServerParametersViewModel.IsFailoverNodeProperty, p => p.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_failoverCluster.GarvanexIconTextEditButton.IconTextEdit, FoundServerParametersViewModel.FailoverClusterProperty, p => p.IsChanged, PropertyUpdated);

            //Connections
            _connectionsList.DataSource = FoundServerParametersViewModel.Connections;

            ControlBindings.AddCommandBinding(_applyButton, FoundServerParametersViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, FoundServerParametersViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
            // The list's DataSource was assigned directly rather than through ControlBindings, so
            // Clear does not detach it.
            _connectionsList.DataSource = null;
        }

        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // If the property holds no value, the editor shows the resource placeholder text;
            // otherwise NullText is emptied.
            e.Properties.NullText = p.IsValue ? string.Empty : Resources.FoundServerParametersView_NullText_Empty;
        }
    }
}
