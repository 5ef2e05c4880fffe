namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    partial class MotionDetector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDetector));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._useLowResolution = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._timeInterval = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._mode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
            this._sensitivityWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._sensitivity = new Garvanex.Controls.Controls.GarvanexTrackBarControl();
            this._sensitivityWrapper.Panel.SuspendLayout();
            this._sensitivityWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useLowResolution.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).BeginInit();
            this._container.SuspendLayout();
            this.SuspendLayout();
            //
            // Header
            //
            resources.ApplyResources(this.Header, "Header");
            //
            // _sensitivityWrapper
            //
            resources.ApplyResources(this._sensitivityWrapper, "_sensitivityWrapper");
            this._sensitivityWrapper.Name = "_sensitivityWrapper";
            //
            // _sensitivityWrapper.Panel
            //
            resources.ApplyResources(this._sensitivityWrapper.Panel, "_sensitivityWrapper.Panel");
            this._sensitivityWrapper.Panel.Controls.Add(this._sensitivity);
            this._sensitivityWrapper.Panel.Name = "Panel";
            //
            // _sensitivity
            //
            resources.ApplyResources(this._sensitivity, "_sensitivity");
            this._sensitivity.Name = "_sensitivity";
            this._sensitivity.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_sensitivity.Properties.Appearance.BackColor")));
            this._sensitivity.Properties.Appearance.Options.UseBackColor = true;
            this._sensitivity.Properties.AutoSize = false;
            this._sensitivity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._sensitivity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this._sensitivity.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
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
            this._sensitivity.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._sensitivity.Properties.Maximum = 1000;
            this._sensitivity.Properties.ShowLabels = true;
            this._sensitivity.Properties.ShowValueToolTip = true;
            this._sensitivity.Properties.TickFrequency = 10;
            this._sensitivity.Properties.UseChangedBackColor = true;
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._sensitivityWrapper, 0, 2);
            this._table.Controls.Add(this._useLowResolution, 0, 3);
            this._table.Controls.Add(this._timeInterval, 0, 1);
            this._table.Controls.Add(this._mode, 0, 0);
            this._table.Name = "_table";
            //
            // _useLowResolution
            //
            resources.ApplyResources(this._useLowResolution, "_useLowResolution");
            this._useLowResolution.Checked = false;
            this._useLowResolution.CheckEditProperties.Caption = resources.GetString("_useLowResolution.CheckEditProperties.Caption");
            this._useLowResolution.CheckEditProperties.NullText = resources.GetString("_useLowResolution.CheckEditProperties.NullText");
            this._useLowResolution.CheckEditProperties.UseChangedBackColor = true;
            this._useLowResolution.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._useLowResolution.IsDescriptionVisible = true;
            this._useLowResolution.Name = "_useLowResolution";
            //
            // _timeInterval
            //
            resources.ApplyResources(this._timeInterval, "_timeInterval");
            this._timeInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._timeInterval.Name = "_timeInterval";
            this._timeInterval.TextEditProperties.NullText = resources.GetString("_timeInterval.TextEditProperties.NullText");
            this._timeInterval.TextEditProperties.UseChangedBackColor = true;
            //
            // _mode
            //
            resources.ApplyResources(this._mode, "_mode");
            this._mode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_mode.LookUpEditProperties.Buttons"))))});
            this._mode.LookUpEditProperties.NullText = resources.GetString("_mode.LookUpEditProperties.NullText");
            this._mode.LookUpEditProperties.UseChangedBackColor = true;
            this._mode.Name = "_mode";
            //
            // _container
            //
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "MotionDetector";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._sensitivityWrapper.Panel.ResumeLayout(false);
            this._sensitivityWrapper.Panel.PerformLayout();
            this._sensitivityWrapper.ResumeLayout(false);
            this._sensitivityWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useLowResolution.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).EndInit();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _useLowResolution;
        private Garvanex.Controls.UserControls.GarvanexTextBox _timeInterval;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox2 _mode;
        private Controls.Layouts.GarvanexTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexWrapper _sensitivityWrapper;
        private Controls.Controls.GarvanexTrackBarControl _sensitivity;
        private Controls.Controls.GarvanexScrollableControl _container;
    }
}
