/*
 * A user control for editing a channel name and a recording configuration, driven by a
 * ChannelsViewModel. The parameterless constructor builds the designer layout and gives both
 * editors one back color. The view-model constructor stores the model, and OnLoad then binds the
 * buttons to commands, the editors to model properties, and each property's change flag to
 * PropertyUpdated. The model must be set before the control loads, because BindViewModel
 * dereferences it.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings
{
    public partial class ChannelsView : GarvanexXtraUserControl, IView
    {
        public ChannelsView()
        {
            InitializeComponent();

            // This color only shows when PropertyUpdated turns UseBackColor on, so it marks edited
            // fields.
            var backColor = System.Drawing.Color.FromArgb(213, 234, 235);
            _channelName.TextEdit.Properties.Appearance.BackColor
                = _recordingSettings.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor
                    = backColor;
        }

        public ChannelsView(ChannelsViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        public ChannelsViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Assignments are ignored, so the model can only arrive through the constructor.
            set { }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Returning before base.OnLoad in the designer skips the Load event and the bindings,
            // since no view model exists there.
            if (DesignMode)
                return;

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_applyButton, ViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            ControlBindings.AddBinding(_channelName.TextEdit, c => c.EditValue, ViewModel, x => x.ChannelName);
            ControlBindings.AddBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, c => c.EditValue, ViewModel, x => x.RecordingConfigName);
            ControlBindings.AddBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, c => c.Image, ViewModel, x => x.RecordingConfigImage);
            ControlBindings.AddCommandBinding(_recordingSettings.GarvanexIconTextEditButton.SimpleButton, ViewModel.ChangeRecordingConfigCommand);

            // Whenever a property's IsChanged changes, PropertyUpdated restyles the matching
            // editor.
            ControlBindings.AddActionBinding(_channelName.TextEdit, ViewModel.ChannelNameProperty, x => x.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, ViewModel.RecordingConfigProperty, x => x.IsChanged, PropertyUpdated);

            // The name box is enabled only when IsMultiple is false.
            ControlBindings.AddOneWayBinding(_channelName, x => x.Enabled, ViewModel, x => x.IsMultiple, x => !x);
        }

        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // When IsValue is false, an empty editor shows the resource placeholder text instead
            // of nothing.
            e.Properties.NullText = p.IsValue ? string.Empty : Garvanex.Shell.Properties.Resources.ChannelsView_NullText_Empty;
        }
    }
}
