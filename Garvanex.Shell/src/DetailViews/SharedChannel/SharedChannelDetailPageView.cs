/*
 * Provides the editor for a shared channel: a sharing-type lookup, a source channel picker, an
 * RTMP URL, substream and audio flags, and optional username and password. The constructor builds
 * the controls, names SharedChannelDetailViewModel as the view model type, fills the lookup and
 * links the authentication checkbox to the credential fields. When ViewModelBinding fires, the
 * handler binds each control to a view model property, pushing edits as soon as a control's value
 * changes. Credential visibility has two layers: the checkbox shows or hides the username and
 * password, while the view model shows or hides the whole authentication table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    public partial class SharedChannelDetailPageView : DetailPageView
    {
        /// <summary>
        /// Holds every SharedChannelTypes value except None, so None is never offered in the
        /// lookup.
        /// </summary>
        private readonly BindingList<Infrastructure.Utililities.ILookupEntry> _sharedChannelTypeList = 
            new BindingList<Infrastructure.Utililities.ILookupEntry>(
                   EnumHelpers
                   .GetEnumValues<SharedChannelTypes>()
                   .Where(x => x!=SharedChannelTypes.None)
                   .ToLookupEntries().Cast<ILookupEntry>()
                   .ToList());

        public SharedChannelDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof(SharedChannelDetailViewModel);
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            _authentication.CheckEdit.CheckStateChanged += CheckEdit_CheckStateChanged;

            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(_sharingType.LookUpEdit.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.BindLookupEditSource(_sharingType.LookUpEdit.Properties, _sharedChannelTypeList);

            // Called once directly so the credential fields start out matching the checkbox, which
            // the designer sets to unchecked, and are therefore hidden.
            CheckEdit_CheckStateChanged(_authentication.CheckEdit, EventArgs.Empty);
        }

        private void CheckEdit_CheckStateChanged(object sender, EventArgs e)
        {
            using (_authenicationTable.NoLayout())
            {
                // Only the two credential boxes follow the checkbox; the checkbox itself stays
                // visible.
                _username.Visible = _authentication.CheckEdit.Checked;
                _password.Visible = _authentication.CheckEdit.Checked;
            }
        }

        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (SharedChannelDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_sharingType.LookUpEdit, x => x.EditValue,
                vm, x => x.SharedChannelType, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // The channel box is read-only in the designer, so its text and image change only
            // through the view model, for example via SelectChannelCommand on the button below.
            ControlBindings.AddBinding(_channel.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                vm, x => x.SourceChannel.Text, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_channel.GarvanexIconTextEditButton.IconTextEdit, x => x.Image,
                vm, x => x.SourceChannel.Image, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_channel.GarvanexIconTextEditButton.SimpleButton, vm.SelectChannelCommand);

            ControlBindings.AddBinding(_rtmpUrl.TextEdit, x => x.EditValue,
                vm, x => x.Url, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_useSubstream.CheckEdit, x => x.EditValue,
                vm, x => x.UseSubstream, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_useAudio.CheckEdit, x => x.EditValue,
                vm, x => x.UseAudio, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_authentication.CheckEdit, x => x.EditValue,
                vm, x => x.UseAthentification, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue,
                vm, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue,
                vm, x => x.Password, DataSourceUpdateMode.OnPropertyChanged);

            // This hides the entire authentication table, checkbox included, whenever
            // IsAuthenticationApplicable is false, regardless of the checkbox state.
            ControlBindings.AddBinding(_authenicationTable, x => x.Visible,
                vm, x => x.IsAuthenticationApplicable, DataSourceUpdateMode.OnPropertyChanged);

            // Maps the Text property name to the caption shown on the channel box.
            vm.SourceChannel.FieldNames = new System.Collections.Generic.Dictionary<string, string>()
            {
                {ReflectionHelpers.GetPropertyName<ImageTextProperty, string>(x => x.Text), _channel.Caption}
            };

            // Maps property names to on-screen captions; only Url and Username get entries, so
            // other properties have no caption here.
            vm.FieldNames = new System.Collections.Generic.Dictionary<string, string>
            {
                {ReflectionHelpers.GetPropertyName<SharedChannelDetailViewModel, string>(x =>x.Url), _rtmpUrl.Caption},
                {ReflectionHelpers.GetPropertyName<SharedChannelDetailViewModel, string>(x =>x.Username), _username.Caption}
            };

            // Registered after all bindings, with the current ViewModel as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
