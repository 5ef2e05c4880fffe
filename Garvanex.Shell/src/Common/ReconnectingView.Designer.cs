namespace Garvanex.Shell.Views.Common
{
    partial class ReconnectingView
    {
        /// <summary> 
        /// Requerida variable del diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconnectingView));
            this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._marqueProgress = new Garvanex.Controls.Controls.GarvanexMarqueeProgressbar();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._help = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).BeginInit();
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
            this._footer.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            this._footer.Panel.Name = "Panel";
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._cancel);
            this.garvanexFlowLayoutPanel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AlternatingBackColor;
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Cancel;
            this._cancel.Name = "_cancel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ActionButtons;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._marqueProgress, 1, 2);
            this._table.Controls.Add(this._info, 1, 1);
            this._table.Controls.Add(this._help, 1, 3);
            this._table.Name = "_table";
            // 
            // _marqueProgress
            // 
            this._marqueProgress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BodyBackColor;
            this._marqueProgress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CenterBackColorController;
            resources.ApplyResources(this._marqueProgress, "_marqueProgress");
            this._marqueProgress.Name = "_marqueProgress";
            this._marqueProgress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_marqueProgress.Properties.Appearance.Font")));
            this._marqueProgress.Properties.ShowTitle = true;
            // 
            // _info
            // 
            resources.ApplyResources(this._info, "_info");
            this._info.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultBold;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CenterBackColorController;
            this._info.Name = "_info";
            // 
            // _help
            // 
            resources.ApplyResources(this._help, "_help");
            this._help.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultBold;
            this._help.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CenterBackColorControllerMultiLine;
            this._help.Name = "_help";
            // 
            // ReconnectingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ReconnectingView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueProgress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexMarqueeProgressbar _marqueProgress;
        private Garvanex.Controls.Controls.GarvanexLabel _info;
        private Garvanex.Controls.Controls.GarvanexLabel _help;
    }
}
