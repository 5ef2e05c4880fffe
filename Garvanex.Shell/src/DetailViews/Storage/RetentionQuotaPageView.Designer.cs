namespace Garvanex.Shell.Views.DetailViews.Storage
{
    partial class RetentionQuotaPageView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetentionQuotaPageView));
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._enableCleanup = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._fromLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._rentionNote = new Garvanex.Controls.Controls.GarvanexLabel();
            this._toLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._from = new Garvanex.Controls.Controls.GarvanexTimeEdit();
            this._to = new Garvanex.Controls.Controls.GarvanexTimeEdit();
            this.garvanexViewHeaderControl1 = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableCleanup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._from.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.Controls.Add(this._panel);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            this._panel.OverrideGetPreferredSize = true;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._enableCleanup, 0, 1);
            this._table.Controls.Add(this.garvanexLabel1, 0, 0);
            this._table.Controls.Add(this._fromLabel, 0, 2);
            this._table.Controls.Add(this._rentionNote, 0, 3);
            this._table.Controls.Add(this._toLabel, 2, 2);
            this._table.Controls.Add(this._from, 1, 2);
            this._table.Controls.Add(this._to, 3, 2);
            this._table.Name = "_table";
            // 
            // _enableCleanup
            // 
            this._table.SetColumnSpan(this._enableCleanup, 5);
            this._enableCleanup.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryTextArea;
            this._enableCleanup.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CheckEdit;
            resources.ApplyResources(this._enableCleanup, "_enableCleanup");
            this._enableCleanup.Name = "_enableCleanup";
            this._enableCleanup.Properties.AutoHeight = ((bool)(resources.GetObject("_enableCleanup.Properties.AutoHeight")));
            this._enableCleanup.Properties.AutoWidth = true;
            this._enableCleanup.Properties.Caption = resources.GetString("_enableCleanup.Properties.Caption");
            // 
            // garvanexLabel1
            // 
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this._table.SetColumnSpan(this.garvanexLabel1, 5);
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StatisticsLabel;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _fromLabel
            // 
            resources.ApplyResources(this._fromLabel, "_fromLabel");
            this._fromLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StatisticsLabel;
            this._fromLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._fromLabel.Name = "_fromLabel";
            // 
            // _rentionNote
            // 
            this._rentionNote.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._rentionNote.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this._rentionNote, "_rentionNote");
            this._table.SetColumnSpan(this._rentionNote, 5);
            this._rentionNote.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SelectableLabel;
            this._rentionNote.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NormalTextLabel;
            this._rentionNote.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._rentionNote.Name = "_rentionNote";
            // 
            // _toLabel
            // 
            resources.ApplyResources(this._toLabel, "_toLabel");
            this._toLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StatisticsLabel;
            this._toLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._toLabel.Name = "_toLabel";
            // 
            // _from
            // 
            this._from.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryTextArea;
            this._from.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Date;
            resources.ApplyResources(this._from, "_from");
            this._from.Name = "_from";
            this._from.Properties.AutoHeight = ((bool)(resources.GetObject("_from.Properties.AutoHeight")));
            this._from.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_from.Properties.Buttons"))))});
            this._from.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._from.Properties.Mask.EditMask = resources.GetString("_from.Properties.Mask.EditMask");
            // 
            // _to
            // 
            this._to.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryTextArea;
            this._to.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Date;
            resources.ApplyResources(this._to, "_to");
            this._to.Name = "_to";
            this._to.Properties.AutoHeight = ((bool)(resources.GetObject("_to.Properties.AutoHeight")));
            this._to.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_to.Properties.Buttons"))))});
            this._to.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._to.Properties.Mask.EditMask = resources.GetString("_to.Properties.Mask.EditMask");
            // 
            // garvanexViewHeaderControl1
            // 
            resources.ApplyResources(this.garvanexViewHeaderControl1, "garvanexViewHeaderControl1");
            resources.ApplyResources(this.garvanexViewHeaderControl1.ControlPanel, "garvanexViewHeaderControl1.Panel");
            this.garvanexViewHeaderControl1.ControlPanel.Name = "Panel";
            this.garvanexViewHeaderControl1.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ActionsAndBreadKrambs;
            this.garvanexViewHeaderControl1.IsFormHeader = true;
            this.garvanexViewHeaderControl1.Name = "garvanexViewHeaderControl1";
            // 
            // RetentionQuotaPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.garvanexViewHeaderControl1);
            this.Name = "RetentionQuotaPageView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableCleanup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._from.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Controls.UserControls.GarvanexViewHeaderControl garvanexViewHeaderControl1;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.Controls.GarvanexLabel garvanexLabel1;
        private Controls.Controls.GarvanexScrollableControl _scrollable;
        private Controls.Controls.GarvanexCheckEdit _enableCleanup;
        private Controls.Controls.GarvanexLabel _fromLabel;
        private Controls.Controls.GarvanexLabel _rentionNote;
        private Controls.Controls.GarvanexPanel _panel;
        private Controls.Controls.GarvanexLabel _toLabel;
        private Controls.Controls.GarvanexTimeEdit _from;
        private Controls.Controls.GarvanexTimeEdit _to;
    }
}
