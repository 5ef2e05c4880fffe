using Garvanex.Controls;

namespace Garvanex.Shell.Views.MainView.Controls
{
    partial class BackForwardControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Garvanex.Controls.Controls.GarvanexImageButton Forward;
        public Garvanex.Controls.Controls.GarvanexImageButton Back;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel2;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel3;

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
            Forward = new Garvanex.Controls.Controls.GarvanexImageButton();
            Back = new Garvanex.Controls.Controls.GarvanexImageButton();
            garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            garvanexTableLayoutPanel2 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            garvanexTableLayoutPanel3 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            garvanexTableLayoutPanel1.SuspendLayout();
            garvanexTableLayoutPanel2.SuspendLayout();
            garvanexTableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // Forward
            // 
            Forward.Appearance.DisabledImage = Images.icon_32_forward_disabled;
            Forward.Appearance.DisabledImageIndex = 1;
            Forward.Appearance.HoverImage = Images.icon_32_forward_RollOver;
            Forward.Appearance.HoverImageIndex = 3;
            Forward.Appearance.Image = Images.icon_32_forward;
            Forward.Appearance.ImageIndex = 0;
            Forward.Appearance.PressedImage = Images.icon_32_forward_Press;
            Forward.Appearance.PressedImageIndex = 2;
            Forward.DialogResult = System.Windows.Forms.DialogResult.None;
            Forward.Dock = System.Windows.Forms.DockStyle.Fill;
            Forward.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            Forward.IndentBetweenImageAndText = 0;
            Forward.Inflate = 0;
            Forward.IsRounded = true;
            Forward.Location = new System.Drawing.Point(0, 8);
            Forward.Margin = new System.Windows.Forms.Padding(0);
            Forward.Name = "Forward";
            Forward.Size = new System.Drawing.Size(34, 36);
            Forward.TabIndex = 1;
            // 
            // Back
            // 
            Back.Appearance.DisabledImage = Images.icon_48_back_disabled;
            Back.Appearance.DisabledImageIndex = 1;
            Back.Appearance.HoverImage = Images.icon_48_back_RollOver;
            Back.Appearance.HoverImageIndex = 3;
            Back.Appearance.Image = Images.icon_48_back;
            Back.Appearance.ImageIndex = 0;
            Back.Appearance.PressedImage = Images.icon_48_back_Press;
            Back.Appearance.PressedImageIndex = 2;
            Back.DialogResult = System.Windows.Forms.DialogResult.None;
            Back.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            Back.IndentBetweenImageAndText = 0;
            Back.Inflate = 0;
            Back.IsRounded = true;
            Back.Location = new System.Drawing.Point(0, 0);
            Back.Margin = new System.Windows.Forms.Padding(0);
            Back.Name = "Back";
            Back.Size = new System.Drawing.Size(50, 52);
            Back.TabIndex = 0;
            // 
            // garvanexTableLayoutPanel1
            // 
            garvanexTableLayoutPanel1.AutoSize = true;
            garvanexTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            garvanexTableLayoutPanel1.ColumnCount = 1;
            garvanexTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            garvanexTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            garvanexTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            garvanexTableLayoutPanel1.Controls.Add(Back, 0, 1);
            garvanexTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            garvanexTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            garvanexTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            garvanexTableLayoutPanel1.RowCount = 3;
            garvanexTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            garvanexTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            garvanexTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            garvanexTableLayoutPanel1.Size = new System.Drawing.Size(50, 52);
            garvanexTableLayoutPanel1.TabIndex = 2;
            // 
            // garvanexTableLayoutPanel2
            // 
            garvanexTableLayoutPanel2.AutoSize = true;
            garvanexTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            garvanexTableLayoutPanel2.ColumnCount = 2;
            garvanexTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            garvanexTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            garvanexTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            garvanexTableLayoutPanel2.Controls.Add(Forward, 0, 1);
            garvanexTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            garvanexTableLayoutPanel2.Location = new System.Drawing.Point(50, 0);
            garvanexTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            garvanexTableLayoutPanel2.Name = "garvanexTableLayoutPanel2";
            garvanexTableLayoutPanel2.RowCount = 3;
            garvanexTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            garvanexTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            garvanexTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            garvanexTableLayoutPanel2.Size = new System.Drawing.Size(34, 52);
            garvanexTableLayoutPanel2.TabIndex = 3;
            // 
            // garvanexTableLayoutPanel3
            // 
            garvanexTableLayoutPanel3.AutoSize = true;
            garvanexTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            garvanexTableLayoutPanel3.ColumnCount = 2;
            garvanexTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            garvanexTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            garvanexTableLayoutPanel3.Controls.Add(garvanexTableLayoutPanel1, 0, 0);
            garvanexTableLayoutPanel3.Controls.Add(garvanexTableLayoutPanel2, 1, 0);
            garvanexTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            garvanexTableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            garvanexTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            garvanexTableLayoutPanel3.Name = "garvanexTableLayoutPanel3";
            garvanexTableLayoutPanel3.RowCount = 1;
            garvanexTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            garvanexTableLayoutPanel3.Size = new System.Drawing.Size(84, 52);
            garvanexTableLayoutPanel3.TabIndex = 4;
            // 
            // BackForwardControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.DarkCyan;
            Controls.Add(garvanexTableLayoutPanel3);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "BackForwardControl";
            Size = new System.Drawing.Size(84, 52);
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            garvanexTableLayoutPanel2.ResumeLayout(false);
            garvanexTableLayoutPanel2.PerformLayout();
            garvanexTableLayoutPanel3.ResumeLayout(false);
            garvanexTableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
