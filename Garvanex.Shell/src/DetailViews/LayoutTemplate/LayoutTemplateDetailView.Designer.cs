namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    partial class LayoutTemplateDetailView
    {
        #region Child Controls

        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _flowLayout;

        private Garvanex.Controls.UserControls.GarvanexTextBox _title;

        private Garvanex.Controls.UserControls.GarvanexWrapper _size;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _gridSizeTable;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _columnsLookupEdit;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _rowsLookupEdit;
        private Garvanex.Controls.Controls.GarvanexLabel _xLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _equals;
        private Garvanex.Controls.Controls.GarvanexLabel _maxViewPorts;

        private System.Windows.Forms.Panel _layoutTemplatePanel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _layoutTemplateLayout;
        private Garvanex.Controls.LayoutTemplate.GarvanexLayoutTemplate _layoutTemplate;

        private Garvanex.Controls.Controls.GarvanexSimpleButton _unmergeButton;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _mergeButton;
        private Garvanex.Controls.Controls.GarvanexLabel _infoLabel;

        #endregion


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutTemplateDetailView));
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._flowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._size = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._gridSizeTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._columnsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._rowsLookupEdit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._xLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._equals = new Garvanex.Controls.Controls.GarvanexLabel();
            this._maxViewPorts = new Garvanex.Controls.Controls.GarvanexLabel();
            this._layoutTemplate = new Garvanex.Controls.LayoutTemplate.GarvanexLayoutTemplate();
            this._layoutTemplatePanel = new System.Windows.Forms.Panel();
            this._layoutTemplateLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._infoLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._unmergeButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._mergeButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._flowLayout.SuspendLayout();
            this._size.Panel.SuspendLayout();
            this._size.SuspendLayout();
            this._gridSizeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).BeginInit();
            this._layoutTemplatePanel.SuspendLayout();
            this._layoutTemplateLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._flowLayout);
            // 
            // ScrollableControl
            // 
            this.ScrollableControl.Controls.Add(this._layoutTemplatePanel);
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            this.ScrollableControl.Controls.SetChildIndex(this.Panel, 0);
            this.ScrollableControl.Controls.SetChildIndex(this._layoutTemplatePanel, 0);
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _flowLayout
            // 
            resources.ApplyResources(this._flowLayout, "_flowLayout");
            this._flowLayout.Controls.Add(this._title);
            this._flowLayout.Controls.Add(this._size);
            this._flowLayout.Name = "_flowLayout";
            // 
            // _size
            // 
            resources.ApplyResources(this._size, "_size");
            this._size.Name = "_size";
            // 
            // _size.Panel
            // 
            resources.ApplyResources(this._size.Panel, "_size.Panel");
            this._size.Panel.Controls.Add(this._gridSizeTable);
            this._size.Panel.Name = "Panel";
            // 
            // _gridSizeTable
            // 
            resources.ApplyResources(this._gridSizeTable, "_gridSizeTable");
            this._gridSizeTable.Controls.Add(this._columnsLookupEdit, 2, 0);
            this._gridSizeTable.Controls.Add(this._rowsLookupEdit, 0, 0);
            this._gridSizeTable.Controls.Add(this._xLabel, 1, 0);
            this._gridSizeTable.Controls.Add(this._equals, 3, 0);
            this._gridSizeTable.Controls.Add(this._maxViewPorts, 4, 0);
            this._gridSizeTable.Name = "_gridSizeTable";
            // 
            // _columnsLookupEdit
            // 
            this._columnsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._columnsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextBox;
            resources.ApplyResources(this._columnsLookupEdit, "_columnsLookupEdit");
            this._columnsLookupEdit.Name = "_columnsLookupEdit";
            this._columnsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_columnsLookupEdit.Properties.AutoHeight")));
            this._columnsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_columnsLookupEdit.Properties.Buttons"))))});
            // 
            // _rowsLookupEdit
            // 
            this._rowsLookupEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._rowsLookupEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextBox;
            resources.ApplyResources(this._rowsLookupEdit, "_rowsLookupEdit");
            this._rowsLookupEdit.Name = "_rowsLookupEdit";
            this._rowsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_rowsLookupEdit.Properties.AutoHeight")));
            this._rowsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_rowsLookupEdit.Properties.Buttons"))))});
            // 
            // _xLabel
            // 
            this._xLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._xLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            resources.ApplyResources(this._xLabel, "_xLabel");
            this._xLabel.Name = "_xLabel";
            // 
            // _equals
            // 
            resources.ApplyResources(this._equals, "_equals");
            this._equals.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._equals.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            this._equals.Name = "_equals";
            // 
            // _maxViewPorts
            // 
            this._maxViewPorts.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._maxViewPorts.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            resources.ApplyResources(this._maxViewPorts, "_maxViewPorts");
            this._maxViewPorts.Name = "_maxViewPorts";
            // 
            // _layoutTemplate
            // 
            this._layoutTemplate.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_layoutTemplate.Appearance.BackColor")));
            this._layoutTemplate.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._layoutTemplate, "_layoutTemplate");
            this._layoutTemplateLayout.SetColumnSpan(this._layoutTemplate, 3);
            this._layoutTemplate.Name = "_layoutTemplate";
            // 
            // _layoutTemplatePanel
            // 
            resources.ApplyResources(this._layoutTemplatePanel, "_layoutTemplatePanel");
            this._layoutTemplatePanel.Controls.Add(this._layoutTemplateLayout);
            this._layoutTemplatePanel.Name = "_layoutTemplatePanel";
            // 
            // _layoutTemplateLayout
            // 
            resources.ApplyResources(this._layoutTemplateLayout, "_layoutTemplateLayout");
            this._layoutTemplateLayout.Controls.Add(this._infoLabel, 2, 1);
            this._layoutTemplateLayout.Controls.Add(this._unmergeButton, 0, 1);
            this._layoutTemplateLayout.Controls.Add(this._layoutTemplate, 0, 0);
            this._layoutTemplateLayout.Controls.Add(this._mergeButton, 0, 1);
            this._layoutTemplateLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelContainerWithBackground;
            this._layoutTemplateLayout.Name = "_layoutTemplateLayout";
            // 
            // _infoLabel
            // 
            this._infoLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlContainerWithBackground;
            this._infoLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlContainer;
            resources.ApplyResources(this._infoLabel, "_infoLabel");
            this._infoLabel.Name = "_infoLabel";
            // 
            // _unmergeButton
            // 
            resources.ApplyResources(this._unmergeButton, "_unmergeButton");
            this._unmergeButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
            this._unmergeButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._unmergeButton.Name = "_unmergeButton";
            this._unmergeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _mergeButton
            // 
            resources.ApplyResources(this._mergeButton, "_mergeButton");
            this._mergeButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
            this._mergeButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._mergeButton.Name = "_mergeButton";
            this._mergeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // LayoutTemplateDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LayoutTemplateDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._flowLayout.ResumeLayout(false);
            this._flowLayout.PerformLayout();
            this._size.Panel.ResumeLayout(false);
            this._size.Panel.PerformLayout();
            this._size.ResumeLayout(false);
            this._size.PerformLayout();
            this._gridSizeTable.ResumeLayout(false);
            this._gridSizeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).EndInit();
            this._layoutTemplatePanel.ResumeLayout(false);
            this._layoutTemplatePanel.PerformLayout();
            this._layoutTemplateLayout.ResumeLayout(false);
            this._layoutTemplateLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
