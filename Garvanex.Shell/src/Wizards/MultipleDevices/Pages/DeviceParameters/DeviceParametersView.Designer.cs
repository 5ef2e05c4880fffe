namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors;
    using Garvanex.Controls.Layouts;
    using Garvanex.Infrastructure.Bindings.Commands;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using Garvanex.Controls;

    public partial class DeviceParametersView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceParametersView));
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._deviceName = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._password = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._model = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._incrementTable = new System.Windows.Forms.TableLayoutPanel();
            this._isIncrement = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._increment = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._IncrementDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._applyButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._innerTableLayout.SuspendLayout();
            this._incrementTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._increment.Properties)).BeginInit();
            this._scrollable.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._server, 0, 7);
            this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
            this._innerTableLayout.Controls.Add(this._host, 0, 2);
            this._innerTableLayout.Controls.Add(this._port, 0, 4);
            this._innerTableLayout.Controls.Add(this._username, 0, 5);
            this._innerTableLayout.Controls.Add(this._password, 0, 6);
            this._innerTableLayout.Controls.Add(this._model, 0, 1);
            this._innerTableLayout.Controls.Add(this._incrementTable, 0, 3);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            // 
            // _deviceName
            // 
            resources.ApplyResources(this._deviceName, "_deviceName");
            this._deviceName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceName.Name = "_deviceName";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._port.Name = "_port";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._username.Name = "_username";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._password.Name = "_password";
            // 
            // _model
            // 
            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IsButtonVisible = true;
            this._model.Name = "_model";
            // 
            // _incrementTable
            // 
            resources.ApplyResources(this._incrementTable, "_incrementTable");
            this._incrementTable.Controls.Add(this._isIncrement, 0, 0);
            this._incrementTable.Controls.Add(this._increment, 0, 1);
            this._incrementTable.Controls.Add(this._IncrementDescription, 0, 2);
            this._incrementTable.Name = "_incrementTable";
            // 
            // _isIncrement
            // 
            this._isIncrement.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._isIncrement.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ApplicationWindow;
            resources.ApplyResources(this._isIncrement, "_isIncrement");
            this._isIncrement.Name = "_isIncrement";
            this._isIncrement.Properties.AutoHeight = ((bool)(resources.GetObject("_isIncrement.Properties.AutoHeight")));
            this._isIncrement.Properties.AutoWidth = true;
            this._isIncrement.Properties.Caption = resources.GetString("_isIncrement.Properties.Caption");
            // 
            // _increment
            // 
            this._increment.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._increment.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            resources.ApplyResources(this._increment, "_increment");
            this._increment.Name = "_increment";
            // 
            // _IncrementDescription
            // 
            this._IncrementDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._IncrementDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Hint;
            resources.ApplyResources(this._IncrementDescription, "_IncrementDescription");
            this._IncrementDescription.Name = "_IncrementDescription";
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
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ApplyButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ApplyButton;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayout);
            this.Name = "DeviceParametersView";
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._incrementTable.ResumeLayout(false);
            this._incrementTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._increment.Properties)).EndInit();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GarvanexTableLayoutPanel _innerTableLayout;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _tableLayout;
        private GarvanexFlowLayoutPanel _commandFlowLayout;
        private GarvanexSimpleButton _cancelButton;
        private GarvanexSimpleButton _applyButton;
        private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
        private Garvanex.Controls.UserControls.GarvanexTextBox _deviceName;
        private Garvanex.Controls.UserControls.GarvanexTextBox _host;
        private Garvanex.Controls.UserControls.GarvanexTextBox _port;
        private Garvanex.Controls.UserControls.GarvanexTextBox _username;
        private Garvanex.Controls.UserControls.GarvanexTextBox _password;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _model;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
        private TableLayoutPanel _incrementTable;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _isIncrement;
        private Garvanex.Controls.Controls.GarvanexTextEdit _increment;
        private Garvanex.Controls.Controls.GarvanexLabel _IncrementDescription;
    }
}
