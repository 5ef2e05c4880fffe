/*
 * A detail view for editing one directory entry: path, network credentials, quota and server
 * storage. The constructor pre-sets a highlight color on every editor, and BindViewModel connects
 * the editors two-way to DirectoryEditorViewModel, adding action bindings that switch each
 * highlight on or off by its property's IsChanged. Network mode shows the credential boxes, and
 * the Apply caption follows IsNew. The Validating handler stops focus from leaving while the view
 * model reports unsaved changes. UnbindViewModel clears every binding registered in BindViewModel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	public partial class DirectoryEditorView : Garvanex.Controls.Controls.GarvanexXtraView
	{
		public DirectoryEditorView()
		{
			InitializeComponent();

			// The color is only shown while Appearance.Options.UseBackColor is true, which
			// PropertyUpdated sets from each property's IsChanged state.
			_path.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_username.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_password.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_password.TextEdit2.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_quota.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_serverStorage.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;


			// A numeric mask means the quota box accepts only numbers, and UseMaskAsDisplayFormat
			// shows the value in the same format when not editing.
			_quota.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			_quota.TextEdit.Properties.Mask.EditMask = Properties.Resources.DirectoryEditorView_TextEdit_EditMask;
			_quota.TextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;

			Validating += DirectoryEditorView_Validating;
		}

		public DirectoryEditorViewModel EditorViewModel { get { return (DirectoryEditorViewModel)ViewModel; } }

		protected override void BindViewModel()
		{
			// Registered before the field bindings, with the view model as its source.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = EditorViewModel });

            ControlBindings.AddBinding(_path.TextEdit, x => x.EditValue, EditorViewModel, x => x.Path, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, EditorViewModel, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, EditorViewModel, x => x.Password, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, EditorViewModel, x => x.Password2, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_quota.TextEdit, x => x.EditValue, EditorViewModel, x => x.Quota, DataSourceUpdateMode.OnPropertyChanged);
            // Server storage binds to the aggregated ServerStorageProperty rather than to a plain
            // view model property, so its text and image come from the same source.
            ControlBindings.AddBinding(_serverStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, EditorViewModel.ServerStorageProperty, x => x.Text, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_serverStorage.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, EditorViewModel.ServerStorageProperty, x => x.Image, DataSourceUpdateMode.OnPropertyChanged);
			ControlBindings.AddCommandBinding(_serverStorage.GarvanexIconTextEditButton.SimpleButton, EditorViewModel.ChangeServerStorageCommand, BindingOptions.UpdateControlOnList);

			ControlBindings.AddActionBinding(_path.TextEdit, EditorViewModel.PathProperty, x => x.IsChanged, PropertyUpdated);
			ControlBindings.AddActionBinding(_username.TextEdit, EditorViewModel.UsernameProperty, x => x.IsChanged, PropertyUpdated);
			ControlBindings.AddActionBinding(_quota.TextEdit, EditorViewModel.QuotaProperty, x => x.IsChanged, PropertyUpdated);
			ControlBindings.AddActionBinding(_password.TextEdit, EditorViewModel.PasswordProperty, x => x.IsChanged, PropertyUpdated);
			// The confirmation box is tied to PasswordProperty, not to a separate Password2
			// property, so both password boxes highlight together.
			ControlBindings.AddActionBinding(_password.TextEdit2, EditorViewModel.PasswordProperty, x => x.IsChanged, (d,p)=> PropertyUpdated(d,p));
			ControlBindings.AddActionBinding(_serverStorage.GarvanexIconTextEditButton.IconTextEdit, EditorViewModel.ServerStorageProperty, x => x.IsChanged, PropertyUpdated);


			// NoRedraw suppresses repainting while both credential boxes change visibility, so the
			// layout updates once.
			ControlBindings.AddActionBinding(this, EditorViewModel, x => x.IsNetwork,
				(view, model) =>
				{
					using(this.NoRedraw())
					{
						_username.Visible = model.IsNetwork;
						_password.Visible = model.IsNetwork;
					}
				});


			// Enabled is driven from IsNetwork one way; the control never writes back.
			ControlBindings.AddOneWayBinding(_path.TextEdit, x => x.Enabled, EditorViewModel, x => x.IsNetwork, false);
			ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, EditorViewModel, x => x.IsSetPassword, DataSourceUpdateMode.OnPropertyChanged);
			
			// The Apply caption is reset whenever IsNew changes, choosing between the add and
			// update resource texts.
			ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew, (c, vm) => c.Text = vm.IsNew
				? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);

			ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

			ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
			ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CanceCommand);
		}

		private void DirectoryEditorView_Validating(object sender, CancelEventArgs e)
		{
			// Before binding there is no view model state to check, so validation passes.
			if(!IsBound)
				return;

			// DetectChanges refreshes IsChanged first; without it a stale flag could let unsaved
			// edits through or block a clean view.
			EditorViewModel.DetectChanges();
			if(!EditorViewModel.IsChanged)
				return;

			DialogUtils.ShowWarning("Directory is not saved.", "You need to complete the editing of the selected directory to proceed. ", "Warning");
			// Cancelling keeps focus in the view until the edit is applied or cancelled.
			e.Cancel = true;
		}

		private void PropertyUpdated(DevExpress.XtraEditors.BaseEdit e, IProperty p)
		{
			// Clearing UseBackColor when a value is changed back removes the highlight again.
			e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
		}

		protected override void UnbindViewModel()
		{
			// Removes all bindings, including the error manager and validation informer.
			ControlBindings.Clear();
		}
	}
}
