using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	partial class ViewBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBase));
			this.Header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this.SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			this.Header.IsFormHeader = true;
			this.Header.Name = "Header";
			// 
			// ViewBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.Header);
			resources.ApplyResources(this, "$this");
			this.Name = "ViewBase";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public GarvanexViewHeaderControl Header;
	}
}
