using Garvanex.Controls;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class FileLocationsView : MultipPageView
    {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FileLocationsView()
        {
            InitializeComponent();

            _okButton.Text = Properties.Resources.UpgradeSettingsView_OkButtonText;
            _cancelButton.Text = Properties.Resources.UpgradeSettingsView_CancelButtonText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Panel.SuspendLayout();
            SuspendLayout();
            // 
            // _navigatableViews
            // 
            _navigatableViews.Appearance.BackColor = System.Drawing.Color.Transparent;
            _navigatableViews.Appearance.Options.UseBackColor = true;
            _navigatableViews.IsNavBarVisible = false;
            _navigatableViews.IsNavigatorTopBorderVisible = false;
            _navigatableViews.LookAndFeel.SkinName = "GARVANEX Default";
            _navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            _navigatableViews.Size = new System.Drawing.Size(1080, 539);
            // 
            // Panel
            // 
            Panel.Size = new System.Drawing.Size(1080, 539);
            // 
            // LeftCommandPanel
            // 
            LeftCommandPanel.Size = new System.Drawing.Size(720, 60);
            // 
            // FileLocationsView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "FileLocationsView";
            Size = new System.Drawing.Size(1080, 600);
            Panel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

    }

}
