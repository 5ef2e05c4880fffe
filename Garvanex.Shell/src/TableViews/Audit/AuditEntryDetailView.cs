using System;using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Audit
{
	/// <summary>
	/// Represetns search log entry detail view   
	/// </summary>
	public partial class AuditEntryDetailView : GarvanexXtraView, IDialogView
	{
		/// <summary>
		/// Casts the view model. Any view model other than AuditEntryDetailDialogViewModel throws
		/// InvalidCastException.
		/// </summary>
		private AuditEntryDetailViewModel AuditEntryDetailViewModel { get { return ((AuditEntryDetailDialogViewModel)ViewModel).AuditEntryDetailViewModel; } }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AuditEntryDetailView"/> class.
		/// </summary>
		public AuditEntryDetailView()
		{
			InitializeComponent();
			// Must match the view model type cast in AuditEntryDetailViewModel above.
			ViewModelType = typeof(AuditEntryDetailDialogViewModel);

			// The column and line options below are set after DefaultUi, so they are applied last.
			_gridView.DefaultUi();
			// _gridViewBinder is readonly, so it can only be assigned here in the constructor.
			_gridViewBinder = new GridViewBinder(_gridView);

			_gridViewBinder.UseColumn<AuditEntryGridItem, String>(_fieldCaption, GridColumnType.Asimetric, x => x.Caption);
			_gridViewBinder.UseColumn<AuditEntryGridItem, String>(_fieldText, GridColumnType.Asimetric, x => x.Text);

			_gridView.OptionsView.ColumnAutoWidth = true;
			_gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			_gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
		}

		protected override void BindViewModel()
		{
			// AutoFit runs after the data source is set, so the rows are already present when it
			// runs.
			_grid.DataSource = AuditEntryDetailViewModel.ItemsSource;
			_gridView.AutoFit();
		}

		protected override void UnbindViewModel()
		{
			// The grid is detached from the item list before the control bindings are cleared.
			_grid.DataSource = null;
			ControlBindings.Clear();
		}

		#region [  IDialogView Members  ]

		/// <summary>
		/// Gets the dialog view model
		/// </summary>
		/// <value></value>
		public IDialogViewModel DialogViewModel { get { return (IDialogViewModel)ViewModel; } }

		/// <summary>
		/// Gets the "accept" button
		/// </summary>
		/// <value>The accept button.</value>
		/// <remarks>
		/// The accept button is the button that will be clicked when the user pressed the "enter" key while this form is active.
		/// </remarks>
		public System.Windows.Forms.IButtonControl AcceptButton { get { return null; } }

		/// <summary>
		/// Gets the cancel button
		/// </summary>
		/// <value>The cancel button.</value>
		/// <remarks>
		/// The cancel button is the button that will be clicked when the user pressed the "esc" key while this form is active.
		/// </remarks>
		public System.Windows.Forms.IButtonControl CancelButton { get { return _ok; } }

		#endregion
	}
}
