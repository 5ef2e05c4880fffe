/*
 * Hosts the settings pages in a view built on MultipPageView, giving it a fixed 1080 by 600 layout
 * and OK and Cancel captions.
 */
namespace Garvanex.Shell.Views.MainView.Settings
{
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using Views;
    using CentralServer;

    using Garvanex.Shell.Properties;


    /// <summary>
    /// SettingsView
    /// </summary>
    public class SettingsView : MultipPageView {

        /// <summary>
        /// Create SettingsView
        /// </summary>
        public SettingsView() {

            InitializeComponent();

            // The button captions come from the settings resource strings.
            _okButton.Text = Resources.SettingsView_OkButtonText;
            _cancelButton.Text = Resources.SettingsView_CancelButtonText;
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
        /// The panel and navigator take 1080 by 539 of the 1080 by 600 control, leaving 61 pixels
        /// of height, and the left command panel is 830 by 60.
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
            this._navigatableViews.Size = new System.Drawing.Size(1080, 539);
            // 
            // Panel
            //
            this.Panel.Size = new System.Drawing.Size( 1080, 539);
            //
            // SpringLeftCommandPanel
            //
            this.LeftCommandPanel.Size = new System.Drawing.Size( 830, 60 );
            // 
            // SettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SettingsView";
            this.Size = new System.Drawing.Size(1080, 600);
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
