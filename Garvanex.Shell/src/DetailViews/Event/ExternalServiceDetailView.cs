/*
 * A WinForms DevExpress detail view for an external-service event. It offers an event-kind combo,
 * a title box, source and service-group pickers, and a target-event lookup. The constructor
 * creates the controls and prepares the combo and lookup editors. BindViewModel fills the kind
 * list and connects every control to the view model through ControlBindings and the lookup
 * manager. UnbindViewModel undoes both, because those bindings are not released on their own.
 */
using System.ComponentModel;

using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;



using System.Drawing;
using CentralServer;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;

using DevExpress.XtraEditors;


namespace Garvanex.Shell.Views.DetailViews.Event
{
	/// <summary>   An external service event detail view.
	///             
	/// </summary>
	public class ExternalServiceDetailView : GarvanexXtraView
	{
		#region Init / Shutdown

		/// <summary>   Initializes a new instance of the ExternalServiceDetailView class.
		/// </summary>
		public ExternalServiceDetailView()
		{
			InitializeComponent();

			Ui.DefaultUi(_eventType.ImageComboBoxEdit.Properties);

			LookupHelpers.FormatForLookupEntry(_targetEvent.LookUpEdit.Properties);

			// The manager wraps the lookup editor's repository item. It is kept so that
			// BindViewModel and UnbindViewModel drive the same instance.
			_vcaManager = new LookupHelpers.RepositoryItemLookUpEditManager(_targetEvent.LookUpEdit.Properties);
		}



		#endregion
		#region Properties
		/// <summary>
		/// The direct cast throws InvalidCastException if the view is given any other kind of view
		/// model.
		/// </summary>
		private ExternalServciceEventDetailViewModel ExternalServciceEventDetailViewModel { get { return (ExternalServciceEventDetailViewModel)ViewModel; } }

		#endregion
		#region Base Overrides

		/// <summary>
		/// Binds properties and commands between the view and the viewmodel.
		/// </summary>
		protected override void BindViewModel()
		{
			
				// The error manager is registered with ControlBindings, so the Clear call in
				// UnbindViewModel also removes it.
				ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

		
			// A new event is offered KnownNewEventTypes and an existing one KnownEventTypes. Both
			// lists come from the parent event dialog.
			var types = ExternalServciceEventDetailViewModel.IsNew ? ((EventViewModel)ExternalServciceEventDetailViewModel.ParentViewModel).KnownNewEventTypes : ((EventViewModel)ExternalServciceEventDetailViewModel.ParentViewModel).KnownEventTypes;

			// Each item stores the enum value itself as its value, so the combo's EditValue
			// matches what EventType returns. An image index of -1 shows no image.
			foreach (EventTypes type in types)
				_eventType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(type.GetDisplayName(), type, -1));

			ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.EditValue, ExternalServciceEventDetailViewModel, x => x.EventType, DataSourceUpdateMode.OnPropertyChanged);

			// The kind can be picked only while the event is new.
			ControlBindings.AddBinding(_eventType.ImageComboBoxEdit, x => x.Enabled, ExternalServciceEventDetailViewModel, x => x.IsNew, DataSourceUpdateMode.OnPropertyChanged);

			_eventType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

	
			ControlBindings.AddBinding(_title.TextEdit, x => x.Text, ExternalServciceEventDetailViewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);


