namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
    partial class FoundServerParametersView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _applyButton;
        private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexWrapper _connectionListWrapper;
        private Garvanex.Controls.Controls.GarvanexListBox _connectionsList;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancelButton;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _failoverNode;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _failoverCluster;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoundServerParametersView));
            this._connectionListWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._connectionsList = new Garvanex.Controls.Controls.GarvanexListBox();
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._failoverCluster = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._failoverNode = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._applyButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._connectionListWrapper.Panel.SuspendLayout();
            this._connectionListWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionsList)).BeginInit();
            this._innerTableLayout.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _connectionListWrapper
            // 
            resources.ApplyResources(this._connectionListWrapper, "_connectionListWrapper");
            this._connectionListWrapper.Name = "_connectionListWrapper";
            // 
            // _connectionListWrapper.Panel
            // 
            resources.ApplyResources(this._connectionListWrapper.Panel, "_connectionListWrapper.Panel");
            this._connectionListWrapper.Panel.Controls.Add(this._connectionsList);
            this._connectionListWrapper.Panel.Name = "Panel";
            // 
            // _connectionsList
            // 
            this._connectionsList.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlStyle;
            resources.ApplyResources(this._connectionsList, "_connectionsList");
            this._connectionsList.Name = "_connectionsList";
            this._connectionsList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._failoverCluster, 0, 3);
            this._innerTableLayout.Controls.Add(this._connectionListWrapper, 0, 1);
            this._innerTableLayout.Controls.Add(this._title, 0, 0);
            this._innerTableLayout.Controls.Add(this._failoverNode, 0, 2);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _failoverCluster
            // 
            resources.ApplyResources(this._failoverCluster, "_failoverCluster");
            this._failoverCluster.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._failoverCluster.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._failoverCluster.IsButtonVisible = true;
            this._failoverCluster.Name = "_failoverCluster";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.Name = "_title";
            // 
            // _failoverNode
            // 
            this._failoverNode.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_failoverNode.Appearance.BackColor")));
            this._failoverNode.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._failoverNode, "_failoverNode");
            this._failoverNode.Checked = false;
            this._failoverNode.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._failoverNode.IsDescriptionVisible = true;
            this._failoverNode.Name = "_failoverNode";
            // 
            // _scrollable
            // 
            this._scrollable.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
            this._tableLayout.Controls.Add(this._botomLine, 0, 1);
            this._tableLayout.Controls.Add(this._scrollable, 0, 0);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentBackgroundControl;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlDialogButtonStyle;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlDialogButtonStyle;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // FoundServerParametersView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayout);
            this.Name = "FoundServerParametersView";
            this._connectionListWrapper.Panel.ResumeLayout(false);
            this._connectionListWrapper.ResumeLayout(false);
            this._connectionListWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionsList)).EndInit();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
