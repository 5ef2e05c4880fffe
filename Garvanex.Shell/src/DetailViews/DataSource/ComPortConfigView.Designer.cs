namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    partial class ComPortConfigView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComPortConfigView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._comPort = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._baudRate = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._dataBits = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._stopBits = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._parity = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._comPort, 0, 0);
            this._table.Controls.Add(this._baudRate, 0, 1);
            this._table.Controls.Add(this._dataBits, 0, 2);
            this._table.Controls.Add(this._stopBits, 0, 3);
            this._table.Controls.Add(this._parity, 0, 4);
            this._table.Name = "_table";
            // 
            // _comPort
            // 
            resources.ApplyResources(this._comPort, "_comPort");
            this._comPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._comPort.Name = "_comPort";
            // 
            // _baudRate
            // 
            resources.ApplyResources(this._baudRate, "_baudRate");
            this._baudRate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._baudRate.Name = "_baudRate";
            // 
            // _dataBits
            // 
            resources.ApplyResources(this._dataBits, "_dataBits");
            this._dataBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dataBits.Name = "_dataBits";
            // 
            // _stopBits
            // 
            resources.ApplyResources(this._stopBits, "_stopBits");
            this._stopBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._stopBits.Name = "_stopBits";
            // 
            // _parity
            // 
            resources.ApplyResources(this._parity, "_parity");
            this._parity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._parity.Name = "_parity";
            // 
            // ComPortConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ComPortConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexLookupEditBox _baudRate;
        private Controls.UserControls.GarvanexLookupEditBox _dataBits;
        private Controls.UserControls.GarvanexLookupEditBox _stopBits;
        private Controls.UserControls.GarvanexLookupEditBox _parity;
        private Controls.UserControls.GarvanexLookupEditBox _comPort;
    }
}