			 // The source text and icon are one-way because they are derived. In the base view
			 // model, the source changes only through ChangeTargetCommand, and the button is bound
			 // to that command.
			 ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, ExternalServciceEventDetailViewModel, x => x.SourcetTitle);
			 ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ExternalServciceEventDetailViewModel, x => x.SourceImage);
			 ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, ExternalServciceEventDetailViewModel.ChangeTargetCommand, BindingOptions.OneWay);


			 ControlBindings.AddOneWayBinding(_serviceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, ExternalServciceEventDetailViewModel, x => x.GroupTitle);
			 ControlBindings.AddOneWayBinding(_serviceGroup.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, ExternalServciceEventDetailViewModel, x => x.GroupImage);
			 ControlBindings.AddCommandBinding(_serviceGroup.GarvanexIconTextEditButton.SimpleButton, ExternalServciceEventDetailViewModel.ChangeGroupCommand, BindingOptions.OneWay);

	
			// The lookup lists the view model's Events collection.
			_vcaManager.BindLookupEditSource(ExternalServciceEventDetailViewModel.Events);

			// The current EventTitle is passed as the text for a value not found in the list.
			_vcaManager.HandleEmpty(string.Empty, "none").HandleNotInList(ExternalServciceEventDetailViewModel.EventTitle);

			// The not-in-list text was captured once above, so this action binding re-applies it
			// whenever EventTitle changes.
			ControlBindings.AddActionBinding(this, ExternalServciceEventDetailViewModel, x => x.EventTitle, ExternalServciceEventDetailViewModel, (view, model) => _vcaManager.HandleNotInList(model.EventTitle));


			// The lookup's value is bound to EventId, while the list and the not-in-list text come
			// from Events and EventTitle.
			ControlBindings.AddBinding(_targetEvent.LookUpEdit, x => x.EditValue, ExternalServciceEventDetailViewModel, x => x.EventId, DataSourceUpdateMode.OnPropertyChanged);
	
		}

		


		/***********
		* Unbinds the properites in view and viewModel.
		* This must be done explicitly because DXBindingManager has been replaced with a 
		* custom implementation that cannot unregister by itself. 
		************/
		protected override void UnbindViewModel()
		{
			
			// This removes every binding added in BindViewModel, including the error manager.
			ControlBindings.Clear();
			

			// The manager is unsubscribed and its list source is set to null, so the editor no
			// longer holds the view model's Events.
			_vcaManager.Unsubscribe();
			_vcaManager.BindLookupEditSource(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Layout is suspended while the controls are created and placed. Sizes and positions come
		/// from the localized resources. Each editor is capped at a width of 380, and a height of 0
		/// leaves the height unlimited.
		/// </summary>
		private void InitializeComponent()
		{

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceDetailView));
			Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			Panel = new Garvanex.Controls.Controls.GarvanexPanel();
			Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			_eventType = new Garvanex.Controls.UserControls.GarvanexImageComboBox();
			_serviceGroup = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_source = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
			_title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			_targetEvent = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
			Scrollable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
			Panel.SuspendLayout();
			Table.SuspendLayout();
			SuspendLayout();
			// 
			// Scrollable
			// 
			Scrollable.Controls.Add(Panel);
			resources.ApplyResources(Scrollable, "Scrollable");
			Scrollable.Name = "Scrollable";
			Scrollable.TabStop = false;
			// 
			// Panel
			// 
			resources.ApplyResources(Panel, "Panel");
			Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
			Panel.Controls.Add(Table);
			Panel.Name = "Panel";
			// 
			// Table
			// 
			resources.ApplyResources(Table, "Table");
			Table.Controls.Add(_eventType, 0, 0);
			Table.Controls.Add(_serviceGroup, 0, 2);
			Table.Controls.Add(_source, 0, 2);
			Table.Controls.Add(_title, 0, 1);
			Table.Controls.Add(_targetEvent, 0, 4);
			Table.Name = "Table";
			// 
			// _eventType
			// 
			resources.ApplyResources(_eventType, "_eventType");
			_eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
			_eventType.Name = "_eventType";
			// 
			// _serviceGroup
			// 
			resources.ApplyResources(_serviceGroup, "_serviceGroup");
			_serviceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
			_serviceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_serviceGroup.IsButtonVisible = true;
			_serviceGroup.Name = "_serviceGroup";
			// 
			// _source
			// 
			resources.ApplyResources(_source, "_source");
			_source.EditMaximumSize = new System.Drawing.Size(380, 0);
			_source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_source.IsButtonVisible = true;
			_source.Name = "_source";
			// 
			// _title
			// 
			resources.ApplyResources(_title, "_title");
			_title.EditMaximumSize = new System.Drawing.Size(380, 0);
			_title.Name = "_title";
			// 
			// _targetEvent
			// 
			resources.ApplyResources(_targetEvent, "_targetEvent");
			_targetEvent.EditMaximumSize = new System.Drawing.Size(380, 0);
			_targetEvent.Name = "_targetEvent";
			// 
			// ExternalServiceDetailView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(Scrollable);
			Name = "ExternalServiceDetailView";
			Scrollable.ResumeLayout(false);
			Scrollable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
			Panel.ResumeLayout(false);
			Panel.PerformLayout();
			Table.ResumeLayout(false);
			Table.PerformLayout();
			ResumeLayout(false);
		}


		#region Fields
		/// <summary>
		/// This is created once in the constructor and reused on each bind and unbind cycle.
		/// </summary>
		private readonly LookupHelpers.RepositoryItemLookUpEditManager _vcaManager;
		private System.ComponentModel.IContainer components;
		private GarvanexScrollableControl Scrollable;
		private GarvanexPanel Panel;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
		protected Garvanex.Controls.UserControls.GarvanexImageComboBox _eventType;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _serviceGroup;
		private Garvanex.Controls.UserControls.GarvanexIconEditBox _source;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;
		private Garvanex.Controls.UserControls.GarvanexLookupEditBox _targetEvent;

		#endregion








	}
}
