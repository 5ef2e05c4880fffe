/*
 * Detail page that shows a channel's external audio source in a read-only icon edit box with a
 * selection button. The constructor builds the controls, sets AudioConfigurationViewModel as the
 * view model type and subscribes to ViewModelBinding. When that event fires, the handler binds the
 * header to Title and registers an error manager on the view model. It then binds the box's text
 * and icon to ExteranlAudioSourceChannelId and wires the button to
 * SelectExternalAudioSourceCommand.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;
	using Garvanex.Infrastructure.Bindings;

    /// <summary>
    /// AudioConfigurationView class.
    /// </summary>
    public class AudioConfigurationView : DetailPageView
	{
		#region Fields

		/// <summary>
		/// Stays null in this view because InitializeComponent never creates it, and the null check
		/// in Dispose allows for that.
		/// </summary>
		private IContainer components; // required component container

		private GarvanexScrollableControl _container;
		private GarvanexTableLayoutPanel _table;
		/// <summary>
		/// Its text editor is set read-only in InitializeComponent, so the user cannot type a
		/// source. The shown name and icon come from the view model binding.
		/// </summary>
		private GarvanexIconEditBox _externalAudioSource;

		#endregion

		#region Ctor

		/// <summary>
		/// Initializes a new instance of the AudioConfigurationView class.
		/// </summary>
		public AudioConfigurationView()
		{
			// Must run before the ViewModelBinding handler, because that handler uses the controls
			// created here.
			this.InitializeComponent();
			this.ViewModelType = typeof(AudioConfigurationViewModel);
			this.ViewModelBinding += this.AudioConfigurationView_ViewModelBinding;
		}

		#endregion

		#region Private Methods

		private void AudioConfigurationView_ViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException if the assigned view model is not an
			// AudioConfigurationViewModel.
			var viewModel = (AudioConfigurationViewModel)this.ViewModel;

			this.ControlBindings.AddOneWayBinding(
				this.Header,
				x => x.Text,
				viewModel,
				x => x.Title);

			// binding errors tooltip provider is necessary for validated fields
			this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });

			this.ControlBindings.AddBinding(
				_externalAudioSource.GarvanexIconTextEditButton.IconTextEdit,
				x => x.EditValue,
				viewModel,
				x => x.ExteranlAudioSourceChannelId.Text,
				DataSourceUpdateMode.OnPropertyChanged);

			// Text and Image are bound separately to the same ExteranlAudioSourceChannelId object,
			// so the box shows the name and icon that object currently holds.
			this.ControlBindings.AddBinding(
				_externalAudioSource.GarvanexIconTextEditButton.IconTextEdit,
				x => x.Image,
				viewModel,
				x => x.ExteranlAudioSourceChannelId.Image,
				DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddCommandBinding(
				_externalAudioSource.GarvanexIconTextEditButton.SimpleButton,
				viewModel.SelectExternalAudioSourceCommand);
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
		    ComponentResourceManager resources = new ComponentResourceManager(typeof(AudioConfigurationView));
		    this._container = new GarvanexScrollableControl();
		    this._table = new GarvanexTableLayoutPanel();
		    this._externalAudioSource = new GarvanexIconEditBox();
		    this._container.SuspendLayout();
		    this._table.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._externalAudioSource.IconTextEditProperties)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // Header
		    // 
		    resources.ApplyResources(this.Header, "Header");
		    // 
		    // _container
		    // 
		    this._container.Control = this._table;
		    this._container.ControlDockStyle = DockStyle.Top;
		    this._container.Controls.Add(this._table);
		    resources.ApplyResources(this._container, "_container");
		    this._container.Name = "_container";
		    this._container.TabStop = false;
		    // 
		    // _table
		    // 
		    resources.ApplyResources(this._table, "_table");
		    this._table.Controls.Add(this._externalAudioSource, 0, 0);
		    this._table.Name = "_table";
		    // 
		    // _externalAudioSource
		    // 
		    resources.ApplyResources(this._externalAudioSource, "_externalAudioSource");
		    this._externalAudioSource.EditMaximumSize = new System.Drawing.Size(380, 0);
		    this._externalAudioSource.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
		    this._externalAudioSource.IconTextEditProperties.Image = null;
		    this._externalAudioSource.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
		    this._externalAudioSource.IconTextEditProperties.ReadOnly = true;
		    this._externalAudioSource.IsButtonVisible = true;
		    this._externalAudioSource.Name = "_externalAudioSource";
		    // 
		    // $this
		    // 
		    resources.ApplyResources(this, "$this");
		    this.Controls.Add(this._container);
		    this.Name = "AudioConfigurationView";
		    this.Controls.SetChildIndex(this.Header, 0);
		    this.Controls.SetChildIndex(this._container, 0);
		    this._container.ResumeLayout(false);
		    this._container.PerformLayout();
		    this._table.ResumeLayout(false);
		    this._table.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this._externalAudioSource.IconTextEditProperties)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

		#endregion

		#endregion
	}
}
