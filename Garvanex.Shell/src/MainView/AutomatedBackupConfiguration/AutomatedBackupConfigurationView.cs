/*
 * Hosts the automated backup configuration pages in a view built on MultipPageView, gives it a
 * fixed layout, and labels the OK and Cancel buttons it inherits.
 */
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration {
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using Views;
    using CentralServer;

    using Garvanex.Shell.Properties;


    /// <summary>
    /// AutomatedBackupConfigurationView
    /// </summary>
    public class AutomatedBackupConfigurationView : MultipPageView {

        /// <summary>
        /// Create AutomatedBackupConfigurationView
        /// </summary>
        public AutomatedBackupConfigurationView() {

            // Layout is applied before the captions are set, and both touch only controls
            // inherited from the base view.
            InitializeComponent();

            // The OK and Cancel captions reuse the upgrade settings resource strings.
            _okButton.Text = Resources.UpgradeSettingsView_OkButtonText;
            _cancelButton.Text = Resources.UpgradeSettingsView_CancelButtonText;
        }

        /// <see cref="Control.Dispose(bool)"/>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose. The container can be
            // null.
            if (disposing && (components != null))
                components.Dispose();

            // The base dispose runs on every call, whatever the value of disposing.
            base.Dispose(disposing);
        }

        #region Initialize Components

        /// <summary>
        /// The panel and navigator take 1024 by 707 of the 1024 by 768 control, leaving 61 pixels
        /// of height, and layout stays suspended until every size is set.
        /// </summary>
        private void InitializeComponent() {
            Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigatableViews
            // 
            this._navigatableViews.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._navigatableViews.Appearance.Options.UseBackColor = true;
            this._navigatableViews.LookAndFeel.SkinName = "GARVANEX Default";
            this._navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            this._navigatableViews.Size = new System.Drawing.Size(1024, 707);
            // 
            // Panel
            //
            this.Panel.Size = new System.Drawing.Size(1024, 707);
            //
            // SpringLeftCommandPanel
            //
            this.LeftCommandPanel.Size = new System.Drawing.Size( 664, 60 );
            // 
            // AutomatedBackupConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AutomatedBackupConfigurationView";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
