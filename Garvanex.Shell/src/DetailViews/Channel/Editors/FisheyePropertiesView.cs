/*
 * Edits the diameter, X, Y and mount type of a GarvanexFisheyeUiProperties view model. The
 * constructor fixes the view model type and fills the mount-type lookup with one entry per
 * CentralServer.MountTypes value. Binding ties the three text boxes and the lookup to the view
 * model's properties, and unbinding removes every control binding. Accept runs validation so text
 * edits reach the view model, while Refresh does nothing.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.D2D;
using Quanelin = CentralServerClient;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class FisheyePropertiesView : Garvanex.Controls.Controls.GarvanexXtraView, IEditor
    {	
        public FisheyePropertiesView()
        {
            InitializeComponent();

            // Set before any binding, because the handler at 362 casts the view model to this
            // type.
            ViewModelType = typeof(GarvanexFisheyeUiProperties);
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += TcpConfigView_ViewModelUnbinding;

            // Pressing Enter in the lookup validates it, as the three text boxes already do in
            // their designer settings.
            _mountType.LookUpEdit.Properties.ValidateOnEnterKey = true;

            _mountType.LookUpEdit.Properties.DefaultUi();
            _mountType.LookUpEdit.Properties.FormatForLookupEntry();

            _mountType.LookUpEdit.HandleEmptyText = true;
            _mountType.LookUpEdit.HandleNotInList = true;

            // The enum values become lookup entries held in a BindingList, which is the lookup's
            // data source.
            var mountEntries = new BindingList<ILookupEntry>( EnumHelpers.GetEnumValues<CentralServer.MountTypes>().ToLookupEntries().Cast<ILookupEntry>().ToList() );

            _mountType.LookUpEdit.Properties.DataSource = mountEntries;
        }

        void TcpConfigView_ViewModelUnbinding( object sender, EventArgs e )
        {
            ControlBindings.Clear();
        }

        void DeviceDetailView_ViewModelBinding( object sender, EventArgs e )
        {
            // The cast throws unless the view model is a GarvanexFisheyeUiProperties, the type set
            // as ViewModelType.
            var props = (GarvanexFisheyeUiProperties)ViewModel;

            // With OnValidation, the three text values are written to the view model only when
            // their editor validates. That happens on leaving the box, on Enter, or through
            // Accept's Validate call.
            ControlBindings.AddBinding(_diameter.TextEdit, x => x.EditValue, props, t => t.Diameter, DataSourceUpdateMode.OnValidation);
            ControlBindings.AddBinding(_x.TextEdit, x => x.EditValue, props, t => t.X, DataSourceUpdateMode.OnValidation);
            ControlBindings.AddBinding(_y.TextEdit, x => x.EditValue, props, t => t.Y, DataSourceUpdateMode.OnValidation);

            // The mount type uses OnPropertyChanged, so a choice in the lookup reaches the view
            // model at once, without waiting for validation.
            ControlBindings.AddBinding(_mountType.LookUpEdit, x => x.EditValue, props, t => t.MountType, DataSourceUpdateMode.OnPropertyChanged);
        }

        #region IEditor Members

        void IEditor.Refresh()
        {
        }

        void IEditor.Accept()
        {
            // Validate triggers validation, so a text box value typed but not yet validated is
            // pushed through its OnValidation binding.
            Validate();
        }

        #endregion
    }
}
