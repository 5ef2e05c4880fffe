namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;




    public partial class AutomatedBackupStatusPageView
    {
        private System.ComponentModel.IContainer components = null;

        private GarvanexViewHeaderControl _header;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _next;
        private Garvanex.Controls.UserControls.GarvanexTextBox _last;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Controls.GarvanexLabel _lastResult;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedBackupStatusPageView));
            this.Panel = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._last = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._next = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._lastResult = new Garvanex.Controls.Controls.GarvanexLabel();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._last.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._next.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.OnlyCaption;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _scrollable
            // 
            this._scrollable.Control = this._table;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.Controls.Add(this._table);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._last, 0, 1);
            this._table.Controls.Add(this._next, 0, 0);
            this._table.Controls.Add(this._lastResult, 0, 2);
            this._table.Name = "_table";
            // 
            // _last
            // 
            resources.ApplyResources(this._last, "_last");
            this._last.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._last.Name = "_last";
            this._last.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_last.TextEditProperties.AutoHeight")));
            this._last.TextEditProperties.NullText = resources.GetString("_last.TextEditProperties.NullText");
            this._last.TextEditProperties.NullValuePrompt = resources.GetString("_last.TextEditProperties.NullValuePrompt");
            this._last.TextEditProperties.ReadOnly = true;
            this._last.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _next
            // 
            resources.ApplyResources(this._next, "_next");
            this._next.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._next.Name = "_next";
            this._next.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_next.TextEditProperties.AutoHeight")));
            this._next.TextEditProperties.NullText = resources.GetString("_next.TextEditProperties.NullText");
            this._next.TextEditProperties.NullValuePrompt = resources.GetString("_next.TextEditProperties.NullValuePrompt");
            this._next.TextEditProperties.ReadOnly = true;
            this._next.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _lastResult
            // 
            this._lastResult.AllowHtmlString = true;
            resources.ApplyResources(this._lastResult, "_lastResult");
            ((Garvanex.Controls.Controls.GarvanexControlProperties)this._lastResult.GarvanexControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolStrip;
            this._lastResult.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.A0;
            this._lastResult.Name = "_lastResult";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // AutomatedBackupStatusPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "AutomatedBackupStatusPageView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._last.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._next.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
