using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Organizations
{
	partial class OrganizationDetailPageView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizationDetailPageView));
			this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._tableView = new Garvanex.Shell.Views.Wizards.InitialSetup.Organizations.OrganizationTableView();
			this._editorView = new Garvanex.Shell.Views.Wizards.InitialSetup.Organizations.OrganizationEditorView();
			this.SuspendLayout();
			// 
			// _splitter
			// 
			resources.ApplyResources(this._splitter, "_splitter");
			this._splitter.Name = "_splitter";
			this._splitter.TabStop = false;
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _tableView
			// 
			resources.ApplyResources(this._tableView, "_tableView");
			this._tableView.Name = "_tableView";
			// 
			// _editorView
			// 
			resources.ApplyResources(this._editorView, "_editorView");
			this._editorView.Name = "_editorView";
			// 
			// OrganizationDetailPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tableView);
			this.Controls.Add(this._splitter);
			this.Controls.Add(this._editorView);
			this.Controls.Add(this._header);
			this.Name = "OrganizationDetailPageView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		private OrganizationTableView _tableView;
		private OrganizationEditorView _editorView;
	}
}
