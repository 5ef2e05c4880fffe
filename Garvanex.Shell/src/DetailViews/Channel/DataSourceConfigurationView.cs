/*
 * Detail page for a channel's data source, built from three controls in a table: a read-only
 * source picker in row 0, a free-text data id box in row 1 and a button in row 2. The constructor
 * builds the controls, sets DataSourceConfigurationViewModel as the view model type and subscribes
 * to ViewModelBinding. When the view model is bound, the handler links the header to Title and
 * registers an error manager on the view model. It binds the picker's text and icon to
 * DataSourceId and the text box to DataId, and ties the picker's button and the row-2 button to
 * their commands.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;
	using Garvanex.Infrastructure.Bindings;

    /// <summary>
    /// DataSourceConfigurationView class.
    /// </summary>
    public class DataSourceConfigurationView : DetailPageView
	{
		#region Fields

		/// <summary>
		/// Created empty in InitializeComponent and disposed in Dispose when disposing is true.
		/// </summary>
		private IContainer components; // required component container

		private GarvanexScrollableControl _container;
		private GarvanexTableLayoutPanel _table;
		/// <summary>
		/// Sits in row 0 of _table. Its editor is read-only, so the user sets the source through
		/// its button rather than by typing.
		/// </summary>
		private GarvanexIconEditBox _dataSource;
		/// <summary>
		/// Sits in row 2 of _table and is styled as an action button.
		/// </summary>
		private GarvanexSimpleButton _overlayConfiguration;
	    /// <summary>
	    /// Sits in row 1 of _table. Unlike the source box, this editor accepts typed input.
	    /// </summary>
	    private GarvanexTextBox _dataId;

		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the DataSourceConfigurationView class.
		/// </summary>
		public DataSourceConfigurationView()
		{
			// Must run before the ViewModelBinding handler, because that handler uses the controls
			// created here.
			this.InitializeComponent();
			this.ViewModelType = typeof(DataSourceConfigurationViewModel);
			this.ViewModelBinding += this.DataSourceConfigurationView_ViewModelBinding;
		}

		#endregion

		#region Private Methods

		private void DataSourceConfigurationView_ViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException if the assigned view model is not a
			// DataSourceConfigurationViewModel.
			var viewModel = (DataSourceConfigurationViewModel)this.ViewModel;

			this.ControlBindings.AddOneWayBinding(
				this.Header,
				x => x.Text,
				viewModel,
				x => x.Title);

			// binding errors tooltip provider is necessary for validated fields
			this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });

			this.ControlBindings.AddBinding(
				_dataSource.GarvanexIconTextEditButton.IconTextEdit,
				x => x.EditValue,
				viewModel,
				x => x.DataSourceId.Text,
				DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddBinding(
				_dataSource.GarvanexIconTextEditButton.IconTextEdit,
				x => x.Image,
				viewModel,
				x => x.DataSourceId.Image,
				DataSourceUpdateMode.OnPropertyChanged);

			// With OnPropertyChanged, DataId is written each time the editor's value changes,
			// instead of waiting for validation when focus leaves the box.
			this.ControlBindings.AddBinding(
				_dataId.TextEdit,
				x => x.EditValue,
				viewModel,
				x => x.DataId,
				DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddCommandBinding(
				_dataSource.GarvanexIconTextEditButton.SimpleButton,
				viewModel.SelectDataSourceCommand);

			this.ControlBindings.AddCommandBinding(
				_overlayConfiguration,
				viewModel.ShowMotionExclusionGridCommand);

		}

		#region IDisposable

		/// <summary>
		/// Clean up any resources being used.
		/// 
		/// </summary>
		/// <param name="disposing">Flag indicating whether or not the recources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceConfigurationView));
		    this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
		    this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
		    this._overlayConfiguration = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		    this._dataSource = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
		    this._dataId = new Garvanex.Controls.UserControls.GarvanexTextBox();
		    this._container.SuspendLayout();
		    this._table.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._dataSource.IconTextEditProperties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // Header
		    // 
		    resources.ApplyResources(this.Header, "Header");
		    // 
		    // _container
		    // 
		    this._container.Control = this._table;
		    this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
		    this._container.Controls.Add(this._table);
		    resources.ApplyResources(this._container, "_container");
		    this._container.Name = "_container";
		    this._container.TabStop = false;
		    // 
		    // _table
		    // 
		    resources.ApplyResources(this._table, "_table");
		    this._table.Controls.Add(this._dataId, 0, 1);
		    this._table.Controls.Add(this._overlayConfiguration, 0, 2);
		    this._table.Controls.Add(this._dataSource, 0, 0);
		    this._table.Name = "_table";
		    // 
		    // _overlayConfiguration
		    // 
		    resources.ApplyResources(this._overlayConfiguration, "_overlayConfiguration");
		    this._overlayConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButtonActivate;
		    this._overlayConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PageView;
		    this._overlayConfiguration.Name = "_overlayConfiguration";
		    // 
		    // _dataSource
		    // 
		    resources.ApplyResources(this._dataSource, "_dataSource");
		    this._dataSource.EditMaximumSize = new System.Drawing.Size(380, 0);
		    this._dataSource.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
		    this._dataSource.IconTextEditProperties.Image = null;
		    this._dataSource.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
		    this._dataSource.IconTextEditProperties.ReadOnly = true;
		    this._dataSource.IsButtonVisible = true;
		    this._dataSource.Name = "_dataSource";
		    // 
		    // _dataId
		    // 
		    resources.ApplyResources(this._dataId, "_dataId");
		    this._dataId.EditMaximumSize = new System.Drawing.Size(380, 0);
		    this._dataId.Name = "_dataId";
		    // 
		    // $this
		    // 
		    resources.ApplyResources(this, "$this");
		    this.Controls.Add(this._container);
		    this.Name = "DataSourceConfigurationView";
		    this.Controls.SetChildIndex(this.Header, 0);
		    this.Controls.SetChildIndex(this._container, 0);
		    this._container.ResumeLayout(false);
		    this._container.PerformLayout();
		    this._table.ResumeLayout(false);
		    this._table.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._dataSource.IconTextEditProperties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

		#endregion

		#endregion
	}
}
