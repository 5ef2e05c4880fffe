namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    partial class FilterPeriodPageView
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
            this._topPanel = new System.Windows.Forms.Panel();
            this._garvanexCaptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._isTillNow = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._to = new Garvanex.Controls.UserControls.GarvanexDateTime1();
            this._isFromBeginning = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._from = new Garvanex.Controls.UserControls.GarvanexDateTime1();
            this._flowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._lastMonth = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._lastWeek = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._lastDay = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._allTime = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._topPanel.SuspendLayout();
            this._flowLayout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this._topPanel.Size = new System.Drawing.Size(771, 63);
            this._topPanel.TabIndex = 0;
            // 
            // _garvanexCaptionLabel
            // 
            this._garvanexCaptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Regular;
            this._garvanexCaptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._garvanexCaptionLabel.Location = new System.Drawing.Point(13, 16);
            this._garvanexCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this._garvanexCaptionLabel.MinimumSize = new System.Drawing.Size(0, 30);
            this._garvanexCaptionLabel.Name = "_garvanexCaptionLabel";
            this._garvanexCaptionLabel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this._garvanexCaptionLabel.Size = new System.Drawing.Size(131, 39);
            this._garvanexCaptionLabel.TabIndex = 0;
            this._garvanexCaptionLabel.Text = "Set query period";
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
            this.garvanexLine1.Size = new System.Drawing.Size(771, 1);
            this.garvanexLine1.TabIndex = 1;
            // 
            // garvanexLine2
            // 
            this.garvanexLine2.AutoSize = true;
            this.garvanexLine2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine2.Dock = System.Windows.Forms.DockStyle.Left;
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Location = new System.Drawing.Point(162, 64);
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            this.garvanexLine2.Size = new System.Drawing.Size(1, 372);
            this.garvanexLine2.TabIndex = 3;
            // 
            // _isTillNow
            // 
            this._isTillNow.AutoSize = true;
            this._isTillNow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._isTillNow.Caption = "Until now";
            this._isTillNow.Checked = false;
            this._isTillNow.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._isTillNow.Description = "Ends query when timestamp submitted";
            this._isTillNow.IsDescriptionVisible = true;
            this._isTillNow.Location = new System.Drawing.Point(10, 229);
            this._isTillNow.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this._isTillNow.MaximumSize = new System.Drawing.Size(300, 0);
            this._isTillNow.MinimumSize = new System.Drawing.Size(300, 0);
            this._isTillNow.Name = "_isTillNow";
            this._isTillNow.Size = new System.Drawing.Size(300, 47);
            this._isTillNow.TabIndex = 3;
            // 
            // _to
            // 
            this._to.AutoSize = true;
            this._to.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._to.Caption = "To date and time";
            this._to.Description = "Description";
            this._to.Dock = System.Windows.Forms.DockStyle.Top;
            this._to.IsDateVisible = true;
            this._to.Location = new System.Drawing.Point(10, 142);
            this._to.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this._to.MaximumSize = new System.Drawing.Size(300, 0);
            this._to.MinimumSize = new System.Drawing.Size(300, 0);
            this._to.Name = "_to";
            this._to.Size = new System.Drawing.Size(300, 77);
            this._to.TabIndex = 2;
            // 
            // _isFromBeginning
            // 
            this._isFromBeginning.AutoSize = true;
            this._isFromBeginning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._isFromBeginning.Caption = "From beginning";
            this._isFromBeginning.Checked = false;
            this._isFromBeginning.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._isFromBeginning.Description = "Starts query from the first time the system was set up";
            this._isFromBeginning.Dock = System.Windows.Forms.DockStyle.Top;
            this._isFromBeginning.IsDescriptionVisible = true;
            this._isFromBeginning.Location = new System.Drawing.Point(10, 85);
            this._isFromBeginning.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this._isFromBeginning.MaximumSize = new System.Drawing.Size(300, 0);
            this._isFromBeginning.MinimumSize = new System.Drawing.Size(300, 0);
            this._isFromBeginning.Name = "_isFromBeginning";
            this._isFromBeginning.Size = new System.Drawing.Size(300, 47);
            this._isFromBeginning.TabIndex = 1;
            // 
            // _from
            // 
            this._from.AutoSize = true;
            this._from.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._from.Caption = "From date and time";
            this._from.Description = "Description";
            this._from.Dock = System.Windows.Forms.DockStyle.Top;
            this._from.IsDateVisible = true;
            this._from.IsDescriptionVisible = false;
            this._from.Location = new System.Drawing.Point(10, 15);
            this._from.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this._from.MaximumSize = new System.Drawing.Size(300, 0);
            this._from.MinimumSize = new System.Drawing.Size(300, 0);
            this._from.Name = "_from";
            this._from.Size = new System.Drawing.Size(300, 60);
            this._from.TabIndex = 0;
            // 
            // _flowLayout
            // 
            this._flowLayout.BackColor = System.Drawing.Color.Transparent;
            this._flowLayout.Controls.Add(this._from);
            this._flowLayout.Controls.Add(this._isFromBeginning);
            this._flowLayout.Controls.Add(this._to);
            this._flowLayout.Controls.Add(this._isTillNow);
            this._flowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayout.Location = new System.Drawing.Point(163, 64);
            this._flowLayout.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayout.Name = "_flowLayout";
            this._flowLayout.Padding = new System.Windows.Forms.Padding(10);
            this._flowLayout.Size = new System.Drawing.Size(608, 372);
            this._flowLayout.TabIndex = 4;
            this._flowLayout.WrapContents = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._lastMonth, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._lastWeek, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._lastDay, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._allTime, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 64);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(162, 372);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // _lastMonth
            // 
            this._lastMonth.AutoSize = true;
            this._lastMonth.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SideBarButton;
            this._lastMonth.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SideBarButton;
            this._lastMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this._lastMonth.Location = new System.Drawing.Point(20, 170);
            this._lastMonth.Margin = new System.Windows.Forms.Padding(10);
            this._lastMonth.MinimumSize = new System.Drawing.Size(0, 30);
            this._lastMonth.Name = "_lastMonth";
            this._lastMonth.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._lastMonth.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._lastMonth.Size = new System.Drawing.Size(122, 30);
            this._lastMonth.TabIndex = 3;
            this._lastMonth.Text = "Last month";
            // 
            // _lastWeek
            // 
            this._lastWeek.AutoSize = true;
            this._lastWeek.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SideBarButton;
            this._lastWeek.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SideBarButton;
            this._lastWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this._lastWeek.Location = new System.Drawing.Point(20, 120);
            this._lastWeek.Margin = new System.Windows.Forms.Padding(10);
            this._lastWeek.MinimumSize = new System.Drawing.Size(0, 30);
            this._lastWeek.Name = "_lastWeek";
            this._lastWeek.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._lastWeek.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._lastWeek.Size = new System.Drawing.Size(122, 30);
            this._lastWeek.TabIndex = 2;
            this._lastWeek.Text = "Last week";
            // 
            // _lastDay
            // 
            this._lastDay.AutoSize = true;
            this._lastDay.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SideBarButton;
            this._lastDay.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SideBarButton;
            this._lastDay.Dock = System.Windows.Forms.DockStyle.Top;
            this._lastDay.Location = new System.Drawing.Point(20, 70);
            this._lastDay.Margin = new System.Windows.Forms.Padding(10);
            this._lastDay.MinimumSize = new System.Drawing.Size(0, 30);
            this._lastDay.Name = "_lastDay";
            this._lastDay.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._lastDay.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._lastDay.Size = new System.Drawing.Size(122, 30);
            this._lastDay.TabIndex = 1;
            this._lastDay.Text = "Last day";
            // 
            // _allTime
            // 
            this._allTime.AutoSize = true;
            this._allTime.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SideBarButton;
            this._allTime.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SideBarButton;
            this._allTime.Dock = System.Windows.Forms.DockStyle.Top;
            this._allTime.Location = new System.Drawing.Point(20, 20);
            this._allTime.Margin = new System.Windows.Forms.Padding(10);
            this._allTime.MinimumSize = new System.Drawing.Size(0, 30);
            this._allTime.Name = "_allTime";
            this._allTime.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._allTime.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._allTime.Size = new System.Drawing.Size(122, 30);
            this._allTime.TabIndex = 0;
            this._allTime.Text = "All time";
            // 
            // FilterPeriodPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._flowLayout);
            this.Controls.Add(this.garvanexLine2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._topPanel);
            this.Name = "FilterPeriodPageView";
            this.Size = new System.Drawing.Size(771, 436);
            this._topPanel.ResumeLayout(false);
            this._topPanel.PerformLayout();
            this._flowLayout.ResumeLayout(false);
            this._flowLayout.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _topPanel;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine2;
        private Garvanex.Controls.Controls.GarvanexLabel _garvanexCaptionLabel;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _isTillNow;
        private Garvanex.Controls.UserControls.GarvanexDateTime1 _to;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _isFromBeginning;
        private Garvanex.Controls.UserControls.GarvanexDateTime1 _from;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _flowLayout;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _lastMonth;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _lastWeek;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _lastDay;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _allTime;
    }
}
