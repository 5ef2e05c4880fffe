/*
 * Binds a motion-detector settings page to its view model once the control loads. The selected
 * mode drives the layout: the interval box, sensitivity slider, low-resolution checkbox and
 * exclusion-grid button appear only for SoftwareHA or HP, and the mode box's description follows
 * the mode. ViewModel must be assigned before OnLoad, because BindViewModel reads _viewModel then.
 * The whole page is disabled while the current session is in organization mode.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel {
    public partial class MotionDetectorDetailView : DetailPageView {
        /// <summary>
        /// Assigned only through the ViewModel setter, whose cast throws InvalidCastException for
        /// any other non-null type.
        /// </summary>
        private MotionDetectorDetailViewModel _viewModel;
        public MotionDetectorDetailView() { 
            
            InitializeComponent();

        }

        public override object ViewModel {
            get {
                return _viewModel;
            }
            set {
                _viewModel = (MotionDetectorDetailViewModel)value;
            }
        }

        protected override void OnLoad(EventArgs e) {
                        base.OnLoad(e);
            // Binding runs here, not in the constructor, so the view model assigned after
            // construction is available.
            BindViewModel();

            // Built with this view and the view model as DataSource; the instance is not kept in a
            // field.
            new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) {
                DataSource = _viewModel
            };
		}

        private void BindViewModel() {
        Garvanex.Controls.Helpers.LookupHelpers.BindLookupEditSource(_modelBox.LookUpEdit.Properties, _viewModel.ApplicableModes);
Garvanex.Controls.Helpers.LookupHelpers.UpdateRowCount(_modelBox.LookUpEdit.Properties, 10);
            // OnPropertyChanged pushes each edit into the view model as the control's value
            // changes, not on validation.
            ControlBindings
    .AddBinding(_modelBox.LookUpEdit, x => x.EditValue, _viewModel, x => x.Mode, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

        ControlBindings
    .AddBinding(_timeIntervalDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Interval, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

        ControlBindings
    .AddBinding(_sensitivityTrackBar, x => x.Value, _viewModel, x => x.Sensitivity, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

        ControlBindings
    .AddBinding(_isLowResolutionCheckbox.CheckEdit, x => x.EditValue, _viewModel, x => x.IsUseLowResolutionStream, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

			// Runs on each Mode change; NoRedraw groups the visibility toggles into one repaint.
			// Example: Hardware hides all four controls and sets the Hardware description.
			ControlBindings.AddActionBinding(
				this,
				_viewModel,
				x => x.Mode,
				(c, m) => {
					using (this.NoRedraw()) {
						_timeIntervalDetailedTextbox.Visible = m.Mode == MotionDetectorModes.SoftwareHA ||
						                                       m.Mode == MotionDetectorModes.HP;
						_sensitivityWrapper.Visible = m.Mode == MotionDetectorModes.SoftwareHA ||
						                              m.Mode == MotionDetectorModes.HP;
						_isLowResolutionCheckbox.Visible = m.Mode == MotionDetectorModes.SoftwareHA ||
						                                   m.Mode == MotionDetectorModes.HP;
						_modelBox.Description = GetModeDescription(m.Mode);
						_exclusionGrid.Visible = m.Mode == MotionDetectorModes.SoftwareHA ||
						                         m.Mode == MotionDetectorModes.HP;
					}
				});

			ControlBindings.AddCommandBinding(_exclusionGrid, _viewModel.ShowMotionExclusionGridCommand);

			// Enabled is the negation of IsOrganizationMode, so organization mode disables the
			// page.
			ControlBindings.AddOneWayBinding(
				this,
				x => x.Enabled,
				Globals.CurrentSession,
				x => x.IsOrganizationMode,
				x => !x);
		}


		private static string GetModeDescription(MotionDetectorModes mode) {
			switch (mode) {
				case MotionDetectorModes.Hardware:
					return Resources.MotionDetectorDetailView_MotionDetectorModes_Hardware;
				case MotionDetectorModes.Disabled:
					return Resources.MotionDetectorDetailView_MotionDetectorModes_Disabled;
				case MotionDetectorModes.SoftwareHA:
					return Resources.MotionDetectorDetailView_MotionDetectorModes_SoftwareHA;
				case MotionDetectorModes.HP:
					return Resources.MotionDetectorDetailView_MotionDetectorModes_HP;
				default:
					// Any mode not listed above gives an empty description.
					return "";
			}
		}
    }
}
