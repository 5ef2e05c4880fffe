/*
 * Hosts a dialog that edits the weekday and time of a scheduled event item. The constructor that
 * takes a view model builds the controls first and then stores the model. OnLoad binds the day
 * lookup, the time editor and the OK and Cancel buttons to that model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public partial class ScheduledEventItemView : DialogControlBase, IDialogView
	{
		public ScheduledEventItemView(ScheduledEventItemViewModel viewModel) : this()
		{
			ViewModel = viewModel;
		}

		public ScheduledEventItemView()
		{
			InitializeComponent();
			_day.Properties.FormatForLookupEntry();
		}

		public ScheduledEventItemViewModel ViewModel { get; set; }
		/// <summary>
		/// Reads through IView return the typed view model, but assignments through IView are
		/// discarded. Set the model through the constructor or the public property instead.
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

		/// <summary>
		/// Binding only happens at runtime, so ViewModel must be assigned before the control loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (DesignMode)
				return;

			base.OnLoad(e);

			BindViewModel();
		}

		private void BindViewModel()
		{
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// OnPropertyChanged pushes each day edit into the view model at once.
			ControlBindings.AddBinding(_day, x => x.EditValue, ViewModel, x => x.Day, DataSourceUpdateMode.OnPropertyChanged);
			_day.Properties.BindLookupEditSource(Globals.Lookups.WeekDayLookup).HandleEmpty();
			_day.Properties.UpdateRowCount();

			ControlBindings.AddBinding(_garvanexTimeEdit, x => x.EditValue, ViewModel, x => x.Time, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
			ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

			ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
		}
	}
}
