namespace Garvanex.Shell.Views.MainView.Settings
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;

    partial class GeneralSettignsPageView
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
            if (disposing && (this.components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettignsPageView));
            this._header = new GarvanexViewHeaderControl();
            this._table = new GarvanexTableLayoutPanel();
            this._advertizeFeatures = new GarvanexCheckEdit();
            this._advertizeFeaturesLabel = new GarvanexLabel();
            this._showIds = new GarvanexCheckEdit();
            this._showIdsLabel = new GarvanexLabel();
            this._language = new GarvanexLookupEditBox();
            this._scrollable = new GarvanexScrollableControl();
            this._resetNeverShowAgain = new GarvanexSimpleButton();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._advertizeFeatures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showIds.Properties)).BeginInit();
            this._scrollable.SuspendLayout();
            this.SuspendLayout();
            //
            // _header
            //
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Form;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._advertizeFeatures, 0, 1);
            this._table.Controls.Add(this._advertizeFeaturesLabel, 0, 2);
            this._table.Controls.Add(this._showIds, 0, 3);
            this._table.Controls.Add(this._showIdsLabel, 0, 4);
            this._table.Controls.Add(this._language, 0, 0);
            this._table.Controls.Add(this._resetNeverShowAgain, 0, 5);
            this._table.Name = "_table";
            //
            // _advertizeFeatures
            //
            this._advertizeFeatures.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GroupBoxOrPanelExtra;
            this._advertizeFeatures.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Blue;
            resources.ApplyResources(this._advertizeFeatures, "_advertizeFeatures");
            this._advertizeFeatures.Name = "_advertizeFeatures";
            this._advertizeFeatures.Properties.AutoWidth = true;
            this._advertizeFeatures.Properties.Caption = resources.GetString("_advertizeFeatures.Properties.Caption");
            //
            // _advertizeFeaturesLabel
            //
            resources.ApplyResources(this._advertizeFeaturesLabel, "_advertizeFeaturesLabel");
            this._advertizeFeaturesLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GroupBoxOrPanelExtraHeader;
            this._advertizeFeaturesLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActivePanelHeader;
            this._advertizeFeaturesLabel.Name = "_advertizeFeaturesLabel";
            //
            // _showIds
            //
            this._showIds.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GroupBoxOrPanelExtra;
            this._showIds.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Blue;
            resources.ApplyResources(this._showIds, "_showIds");
            this._showIds.Name = "_showIds";
            this._showIds.Properties.AutoWidth = true;
            this._showIds.Properties.Caption = resources.GetString("_showIds.Properties.Caption");
            //
            // _showIdsLabel
            //
            resources.ApplyResources(this._showIdsLabel, "_showIdsLabel");
            this._showIdsLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GroupBoxOrPanelExtraHeader;
            this._showIdsLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActivePanelHeader;
            this._showIdsLabel.Name = "_showIdsLabel";
            //
            // _language
            //
            resources.ApplyResources(this._language, "_language");
            this._language.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._language.Name = "_language";
            //
            // _scrollable
            //
            this._scrollable.Control = this._table;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._scrollable.Controls.Add(this._table);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            //
            // _resetNeverShowAgain
            //
            resources.ApplyResources(this._resetNeverShowAgain, "_resetNeverShowAgain");
            this._resetNeverShowAgain.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._resetNeverShowAgain.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GreenAllStates;
            this._resetNeverShowAgain.Name = "_resetNeverShowAgain";
            //
            // GeneralSettignsPageView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "GeneralSettignsPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._advertizeFeatures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showIds.Properties)).EndInit();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private GarvanexViewHeaderControl _header;
        private GarvanexTableLayoutPanel _table;
        private GarvanexCheckEdit _advertizeFeatures;
        private GarvanexLabel _advertizeFeaturesLabel;
#pragma warning disable 169
        private GarvanexScrollableControl _scrollable;
#pragma warning restore 169
        private GarvanexCheckEdit _showIds;
        private GarvanexLabel _showIdsLabel;
#pragma warning disable 169
        private GarvanexLookupEditBox _language;
        private GarvanexSimpleButton _resetNeverShowAgain;
    }
}
