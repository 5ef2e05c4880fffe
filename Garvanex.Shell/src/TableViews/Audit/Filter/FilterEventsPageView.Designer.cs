using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    partial class FilterEventsPageView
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
            this.components = new System.ComponentModel.Container();
            this._topPanel = new System.Windows.Forms.Panel();
            this._garvanexCaptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._eventGrid = new Garvanex.Shell.Views.Common.CheckedGridControlWithButtons();
            this._topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _topPanel
            // 
            this._topPanel.BackColor = System.Drawing.Color.Transparent;
            this._topPanel.Controls.Add(this._garvanexCaptionLabel);
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Location = new System.Drawing.Point(0, 0);
            this._topPanel.Margin = new System.Windows.Forms.Padding(0);
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(797, 63);
            this._topPanel.TabIndex = 0;
            // 
            // _garvanexCaptionLabel
            // 
            this._garvanexCaptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableViewCaption;
            this._garvanexCaptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Gray;
            this._garvanexCaptionLabel.Location = new System.Drawing.Point(13, 16);
            this._garvanexCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this._garvanexCaptionLabel.MinimumSize = new System.Drawing.Size(0, 30);
            this._garvanexCaptionLabel.Name = "_garvanexCaptionLabel";
            this._garvanexCaptionLabel.Size = new System.Drawing.Size(79, 30);
            this._garvanexCaptionLabel.TabIndex = 0;
            this._garvanexCaptionLabel.Text = "Select events";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.AutoSize = true;
            this.garvanexLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 63);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(797, 1);
            this.garvanexLine1.TabIndex = 1;
            // 
            // _eventGrid
            // 
            this._eventGrid.Caption = "TEXT";
            this._eventGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._eventGrid.Location = new System.Drawing.Point(0, 64);
            this._eventGrid.Margin = new System.Windows.Forms.Padding(0);
            this._eventGrid.Name = "_eventGrid";
            this._eventGrid.Size = new System.Drawing.Size(797, 378);
            this._eventGrid.TabIndex = 9;
            // 
            // FilterEventsPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._eventGrid);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._topPanel);
            this.Name = "FilterEventsPageView";
            this.Size = new System.Drawing.Size(797, 442);
            this._topPanel.ResumeLayout(false);
            this._topPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _topPanel;
        private Controls.Controls.GarvanexLabel _garvanexCaptionLabel;
        private Common.CheckedGridControlWithButtons _eventGrid;
        private Controls.UserControls.GarvanexLine garvanexLine1;

    }
}
