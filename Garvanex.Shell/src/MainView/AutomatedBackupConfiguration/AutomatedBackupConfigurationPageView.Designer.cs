#pragma warning disable 108
namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    partial class AutomatedBackupConfigurationPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedBackupConfigurationPageView));
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._wrapperDateTime = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._dateTime = new Garvanex.Controls.Controls.GarvanexTimeEdit();
            this._intervalWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._intervalUnit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._intervalDuration = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._configTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._historyDepth = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._directory = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.Panel = new System.Windows.Forms.Panel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._backupState = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._wrapperDateTime.Panel.SuspendLayout();
            this._wrapperDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dateTime.Properties)).BeginInit();
            this._intervalWrapper.Panel.SuspendLayout();
            this._intervalWrapper.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._intervalUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._intervalDuration.Properties)).BeginInit();
            this._scrollable.SuspendLayout();
            this._configTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._historyDepth.TextEditProperties)).BeginInit();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ViewCaption;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _wrapperDateTime
            // 
            resources.ApplyResources(this._wrapperDateTime, "_wrapperDateTime");
            this._wrapperDateTime.Name = "_wrapperDateTime";
            resources.ApplyResources(this._wrapperDateTime.Panel, "_wrapperDateTime.Panel");
            this._wrapperDateTime.Panel.Controls.Add(this._dateTime);
            this._wrapperDateTime.Panel.Name = "Panel";
            // 
            // _dateTime
            // 
            this._dateTime.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InputControl;
            this._dateTime.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StateDependent;
            resources.ApplyResources(this._dateTime, "_dateTime");
            this._dateTime.Name = "_dateTime";
            this._dateTime.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_dateTime.Properties.Appearance.Font")));
            this._dateTime.Properties.Appearance.Options.UseFont = true;
            this._dateTime.Properties.AutoHeight = ((bool)(resources.GetObject("_dateTime.Properties.AutoHeight")));
            this._dateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_dateTime.Properties.Buttons"))))});
            // 
            // _intervalWrapper
            // 
            resources.ApplyResources(this._intervalWrapper, "_intervalWrapper");
            this._intervalWrapper.Name = "_intervalWrapper";
            resources.ApplyResources(this._intervalWrapper.Panel, "_intervalWrapper.Panel");
            this._intervalWrapper.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            this._intervalWrapper.Panel.Name = "Panel";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._intervalUnit, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._intervalDuration, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _intervalUnit
            // 
            this._intervalUnit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InputControl;
            this._intervalUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StateDependent;
            resources.ApplyResources(this._intervalUnit, "_intervalUnit");
            this._intervalUnit.Name = "_intervalUnit";
            this._intervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_intervalUnit.Properties.Buttons"))))});
            // 
            // _intervalDuration
            // 
            this._intervalDuration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InputControl;
            this._intervalDuration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StateDependent;
            resources.ApplyResources(this._intervalDuration, "_intervalDuration");
            this._intervalDuration.Name = "_intervalDuration";
            this._intervalDuration.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_intervalDuration.Properties.Mask.AutoComplete")));
            this._intervalDuration.Properties.Mask.EditMask = resources.GetString("_intervalDuration.Properties.Mask.EditMask");
            this._intervalDuration.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_intervalDuration.Properties.Mask.MaskType")));
            this._intervalDuration.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_intervalDuration.Properties.Mask.ShowPlaceHolders")));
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
            // _configTable
            // 
            resources.ApplyResources(this._configTable, "_configTable");
            this._configTable.Controls.Add(this._historyDepth, 0, 2);
            this._configTable.Controls.Add(this._wrapperDateTime, 0, 0);
            this._configTable.Controls.Add(this._directory, 0, 3);
            this._configTable.Controls.Add(this._intervalWrapper, 0, 1);
            this._configTable.Name = "_configTable";
            // 
            // _historyDepth
            // 
            resources.ApplyResources(this._historyDepth, "_historyDepth");
            this._historyDepth.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._historyDepth.Name = "_historyDepth";
            this._historyDepth.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_historyDepth.TextEditProperties.AutoHeight")));
            // 
            // _directory
            // 
            resources.ApplyResources(this._directory, "_directory");
            this._directory.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._directory.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._directory.IsButtonVisible = true;
            this._directory.Name = "_directory";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._backupState, 0, 0);
            this._table.Controls.Add(this._configTable, 0, 1);
            this._table.Name = "_table";
            // 
            // _backupState
            // 
            resources.ApplyResources(this._backupState, "_backupState");
            this._backupState.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._backupState.Name = "_backupState";
            // 
            // AutomatedBackupConfigurationPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "AutomatedBackupConfigurationPageView";
            this._wrapperDateTime.Panel.ResumeLayout(false);
            this._wrapperDateTime.ResumeLayout(false);
            this._wrapperDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dateTime.Properties)).EndInit();
            this._intervalWrapper.Panel.ResumeLayout(false);
            this._intervalWrapper.Panel.PerformLayout();
            this._intervalWrapper.ResumeLayout(false);
            this._intervalWrapper.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._intervalUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._intervalDuration.Properties)).EndInit();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._configTable.ResumeLayout(false);
            this._configTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._historyDepth.TextEditProperties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _configTable;
        private Garvanex.Controls.UserControls.GarvanexWrapper _wrapperDateTime;
        private Garvanex.Controls.Controls.GarvanexTimeEdit _dateTime;
        private Garvanex.Controls.UserControls.GarvanexTextBox _historyDepth;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _directory;
        private Garvanex.Controls.UserControls.GarvanexWrapper _intervalWrapper;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _intervalUnit;
        private Garvanex.Controls.Controls.GarvanexTextEdit _intervalDuration;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _backupState;

    }
}
