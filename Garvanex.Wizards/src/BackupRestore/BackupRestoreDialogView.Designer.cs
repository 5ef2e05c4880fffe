namespace Garvanex.Wizards.BackupRestore
{
    partial class BackupRestoreDialogView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackupRestoreDialogView
            // 
            this.Name = "SetupWizardDialogView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
