/*
 * WinForms view for the storage dialog: the constructor lays out the inherited controls from
 * resources, names StorageDialogViewModel as its view-model type and sets the OK and Cancel
 * captions from localized resources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class StorageDialogView : MultiDetailPageView
    {
        private IContainer components;

        public StorageDialogView()
        {
            InitializeComponent();
            ViewModelType = typeof(StorageDialogViewModel);
            _okButton.Text = Properties.Resources.StorageDialogView_OkButtonText; ;
            _cancelButton.Text = Properties.Resources.StorageDialogView_CancelButtonText;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; everything else is left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageDialogView));
            Panel.SuspendLayout();
            SuspendLayout();
            // 
            // _navigatableViews
            // 
            this._navigatableViews.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_navigatableViews.Appearance.BackColor")));
            this._navigatableViews.Appearance.Options.UseBackColor = true;
            this._navigatableViews.LookAndFeel.SkinName = "GARVANEX Default";
            this._navigatableViews.LookAndFeel.UseDefaultLookAndFeel = false;
            resources.ApplyResources(this._navigatableViews, "_navigatableViews");
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // StorageDialogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StorageDialogView";
            Panel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
