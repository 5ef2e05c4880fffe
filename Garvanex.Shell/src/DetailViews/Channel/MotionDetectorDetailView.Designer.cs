using System.Collections.Generic;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel {
	partial class MotionDetectorDetailView {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDetectorDetailView));
            this._sensitivityWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._sensitivityTrackBar = new Garvanex.Controls.Controls.GarvanexTrackBarControl();
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._isLowResolutionCheckbox = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._timeIntervalDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._modelBox = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._exclusionGrid = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._sensitivityWrapper.Panel.SuspendLayout();
            this._sensitivityWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).BeginInit();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _sensitivityWrapper
            // 
            resources.ApplyResources(this._sensitivityWrapper, "_sensitivityWrapper");
            this._sensitivityWrapper.Name = "_sensitivityWrapper";
            // 
            // _sensitivityWrapper.Panel
            // 
            resources.ApplyResources(this._sensitivityWrapper.Panel, "_sensitivityWrapper.Panel");
            this._sensitivityWrapper.Panel.Controls.Add(this._sensitivityTrackBar);
            this._sensitivityWrapper.Panel.Name = "Panel";
            // 
            // _sensitivityTrackBar
            // 
            resources.ApplyResources(this._sensitivityTrackBar, "_sensitivityTrackBar");
            this._sensitivityTrackBar.Name = "_sensitivityTrackBar";
            this._sensitivityTrackBar.Properties.AutoSize = false;
            this._sensitivityTrackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._sensitivityTrackBar.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(trackBarLabel1, "trackBarLabel1");
            resources.ApplyResources(trackBarLabel2, "trackBarLabel2");
            trackBarLabel2.Value = 10;
            resources.ApplyResources(trackBarLabel3, "trackBarLabel3");
            trackBarLabel3.Value = 20;
            resources.ApplyResources(trackBarLabel4, "trackBarLabel4");
            trackBarLabel4.Value = 30;
            resources.ApplyResources(trackBarLabel5, "trackBarLabel5");
            trackBarLabel5.Value = 40;
            resources.ApplyResources(trackBarLabel6, "trackBarLabel6");
            trackBarLabel6.Value = 50;
            resources.ApplyResources(trackBarLabel7, "trackBarLabel7");
            trackBarLabel7.Value = 60;
            resources.ApplyResources(trackBarLabel8, "trackBarLabel8");
            trackBarLabel8.Value = 70;
            resources.ApplyResources(trackBarLabel9, "trackBarLabel9");
            trackBarLabel9.Value = 80;
            resources.ApplyResources(trackBarLabel10, "trackBarLabel10");
            trackBarLabel10.Value = 90;
            resources.ApplyResources(trackBarLabel11, "trackBarLabel11");
            trackBarLabel11.Value = 100;
            this._sensitivityTrackBar.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3,
            trackBarLabel4,
            trackBarLabel5,
            trackBarLabel6,
            trackBarLabel7,
            trackBarLabel8,
            trackBarLabel9,
            trackBarLabel10,
            trackBarLabel11});
            this._sensitivityTrackBar.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._sensitivityTrackBar.Properties.Maximum = 1000;
            this._sensitivityTrackBar.Properties.ShowLabels = true;
            this._sensitivityTrackBar.Properties.ShowValueToolTip = true;
            this._sensitivityTrackBar.Properties.TickFrequency = 10;
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._sensitivityWrapper, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._isLowResolutionCheckbox, 0, 3);
            this._garvanexTableLayoutPanel1.Controls.Add(this._timeIntervalDetailedTextbox, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this._modelBox, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._exclusionGrid, 0, 4);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _isLowResolutionCheckbox
            // 
            resources.ApplyResources(this._isLowResolutionCheckbox, "_isLowResolutionCheckbox");
            this._isLowResolutionCheckbox.Checked = false;
            this._isLowResolutionCheckbox.CheckEditProperties.Caption = resources.GetString("_isLowResolutionCheckbox.CheckEditProperties.Caption");
            this._isLowResolutionCheckbox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this._isLowResolutionCheckbox.IsDescriptionVisible = true;
            this._isLowResolutionCheckbox.Name = "_isLowResolutionCheckbox";
            // 
            // _timeIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._timeIntervalDetailedTextbox, "_timeIntervalDetailedTextbox");
            this._timeIntervalDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._timeIntervalDetailedTextbox.Name = "_timeIntervalDetailedTextbox";
            // 
            // _modelBox
            // 
            resources.ApplyResources(this._modelBox, "_modelBox");
            this._modelBox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._modelBox.Name = "_modelBox";
            // 
            // _exclusionGrid
            // 
            resources.ApplyResources(this._exclusionGrid, "_exclusionGrid");
            this._exclusionGrid.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButton;
            this._exclusionGrid.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton;
            this._exclusionGrid.Name = "_exclusionGrid";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // MotionDetectorDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MotionDetectorDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._sensitivityWrapper.Panel.ResumeLayout(false);
            this._sensitivityWrapper.Panel.PerformLayout();
            this._sensitivityWrapper.ResumeLayout(false);
            this._sensitivityWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).EndInit();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

		}

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _isLowResolutionCheckbox;
		private Garvanex.Controls.UserControls.GarvanexTextBox _timeIntervalDetailedTextbox;
		private Garvanex.Controls.UserControls.GarvanexLookupEditBox _modelBox;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel tableLayoutPanel1;
		private Garvanex.Controls.UserControls.GarvanexWrapper _sensitivityWrapper;
		private Garvanex.Controls.Controls.GarvanexTrackBarControl _sensitivityTrackBar;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _exclusionGrid;
	}
}
