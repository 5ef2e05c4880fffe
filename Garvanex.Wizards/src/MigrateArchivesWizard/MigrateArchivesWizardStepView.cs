/*
 * Base for the migrate-archives wizard step views: it sets MigrateArchivesViewModel as the view
 * model type, exposes that view model typed, and clears control bindings on unbind.
 */
namespace Garvanex.Wizards.MigrateArchivesWizard
{
	using System.ComponentModel;
	using Garvanex.Controls.Controls;

	public class MigrateArchivesWizardStepView : GarvanexXtraView
	{
		private IContainer components;

		public MigrateArchivesWizardStepView()
		{
			this.InitializeComponent();
			this.ViewModelType = typeof(MigrateArchivesViewModel);
		}

		public MigrateArchivesViewModel MigrateArchivesWizardViewModel
		{
			get { return (MigrateArchivesViewModel)this.ViewModel; }
		}

		protected override void UnbindViewModel()
		{
			this.ControlBindings.Clear();
		}

		/// <summary>
		/// Gives null unless a step overrides it.
		/// </summary>
		protected virtual string GetStepName()
		{
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ServerSetupWizardStepView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ServerSetupWizardStepView";
			this.ResumeLayout(false);

		}
	}
}
