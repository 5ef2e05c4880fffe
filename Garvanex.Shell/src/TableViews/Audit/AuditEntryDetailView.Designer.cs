using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomMemoEdit;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    partial class AuditEntryDetailView
    {

    

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GarvanexViewHeaderControl _header;
        private GarvanexViewFooterControl _footer;
        private GarvanexFlowLayoutPanel _buttons;
        private GarvanexSimpleButton _ok;
        private readonly GridViewBinder _gridViewBinder;
        private GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private GarvanexAutoFillGridColumn _fieldCaption;
        private GarvanexAutoFillGridColumn _fieldText;

        private RepositoryItemCustomMemoEdit repositoryItemCustomMemoEdit1;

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
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditEntryDetailView));
            this._footer = new GarvanexViewFooterControl();
            this._buttons = new GarvanexFlowLayoutPanel();
            this._ok = new GarvanexSimpleButton();
            this._header = new GarvanexViewHeaderControl();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._fieldCaption = new Garvanex.Controls.Grids.CustomGrid.GarvanexAutoFillGridColumn();
            this._fieldText = new Garvanex.Controls.Grids.CustomGrid.GarvanexAutoFillGridColumn();
            this.repositoryItemCustomMemoEdit1 = new Garvanex.Controls.Editors.CustomMemoEdit.RepositoryItemCustomMemoEdit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCustomMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttons);
            this._footer.Panel.Name = "Panel";
            // 
            // _buttons
            // 
            resources.ApplyResources(this._buttons, "_buttons");
            this._buttons.Controls.Add(this._ok);
            this._buttons.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this._buttons.Name = "_buttons";
            // 
            // _ok
            // 
            this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HighlightFooterControls;
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OnlyHeaderText;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _grid
            // 
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCustomMemoEdit1});
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._fieldCaption,
            this._fieldText});
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsCustomization.AllowSort = false;
            this._gridView.OptionsView.AutoCalcPreviewLineCount = true;
            this._gridView.OptionsView.RowAutoHeight = true;
            this._gridView.OptionsView.ShowColumnHeaders = false;
            this._gridView.OptionsView.ShowDetailButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowIndicator = false;
            // 
            // _fieldCaption
            // 
            this._fieldCaption.CustomComparer = null;
            this._fieldCaption.FieldName = "Caption";
            this._fieldCaption.IsAutoFill = false;
            this._fieldCaption.Name = "_fieldCaption";
            resources.ApplyResources(this._fieldCaption, "_fieldCaption");
            // 
            // _fieldText
            // 
            this._fieldText.ColumnEdit = this.repositoryItemCustomMemoEdit1;
            this._fieldText.CustomComparer = null;
            this._fieldText.FieldName = "Text";
            this._fieldText.IsAutoFill = false;
            this._fieldText.Name = "_fieldText";
            resources.ApplyResources(this._fieldText, "_fieldText");
            // 
            // repositoryItemCustomMemoEdit1
            // 
            this.repositoryItemCustomMemoEdit1.Name = "repositoryItemCustomMemoEdit1";
            // 
            // AuditEntryDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "AuditEntryDetailView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCustomMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
