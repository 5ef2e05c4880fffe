using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;


namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
	/// <summary>
	/// Control to provide editing of the <see cref="Garvanex.Shell.Views.DetailViews.Map.Data.GarvanexUserButton.LinkedResourceId"/> property of a <see cref="Garvanex.Shell.Views.DetailViews.Map.Data.GarvanexUserButton"/> map object.
	/// </summary>
	public class UserButtonEditor : Garvanex.Controls.UserControls.GarvanexIconTextEditButton, IEditValue
    {
		/// <summary>
		/// The resource being displayed in the user button control.
		/// </summary>
		private CentralServer.IResource _resource;

		/// <summary>
		/// Initializes a new instance of the <see cref="UserButtonEditor"/> class.
		/// </summary>
		public UserButtonEditor()
		{
			InitializeComponent();
			SimpleButton.Click += SimpleButton_Click;
		}

		/// <summary>
		/// Gets the value for the editor.
		/// </summary>
		/// <returns>A <see cref="System.Object"/> representing the editor's value.</returns>
		public object EditValue
		{
			// Zero stands for "no resource", matching the meaning of a zero LinkedResourceId.
			get { return _resource != null ? _resource.Id : 0; }
		}

		/// <summary>
		/// Raised when the edit value of the control changes.
		/// </summary>
		public event EventHandler EditValueChanged;

		/// <summary>
		/// Updates the control's UI.
		/// </summary>
		private void UpdateControl()
		{
			// The icon and text are refreshed only after a successful pick in the dialog.
			IconTextEdit.Properties.Image = ImageHelper.GetImage16(_resource);
			IconTextEdit.Text = CsObjectHelpers.GetDisplayTitle(_resource);
		}

		/// <summary>
		/// Called when the edit value has changed.
		/// </summary>
		protected virtual void OnEditValueChanged()
		{
			// The handler is copied to a local so a subscriber leaving between the null check and
			// the call cannot cause a null reference.
			EventHandler handle = EditValueChanged;
			if(handle != null)
				handle(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fired when the button's simple button control is clicked. Opens a dialog where the user can select a resource to display in the control.
		/// </summary>
		private void SimpleButton_Click(object sender, EventArgs e)
		{
			// Only A2V assessment resources are offered. The selection is passed by reference, so
			// _resource changes only through the dialog, and the UI and event follow only when it
			// reports a selection.
			if (Utils.SelectAddableResource(ref _resource, Resources.UserButtonEditor_SelectAddableResource_Caption, Resources.UserButtonEditor_SelectAddableResource_TableCaption, x => x.Type == CentralServer.ResourceType.A2VAssessment, new DefaultResource((CentralServer.CSObjectTypes)CentralServer.ResourceType.A2VAssessment, CentralServer.ResourceType.A2VAssessment, Resources.UserButtonEditor_DefaultTitle)))
			{
				UpdateControl();
				// Raised after the UI refresh, so listeners reading EditValue get the new resource
				// id.
				OnEditValueChanged();
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();

			//
			// Appearance
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;

			//
			// GarvanexIconTextEditButton
			//
			GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Insensitive;
			MinimumSize = new Size(0, 30);
			Name = "UserButtonEditor";
			Size = new System.Drawing.Size(0, 30);

			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
