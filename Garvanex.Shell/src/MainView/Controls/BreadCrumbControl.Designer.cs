using Garvanex.Controls;

namespace Garvanex.Shell.Views.MainView.Controls
{
    partial class BreadCrumbControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Controls.GarvanexLabel _labelControl;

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
            components = new System.ComponentModel.Container();
            _labelControl = new Garvanex.Controls.Controls.GarvanexLabel();
            SuspendLayout();
            // 
            // _labelControl
            // 
            _labelControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 186);
            _labelControl.Appearance.ForeColor = System.Drawing.Color.White;
            _labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _labelControl.Location = new System.Drawing.Point(0, 0);
            _labelControl.Margin = new System.Windows.Forms.Padding(0);
            _labelControl.Name = "_labelControl";
            _labelControl.Size = new System.Drawing.Size(121, 30);
            _labelControl.TabIndex = 2;
            _labelControl.Text = "_labelControl";
            // 
            // BreadCrumbControl
            // 
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(_labelControl);
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "BreadCrumbControl";
            Size = new System.Drawing.Size(121, 30);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
