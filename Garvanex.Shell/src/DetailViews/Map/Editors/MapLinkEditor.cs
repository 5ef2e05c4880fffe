using System;
using System.Windows.Forms;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
	/// <summary>
	/// Control to provide editing of the <see cref="Garvanex.Shell.Views.DetailViews.Map.Data.GarvanexMapLink.LinkedResourceId"/> property of a <see cref="Garvanex.Shell.Views.DetailViews.Map.Data.GarvanexMapLink"/> map object.
	/// </summary>
	public class MapLinkEditor : Garvanex.Controls.UserControls.GarvanexIconTextEditButton, IEditValue
    {
		/// <summary>
		/// The resource being displayed in the map link control.
		/// </summary>
		private CentralServer.IResource _resource;

		/// <summary>
		/// Initializes a new instance of the <see cref="MapLinkEditor"/> class.
		/// </summary>
		public MapLinkEditor()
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
			// Employee profiles and case documents can be picked, and the default entry is typed
			// as an employee profile; _resource is updated by reference only through the dialog.
			if (Utils.SelectAddableResource(ref _resource, Resources.MapLinkEditor_SelectAddableResource_Caption, Resources.MapLinkEditor_SelectAddableResource_TableCaption, x => x.Type == CentralServer.ResourceType.EmployeeProfile || x.Type == CentralServer.ResourceType.CaseDocument, new DefaultResource((CentralServer.CSObjectTypes)CentralServer.ResourceType.EmployeeProfile, CentralServer.ResourceType.EmployeeProfile, Resources.MapLinkEditor_DefaultTitle)))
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
			MinimumSize = new System.Drawing.Size(0, 30);
			Name = "MapLinkEditor";
			Size = new System.Drawing.Size(0, 30);

			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
