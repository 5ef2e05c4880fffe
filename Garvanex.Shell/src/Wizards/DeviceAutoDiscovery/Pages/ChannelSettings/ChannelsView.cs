/*
 * Supplies the behaviour behind a channel settings view: the constructor tints the name and
 * recording-config editors, and loading binds the designer's controls to a ChannelsViewModel.
 * Apply, cancel and change-config buttons run view-model commands, the editors show the channel
 * name and the config name and image, and the name box is disabled while IsMultiple is true.
 * Change tracking on each property decides whether the tint shows and which null text appears. The
 * view model must be supplied through the second constructor before load, because binding reads
 * its members directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.DeviceTree.DeviceConfiguration;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings
{
        public partial class ChannelsView : GarvanexXtraUserControl, Garvanex.Infrastructure.Bindings.IView
        {
            public ChannelsView()
            {
                InitializeComponent();
                
                // The colour is assigned now but only drawn while UseBackColor is true, and
                // PropertyUpdated ties that to the property's IsChanged flag.
                Color color = Color.FromArgb(213, 234, 235);
                _channelName.TextEdit.Properties.Appearance.BackColor = color;
                _recordingSettings.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = color;
            }

            public ChannelsView(ChannelsViewModel viewModel)
                : this()
            {
                ViewModel = viewModel;
            }

            #region Properties

            public ChannelsViewModel ViewModel { get; private set; }
            object Garvanex.Infrastructure.Bindings.IView.ViewModel
            {
                get { return ViewModel; }
                // Assignments through the interface are ignored, so only the constructor sets the
                // view model.
                set { }
            }
            #endregion

            #region Methods

            protected override void OnLoad(EventArgs e)
            {
                // The designer builds the view with the parameterless constructor, leaving
                // ViewModel null, so both base.OnLoad and binding are skipped there.
                if (DesignMode)
                    return;

                base.OnLoad(e);
                
                BindViewModel();
            }

            private void BindViewModel()
            {
                // Buttons
                ControlBindings.AddCommandBinding(_applyButton, ViewModel.ApplyCommand);
                ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

                // Name
                ControlBindings.AddBinding(_channelName.TextEdit, x => x.EditValue, ViewModel,
                               x => x.ChannelName);
                
                // Config
                ControlBindings.AddBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel,
                               x => x.RecordingConfigName);
                ControlBindings.AddBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel,
                               x => x.RecordingConfigImage);
                ControlBindings.AddCommandBinding(_recordingSettings.GarvanexIconTextEditButton.SimpleButton,
                                                  ViewModel.ChangeRecordingConfigCommand);

                // Indication of changed properties
                ControlBindings.AddActionBinding(_channelName.TextEdit, ViewModel.ChannelNameProperty,
                                x => x.IsChanged, this.PropertyUpdated);
                // Both action bindings pass the editor and its property to PropertyUpdated
                // whenever IsChanged is observed.
                ControlBindings.AddActionBinding(_recordingSettings.GarvanexIconTextEditButton.IconTextEdit, ViewModel.RecordingConfigProperty,
                                x => x.IsChanged, PropertyUpdated);

                // The converter negates IsMultiple, so the name box is enabled only when
                // IsMultiple is false.
                ControlBindings.AddOneWayBinding(_channelName, x => x.Enabled, ViewModel, x => x.IsMultiple, x => !x);
            }

            private void PropertyUpdated(BaseEdit e, Infrastructure.Bindings.AggregatedProperties.IProperty p)
            {
                e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
                // When IsValue is false the editor shows the resource placeholder text; otherwise
                // its null text is blank.
                e.Properties.NullText = p.IsValue
                                            ? string.Empty
                                            : Resources.ChannelsView_NullText_Empty;
            }

            #endregion
    }
}
