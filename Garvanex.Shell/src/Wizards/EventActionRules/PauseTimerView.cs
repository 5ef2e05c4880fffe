/*
 * Edits a pause action's duration and mode. The constructor fixes the time mask and creates the
 * view model. OnLoad fills the mode list, then binds the time, the mode and the ok and cancel
 * commands to that model. Each edit of the time text re-parses it and enables the mode controls
 * only for a nonzero duration.
 */
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	/// <summary>
	/// Дополнительные параметры действия, производящего паузу.
	/// </summary>
	public partial class PauseTimerView : DialogControlBase, IDialogView
	{
		public PauseTimerView()
		{
			InitializeComponent();
			// The quoted '00' makes the hour a fixed literal, so only minutes and seconds can be
			// typed.
			_time.DateTimeEdit.TimeEdit.Properties.EditMask = @"'00':mm:ss";
			ViewModel = new PauseTimerViewModel();
		}

		public PauseTimerViewModel ViewModel { get; private set; }

		/// <summary>
		/// Assignments are ignored; the view keeps the model made in its constructor.
		/// </summary>
		object IView.ViewModel
		{
			get { return ViewModel; }
			set { }
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return ViewModel; }
		}

		IButtonControl IDialogView.AcceptButton
		{
			get { return null; }
		}

		IButtonControl IDialogView.CancelButton
		{
			get { return null; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Fills the options before binding, so the bound PauseMode value meets a populated
			// list.
			_pauseMode.SetData(Globals.Lookups.EventActionRulePauseModes);
			BindViewModel();
		}

		private void BindViewModel()
		{
			ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand, BindingOptions.HandleEnabled);
			ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand, BindingOptions.HandleEnabled);
			ControlBindings.AddBinding(_time.DateTimeEdit, x => x.DateTime, ViewModel, x => x.PauseTime);
			ControlBindings.AddBinding(_pauseMode, x => x.SelectedValue, ViewModel, x => x.PauseMode);
			ControlBindings.AddActionBinding(this, new EventTrigger(new EventWrapper(_time.DateTimeEdit.TimeEdit.MaskBox, "TextChanged")),
															(PauseTimerView c, EventTrigger trigger) =>
															{
																DateTime parsedTime;
																// Parses with the edit mask itself as the format and
																// an invariant DateTimeFormatInfo, so the literal
																// and separators must match exactly.
																var successfulTimeParsing =
																	DateTime.TryParseExact(c._time.DateTimeEdit.TimeEdit.MaskBox.MaskBoxText,
																	                       c._time.DateTimeEdit.TimeEdit.Properties.EditMask,
																	                       new DateTimeFormatInfo(), DateTimeStyles.None, out parsedTime);
																// For example, "00:01:30" enables the controls,
																// while "00:00:00" or text that fails to parse
																// disables them.
																var visibilityControlChecker = (successfulTimeParsing &&
																								(parsedTime.Hour != 0 || parsedTime.Minute != 0 || parsedTime.Second != 0));
																c._pauseMode.Enabled = visibilityControlChecker;
																c._pauseModeLabel.Enabled = visibilityControlChecker;
																c._pauseModeLine.Enabled = visibilityControlChecker;
															});
		}
	}
}
