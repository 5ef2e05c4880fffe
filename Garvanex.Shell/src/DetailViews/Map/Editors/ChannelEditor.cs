/*
 * Lets the user pick a channel resource through a button and shows the chosen resource's icon and
 * title in a text field. Its edit value is the chosen resource's Id, and EditValueChanged fires
 * after each successful selection.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
	public class ChannelEditor : GarvanexIconTextEditButton, IEditValue
	{
		#region Fields

		/// <summary>
		/// Null until a selection succeeds.
		/// </summary>
		private IResource _resource;

		#endregion

		public ChannelEditor()
		{
			InitializeComponent();
			SimpleButton.Click += SimpleButton_Click;
		}

        public object EditValue
        {
            // 0 stands for no channel selected yet.
            get { return _resource != null ? _resource.Id : 0; }
        }

        #region Events

        public event EventHandler EditValueChanged;

        #endregion

        #region Private Methods

		private void UpdateControl()
		{
			IconTextEdit.Properties.Image = ImageHelper.GetImage16(_resource);
			IconTextEdit.Text = CsObjectHelpers.GetDisplayTitle(_resource);
		}

		protected virtual void OnEditValueChanged()
		{
			EventHandler handler = EditValueChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		#endregion

		#region Handlers

		private void SimpleButton_Click(object sender, EventArgs e)
		{
			// The dialog is filtered to channel resources and offers a default channel entry; it
			// writes the choice into _resource by ref. On success the display is refreshed before
			// listeners are notified, so handlers see the new icon and title.
			if (Shell.Views.Common.Utils.SelectAddableResource(
				ref _resource,
				Properties.Resources.ChannelEditor_SelectAddableResource_Caption,
				Properties.Resources.ChannelEditor_SelectAddableResource_TableCaption,
				x=>x.Type == ResourceType.Channel,
				new DefaultResource(CSObjectTypes.Channel, ResourceType.Channel, Properties.Resources.ChannelEditor_DefaultTitle)))
			{
				UpdateControl();
				OnEditValueChanged();
			}
		}

		#endregion

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ChannelEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Auto;
            this.MinimumSize = new System.Drawing.Size(0, 30);
            this.Name = "ChannelEditor";
            this.Size = new System.Drawing.Size(0, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
