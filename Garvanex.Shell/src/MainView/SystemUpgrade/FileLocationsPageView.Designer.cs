using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public sealed partial class FileLocationsPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GarvanexViewHeaderControl _header;
        private GarvanexTableLayoutPanel _table;
        private GarvanexScrollableControl _scrollable;
        private GarvanexLabel _console32label;
        private GarvanexLabel _monitor64label;
        private GarvanexLabel _console64label;
        private GarvanexLabel _monitor32label;
        private GarvanexLabel _console32description;
        private GarvanexLabel _console64description;
        private GarvanexLabel _monitor32description;
        private GarvanexLabel _monitor64description;
        private GarvanexSimpleButton _console32select;
        private GarvanexSimpleButton _console32clear;
        private GarvanexTextEdit _console32edit;
        private GarvanexSimpleButton _console64select;
        private GarvanexSimpleButton _console64clear;
        private GarvanexSimpleButton _monitor32select;
        private GarvanexSimpleButton _monitor64select;
        private GarvanexSimpleButton _monitor32clear;
        private GarvanexSimpleButton _monitor64clear;
        private GarvanexTextEdit _console64edit;
        private GarvanexTextEdit _monitor32edit;
        private GarvanexTextEdit _monitor64edit;
        private GarvanexLabel _recording64label;
        private GarvanexLabel _recording64description;
        private GarvanexTextEdit _recording64edit;
        private GarvanexLabel _recording32Label;
        private GarvanexLabel _recording32description;
        private GarvanexTextEdit _recording32edit;
        private GarvanexSimpleButton _recording64select;
        private GarvanexSimpleButton _recording64clear;
        private GarvanexSimpleButton _recording32select;
        private GarvanexSimpleButton _recording32clear;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileLocationsPageView));
            this._header = new GarvanexViewHeaderControl();
            this._table = new GarvanexTableLayoutPanel();
            this._recording64description = new GarvanexLabel();
            this._recording64edit = new GarvanexTextEdit();
            this._recording32Label = new GarvanexLabel();
            this._monitor64label = new GarvanexLabel();
            this._console32label = new GarvanexLabel();
            this._console64label = new GarvanexLabel();
            this._monitor32label = new GarvanexLabel();
            this._console32description = new GarvanexLabel();
            this._console64description = new GarvanexLabel();
            this._monitor32description = new GarvanexLabel();
            this._monitor64description = new GarvanexLabel();
            this._console32select = new GarvanexSimpleButton();
            this._console32clear = new GarvanexSimpleButton();
            this._console32edit = new GarvanexTextEdit();
            this._console64select = new GarvanexSimpleButton();
            this._console64clear = new GarvanexSimpleButton();
            this._monitor32select = new GarvanexSimpleButton();
            this._monitor64select = new GarvanexSimpleButton();
            this._monitor32clear = new GarvanexSimpleButton();
            this._monitor64clear = new GarvanexSimpleButton();
            this._console64edit = new GarvanexTextEdit();
            this._monitor32edit = new GarvanexTextEdit();
            this._monitor64edit = new GarvanexTextEdit();
            this._recording64select = new GarvanexSimpleButton();
            this._recording64clear = new GarvanexSimpleButton();
            this._recording64label = new GarvanexLabel();
            this._recording32edit = new GarvanexTextEdit();
            this._recording32description = new GarvanexLabel();
            this._recording32select = new GarvanexSimpleButton();
            this._recording32clear = new GarvanexSimpleButton();
            this._scrollable = new GarvanexScrollableControl();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._recording64edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._console32edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._console64edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitor32edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitor64edit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._recording32edit.Properties)).BeginInit();
            this._scrollable.SuspendLayout();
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
            this._header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Title;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._recording64description, 0, 5);
            this._table.Controls.Add(this._recording64edit, 0, 4);
            this._table.Controls.Add(this._recording32Label, 0, 0);
            this._table.Controls.Add(this._monitor64label, 0, 15);
            this._table.Controls.Add(this._console32label, 0, 6);
            this._table.Controls.Add(this._console64label, 0, 9);
            this._table.Controls.Add(this._monitor32label, 0, 12);
            this._table.Controls.Add(this._console32description, 0, 8);
            this._table.Controls.Add(this._console64description, 0, 11);
            this._table.Controls.Add(this._monitor32description, 0, 14);
            this._table.Controls.Add(this._monitor64description, 0, 17);
            this._table.Controls.Add(this._console32select, 1, 7);
            this._table.Controls.Add(this._console32clear, 2, 7);
            this._table.Controls.Add(this._console32edit, 0, 7);
            this._table.Controls.Add(this._console64select, 1, 10);
            this._table.Controls.Add(this._console64clear, 2, 10);
            this._table.Controls.Add(this._monitor32select, 1, 13);
            this._table.Controls.Add(this._monitor64select, 1, 16);
            this._table.Controls.Add(this._monitor32clear, 2, 13);
            this._table.Controls.Add(this._monitor64clear, 2, 16);
            this._table.Controls.Add(this._console64edit, 0, 10);
            this._table.Controls.Add(this._monitor32edit, 0, 13);
            this._table.Controls.Add(this._monitor64edit, 0, 16);
            this._table.Controls.Add(this._recording64select, 1, 4);
            this._table.Controls.Add(this._recording64clear, 2, 4);
            this._table.Controls.Add(this._recording64label, 0, 3);
            this._table.Controls.Add(this._recording32edit, 0, 1);
            this._table.Controls.Add(this._recording32description, 0, 2);
            this._table.Controls.Add(this._recording32select, 1, 1);
            this._table.Controls.Add(this._recording32clear, 2, 1);
            this._table.Name = "_table";
            // 
            // _recording64description
            // 
            this._table.SetColumnSpan(this._recording64description, 3);
            this._recording64description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording64description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._recording64description, "_recording64description");
            this._recording64description.Name = "_recording64description";
            // 
            // _recording64edit
            // 
            this._recording64edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._recording64edit, "_recording64edit");
            this._recording64edit.Name = "_recording64edit";
            this._recording64edit.Properties.ReadOnly = true;
            // 
            // _recording32Label
            // 
            this._table.SetColumnSpan(this._recording32Label, 3);
            this._recording32Label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording32Label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._recording32Label, "_recording32Label");
            this._recording32Label.Name = "_recording32Label";
            // 
            // _monitor64label
            // 
            this._table.SetColumnSpan(this._monitor64label, 3);
            this._monitor64label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor64label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._monitor64label, "_monitor64label");
            this._monitor64label.Name = "_monitor64label";
            // 
            // _console32label
            // 
            this._table.SetColumnSpan(this._console32label, 3);
            this._console32label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console32label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._console32label, "_console32label");
            this._console32label.Name = "_console32label";
            // 
            // _console64label
            // 
            this._table.SetColumnSpan(this._console64label, 3);
            this._console64label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console64label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._console64label, "_console64label");
            this._console64label.Name = "_console64label";
            // 
            // _monitor32label
            // 
            this._table.SetColumnSpan(this._monitor32label, 3);
            this._monitor32label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor32label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._monitor32label, "_monitor32label");
            this._monitor32label.Name = "_monitor32label";
            // 
            // _console32description
            // 
            this._table.SetColumnSpan(this._console32description, 3);
            this._console32description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console32description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._console32description, "_console32description");
            this._console32description.Name = "_console32description";
            // 
            // _console64description
            // 
            this._table.SetColumnSpan(this._console64description, 3);
            this._console64description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console64description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._console64description, "_console64description");
            this._console64description.Name = "_console64description";
            // 
            // _monitor32description
            // 
            this._table.SetColumnSpan(this._monitor32description, 3);
            this._monitor32description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor32description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._monitor32description, "_monitor32description");
            this._monitor32description.Name = "_monitor32description";
            // 
            // _monitor64description
            // 
            this._table.SetColumnSpan(this._monitor64description, 3);
            this._monitor64description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor64description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._monitor64description, "_monitor64description");
            this._monitor64description.Name = "_monitor64description";
            // 
            // _console32select
            // 
            resources.ApplyResources(this._console32select, "_console32select");
            this._console32select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._console32select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._console32select.Name = "_console32select";
            // 
            // _console32clear
            // 
            resources.ApplyResources(this._console32clear, "_console32clear");
            this._console32clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._console32clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._console32clear.Name = "_console32clear";
            // 
            // _console32edit
            // 
            this._console32edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._console32edit, "_console32edit");
            this._console32edit.Name = "_console32edit";
            this._console32edit.Properties.ReadOnly = true;
            // 
            // _console64select
            // 
            resources.ApplyResources(this._console64select, "_console64select");
            this._console64select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._console64select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._console64select.Name = "_console64select";
            // 
            // _console64clear
            // 
            resources.ApplyResources(this._console64clear, "_console64clear");
            this._console64clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._console64clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._console64clear.Name = "_console64clear";
            // 
            // _monitor32select
            // 
            resources.ApplyResources(this._monitor32select, "_monitor32select");
            this._monitor32select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._monitor32select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._monitor32select.Name = "_monitor32select";
            // 
            // _monitor64select
            // 
            resources.ApplyResources(this._monitor64select, "_monitor64select");
            this._monitor64select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._monitor64select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._monitor64select.Name = "_monitor64select";
            // 
            // _monitor32clear
            // 
            resources.ApplyResources(this._monitor32clear, "_monitor32clear");
            this._monitor32clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._monitor32clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._monitor32clear.Name = "_monitor32clear";
            // 
            // _monitor64clear
            // 
            resources.ApplyResources(this._monitor64clear, "_monitor64clear");
            this._monitor64clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._monitor64clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._monitor64clear.Name = "_monitor64clear";
            // 
            // _console64edit
            // 
            this._console64edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._console64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._console64edit, "_console64edit");
            this._console64edit.Name = "_console64edit";
            this._console64edit.Properties.ReadOnly = true;
            // 
            // _monitor32edit
            // 
            this._monitor32edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._monitor32edit, "_monitor32edit");
            this._monitor32edit.Name = "_monitor32edit";
            this._monitor32edit.Properties.ReadOnly = true;
            // 
            // _monitor64edit
            // 
            this._monitor64edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._monitor64edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._monitor64edit, "_monitor64edit");
            this._monitor64edit.Name = "_monitor64edit";
            this._monitor64edit.Properties.ReadOnly = true;
            // 
            // _recording64select
            // 
            resources.ApplyResources(this._recording64select, "_recording64select");
            this._recording64select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._recording64select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._recording64select.Name = "_recording64select";
            // 
            // _recording64clear
            // 
            resources.ApplyResources(this._recording64clear, "_recording64clear");
            this._recording64clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._recording64clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._recording64clear.Name = "_recording64clear";
            // 
            // _recording64label
            // 
            this._table.SetColumnSpan(this._recording64label, 3);
            this._recording64label.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording64label.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Header;
            resources.ApplyResources(this._recording64label, "_recording64label");
            this._recording64label.Name = "_recording64label";
            // 
            // _recording32edit
            // 
            this._recording32edit.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording32edit.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextEdit;
            resources.ApplyResources(this._recording32edit, "_recording32edit");
            this._recording32edit.Name = "_recording32edit";
            this._recording32edit.Properties.ReadOnly = true;
            // 
            // _recording32description
            // 
            this._table.SetColumnSpan(this._recording32description, 3);
            this._recording32description.GarvanexControlProperties.ControlStyle = ControlStyleKind.Content;
            this._recording32description.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Description;
            resources.ApplyResources(this._recording32description, "_recording32description");
            this._recording32description.Name = "_recording32description";
            // 
            // _recording32select
            // 
            resources.ApplyResources(this._recording32select, "_recording32select");
            this._recording32select.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._recording32select.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._recording32select.Name = "_recording32select";
            // 
            // _recording32clear
            // 
            resources.ApplyResources(this._recording32clear, "_recording32clear");
            this._recording32clear.GarvanexControlProperties.ControlStyle = ControlStyleKind.Command;
            this._recording32clear.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            this._recording32clear.Name = "_recording32clear";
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
            // FileLocationsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "FileLocationsPageView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._recording64edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._console32edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._console64edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitor32edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._monitor64edit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._recording32edit.Properties)).EndInit();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
