/*
 * Binds a bulk-edit page of motion-detector settings to a MotionDetectorDetailViewModel: a lookup
 * for the update mode, a text box for the minimal frame interval, a track bar for sensitivity and
 * a check box for the low-resolution stream. The constructor builds the controls and subscribes to
 * ViewModelBinding. The handler then wires each editor to one view model property, mapping its
 * Value, IsEditable, IsReadnly and IsChanged onto the editor's EditValue, Enabled, ReadOnly and
 * IsChanged. An action binding on the update mode rewrites the mode description and hides the
 * other three editors for some modes. The session's organization mode disables the whole page.
 */
using System;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels.BulkConfiguration.Channel;
using Garvanex.Shell.ViewModels.Detail.Channel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    public partial class MotionDetector : DetailPageView
    {
        /// <summary>The page's view model (the view model of the ViewModelType set in the constructor).</summary>
        private new MotionDetectorDetailViewModel ViewModel
        {
            get { return (MotionDetectorDetailViewModel)base.ViewModel; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionDetector" /> class.
        /// </summary>
        public MotionDetector()
        {
            // InitializeComponent must run before anything touches _mode, _timeInterval,
            // _sensitivity or _useLowResolution, because the binding handler reads those fields.
            InitializeComponent();
            // The ViewModel property casts base.ViewModel to this same type, so this assignment
            // and that cast must name the same class or every access throws.
            ViewModelType = typeof(MotionDetectorDetailViewModel);
            ViewModelBinding += MotionDetectorView_ViewModelBinding;
        }

        /// <summary>
        /// Gives each of the four editors the same set of bindings, so a property's value,
        /// editability, read-only state and changed flag all show on its own editor.
        /// </summary>
        private void MotionDetectorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MotionDetectorDetailViewModel) ViewModel;

            // The drop-down's rows come from UpdateModes, and the EditValue binding below holds
            // the selected UpdateMode value.
            LookupHelpers.BindLookupEditSource((RepositoryItemLookUpEdit) _mode.LookUpEdit.Properties,
                viewModel.UpdateModes);
            LookupHelpers.UpdateRowCount((RepositoryItemLookUpEdit) _mode.LookUpEdit.Properties, 10);

            ControlBindings.AddBinding(
                _mode.LookUpEdit,
                x => x.EditValue,
                ViewModel,
                x => x.UpdateMode.Value);

            ControlBindings.AddBinding(
                _mode.LookUpEdit,
                x => x.Enabled,
                ViewModel,
                x => x.UpdateMode.IsEditable);

            ControlBindings.AddBinding(
                _mode.LookUpEdit,
                x => x.ReadOnly,
                ViewModel,
                x => x.UpdateMode.IsReadnly);

            ControlBindings.AddBinding(
                _mode.LookUpEdit,
                x => x.IsChanged,
                ViewModel,
                x => x.UpdateMode.IsChanged);


            // The frame interval box follows MDMinimalFrameInterval; its changed flag uses
            // AddOneWayBinding rather than AddBinding.
            ControlBindings.AddBinding(
                _timeInterval.TextEdit,
                x => x.EditValue,
                ViewModel,
                x => x.MDMinimalFrameInterval.Value);

            ControlBindings.AddBinding(
                _timeInterval.TextEdit,
                x => x.Enabled,
                ViewModel,
                x => x.MDMinimalFrameInterval.IsEditable);

            ControlBindings.AddBinding(
                _timeInterval.TextEdit,
                x => x.ReadOnly,
                ViewModel,
                x => x.MDMinimalFrameInterval.IsReadnly);

            ControlBindings.AddOneWayBinding(
                _timeInterval.TextEdit,
                x => x.IsChanged,
                ViewModel,
                x => x.MDMinimalFrameInterval.IsChanged);


            // In the designer this track bar has a Maximum of 1000 and labels from 0 to 100 in
            // steps of 10; its value binds to MDSensitivity.
            ControlBindings.AddBinding(
                _sensitivity,
                x => x.EditValue,
                ViewModel,
                x => x.MDSensitivity.Value);
            ControlBindings.AddBinding(
                _sensitivity,
                x => x.Enabled,
                ViewModel,
                x => x.MDSensitivity.IsEditable);
            ControlBindings.AddBinding(
                _sensitivity,
                x => x.ReadOnly,
                ViewModel,
                x => x.MDSensitivity.IsReadnly);
            ControlBindings.AddOneWayBinding(
                _sensitivity,
                x => x.IsChanged,
                ViewModel,
                x => x.MDSensitivity.IsChanged);

            // The designer creates this field as a GarvanexCheckBox; the cast throws if it is not
            // also a DetailedCheckbox.
            ControlBindings.AddBinding(
                ((DetailedCheckbox) _useLowResolution).CheckEdit,
                x => x.EditValue,
                ViewModel, x => x.MDUseLowResolutionStream.Value);
            ControlBindings.AddBinding(
                ((DetailedCheckbox) _useLowResolution).CheckEdit,
                x => x.Enabled,
                ViewModel, x => x.MDUseLowResolutionStream.IsEditable);
            ControlBindings.AddBinding(
                ((DetailedCheckbox) _useLowResolution).CheckEdit,
                x => x.ReadOnly,
                ViewModel, x => x.MDUseLowResolutionStream.IsReadnly);
            ControlBindings.AddOneWayBinding(
                ((DetailedCheckbox) _useLowResolution).CheckEdit,
                x => x.IsChanged,
                ViewModel, x => x.MDUseLowResolutionStream.IsChanged);

            // Runs whenever UpdateMode.Value changes. For example, SoftwareHighAccuracy makes
            // isEnabled true and shows all three editors, while Hardware, Disabled or a null value
            // hides them.
            ControlBindings.AddActionBinding(
                this,
                viewModel.UpdateMode,
                x => x.Value,
                (c, m) =>
                {
                    // The description update and all three visibility changes are made inside a
                    // single NoRedraw scope.
                    using (this.NoRedraw())
                    {
                        // m.Value is cast to a nullable enum, so a cleared selection gives null
                        // instead of throwing.
                        var mode = (MotionDetectorUpdateMode?) m.Value;
                        _mode.Description = GetModeDescription(mode);
                        var isEnabled = mode.HasValue &&
                                        (mode.Value != MotionDetectorUpdateMode.Disabled &&
                                         mode.Value != MotionDetectorUpdateMode.Hardware);

                        _timeInterval.Visible = isEnabled;
                        _sensitivityWrapper.Visible = isEnabled;
                        _useLowResolution.Visible = isEnabled;
                    }
                }
                );

            // The third lambda negates IsOrganizationMode before it reaches Enabled, so the whole
            // page is disabled while the current session is in organization mode.
            ControlBindings.AddOneWayBinding(
                this,
                x => x.Enabled,
                Globals.CurrentSession,
                x => x.IsOrganizationMode,
                x => !x);
        }

        /// <summary>
        /// Maps a mode to its localized description. A null mode and None both return the same None
        /// text.
        /// </summary>
        private static string GetModeDescription(MotionDetectorUpdateMode? mode)
        {
            if (mode == null)
                return Resources.MotionDetectorDetailView_MotionDetectorModes_None;

            switch (mode.Value)
            {
                case MotionDetectorUpdateMode.None:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_None;

                case MotionDetectorUpdateMode.Hardware:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_Hardware;

                case MotionDetectorUpdateMode.Disabled:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_Disabled;

                case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_SoftwareHA;

                case MotionDetectorUpdateMode.SoftwareHighPerformance:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_HP;

                case MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighAccuracy;

                case MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance:
                    return Resources.MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighPerformance;
            }

            // Any enum value not listed above yields null, and that null becomes the _mode
            // description.
            return null;
        }
    }
}
