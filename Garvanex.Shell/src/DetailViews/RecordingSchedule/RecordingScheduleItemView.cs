/*
 * Shows one recording schedule entry as a dialog: a weekday lookup and a time editor bound two-way
 * to the view model, a read-only profile title and image, and buttons that run the view model's
 * commands. Binding happens in OnLoad, not in the constructor, so ViewModel must be assigned
 * before the control loads. The parameterless constructor leaves ViewModel null.
 */
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
	public partial class RecordingScheduleItemView : DialogControlBase, IDialogView
	{
		#region Constructors

		public RecordingScheduleItemView(RecordingScheduleItemViewModel viewModel)
			: this()
		{
			ViewModel = viewModel;
		}

		public RecordingScheduleItemView()
		{
			InitializeComponent();

			_day.Properties.FormatForLookupEntry();
		}
		#endregion

		#region Properties

		public RecordingScheduleItemViewModel ViewModel { get; set; }

		/// <summary>
		/// The untyped setter ignores its value, so a view model can only be assigned through the
		/// typed ViewModel property or the constructor.
		/// </summary>
		object IView.ViewModel
		{
			get { return ViewModel; }
			set { }
		}

		public IDialogViewModel DialogViewModel
		{
			get { return ViewModel; }
		}

		IButtonControl IDialogView.AcceptButton
		{
			get { return _okButton; }
		}

		IButtonControl IDialogView.CancelButton
		{
			get { return _cancelButton; }
		}

		#endregion

		#region Overrides

		protected override void OnLoad(System.EventArgs e)
		{
			// The designer builds the control with the parameterless constructor, so ViewModel is
			// null there. Returning early skips both base.OnLoad and the binding.
			if (DesignMode)
				return;

			base.OnLoad(e);

			BindViewModel();
		}

		#endregion

		#region Methods

		private void BindViewModel()
		{
			// These two registrations show the view model's property and validation errors on this
			// control's editors.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
			ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
			ControlBindings.AddBinding(_day, x => x.EditValue, ViewModel, x => x.Day);

			_day.BindLookupEditSource(Globals.Lookups.WeekDayLookup).HandleEmpty(0, "");
			_day.Properties.UpdateRowCount(10);

			ControlBindings.AddBinding(_garvanexTimeEdit, x => x.EditValue, ViewModel, x => x.Time);
			// Title and image are bound one way because the profile only changes through the
			// button's command. The RecordingProfile setter then raises notices for both
			// properties.
			ControlBindings.AddOneWayBinding(_recordingProfileEditBox.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, ViewModel, x => x.RecordingProfileTitle);
			ControlBindings.AddOneWayBinding(_recordingProfileEditBox.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.RecordingProfileImage);
			ControlBindings.AddCommandBinding(_recordingProfileEditBox.GarvanexIconTextEditButton.SimpleButton, ViewModel.ChangeControllerCommand);
			ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
			ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
		}

		#endregion
	}
}
