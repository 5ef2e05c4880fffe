namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class StorageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageView));
            this._innerTableLayout1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._openStorageProperties = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexHeading21 = new Garvanex.Controls.UserControls.GarvanexHeading2();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayout1.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayout1
            // 
            resources.ApplyResources(this._innerTableLayout1, "_innerTableLayout1");
            this._innerTableLayout1.Controls.Add(this.garvanexLabel1, 0, 0);
            this._innerTableLayout1.Controls.Add(this._openStorageProperties, 0, 1);
            this._innerTableLayout1.Name = "_innerTableLayout1";
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel1.Appearance.Font")));
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SelectableLabel;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _openStorageProperties
            // 
            resources.ApplyResources(this._openStorageProperties, "_openStorageProperties");
            this._openStorageProperties.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
            this._openStorageProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._openStorageProperties.Name = "_openStorageProperties";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this.garvanexHeading21, 0, 0);
            this._tableLayout.Controls.Add(this._innerTableLayout1, 0, 1);
            this._tableLayout.Name = "_tableLayout";
            // 
            // garvanexHeading21
            // 
            resources.ApplyResources(this.garvanexHeading21, "garvanexHeading21");
            this.garvanexHeading21.Name = "garvanexHeading21";
            // 
            // StorageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StorageView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayout1.ResumeLayout(false);
            this._innerTableLayout1.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout1;
        private Controls.Controls.GarvanexLabel garvanexLabel1;
        private Controls.Controls.GarvanexSimpleButton _openStorageProperties;
        private Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private Controls.UserControls.GarvanexHeading2 garvanexHeading21;
    }
}
