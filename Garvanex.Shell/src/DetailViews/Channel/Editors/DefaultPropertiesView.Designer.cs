using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class DefaultPropertiesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._rightTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.GarvanexPropertyGridControl();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._rightTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _rightTableLayout
            // 
            this._rightTableLayout.ColumnCount = 1;
            this._rightTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._rightTableLayout.Controls.Add(this._header, 0, 0);
            this._rightTableLayout.Controls.Add(this._propertyGrid, 0, 1);
            this._rightTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightTableLayout.Location = new System.Drawing.Point(0, 0);
            this._rightTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightTableLayout.Name = "_rightTableLayout";
            this._rightTableLayout.RowCount = 2;
            this._rightTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._rightTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._rightTableLayout.Size = new System.Drawing.Size(485, 320);
            this._rightTableLayout.TabIndex = 1;
            // 
            // _propertyGrid
            // 
            this._propertyGrid.AutoGenerateRows = true;
            this._propertyGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._propertyGrid.Location = new System.Drawing.Point(5, 56);
            this._propertyGrid.Margin = new System.Windows.Forms.Padding(5);
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this._propertyGrid.OptionsView.AutoScaleBands = true;
            this._propertyGrid.OptionsView.FixedLineWidth = 1;
            this._propertyGrid.OptionsView.MinRowAutoHeight = 30;
            this._propertyGrid.OptionsView.ShowHorzLines = false;
            this._propertyGrid.OptionsView.ShowRootCategories = false;
            this._propertyGrid.OptionsView.ShowVertLines = false;
            this._propertyGrid.Size = new System.Drawing.Size(475, 259);
            this._propertyGrid.TabIndex = 1;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.Panel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.UltraThin;
            this._header.IsFormHeader = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(485, 51);
            this._header.TabIndex = 3;
            this._header.Text = "Properties";
            // 
            // DefaultPropertiesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rightTableLayout);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DefaultPropertiesView";
            this.Size = new System.Drawing.Size(485, 320);
            this._rightTableLayout.ResumeLayout(false);
            this._rightTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GarvanexTableLayoutPanel _rightTableLayout;
        private GarvanexPropertyGridControl _propertyGrid;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
    }
}
