namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    partial class ServerAutoDiscoveryView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerAutoDiscoveryView));
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this.NavigationView = new Garvanex.Controls.NavBar.GarvanexNavBarControl();
            this._leftPanel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.InnerSplitContainer = new Garvanex.Controls.Controls.GarvanexSplitContainer();
            this.ViewCollection1 = new Garvanex.Views.ViewCollection();
            this.ViewCollection2 = new Garvanex.Views.ViewCollection();
            this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._progressTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._labelInfo2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._buttonStop = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._progressBar = new Garvanex.Controls.Controls.GarvanexProgressBar();
            this._startButtonTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._buttonStart = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._labelInfo1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            this._progressTableLayout.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            this._startButtonTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._leftPanel);
            this.Panel.Controls.Add(this._splitter);
            this.Panel.Controls.Add(this.NavigationView);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // NavigationView
            // 
            this.NavigationView.ActiveGroup = null;
            this.NavigationView.AllowGlyphSkinning = true;
            resources.ApplyResources(this.NavigationView, "NavigationView");
            this.NavigationView.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.NavigationView.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.NavigationView.Name = "NavigationView";
            this.NavigationView.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.NavigationView.OptionsNavPane.ShowExpandButton = false;
            this.NavigationView.OptionsNavPane.ShowOverflowButton = false;
            this.NavigationView.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.NavigationView.View = new Garvanex.Controls.NavBar.GarvanexSkinNavigationPaneViewInfoRegistrator("GARVANEX Default");
            // 
            // _leftPanel
            // 
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._leftPanel.Controls.Add(this.InnerSplitContainer);
            this._leftPanel.Controls.Add(this._line1);
            this._leftPanel.Controls.Add(this._progressTableLayout);
            this._leftPanel.Controls.Add(this._startButtonTableLayout);
            this._leftPanel.Controls.Add(this._header);
            resources.ApplyResources(this._leftPanel, "_leftPanel");
            this._leftPanel.Name = "_leftPanel";
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            this.InnerSplitContainer.Panel1.Controls.Add(this.ViewCollection1);
            resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
            this.InnerSplitContainer.Panel2.Controls.Add(this.ViewCollection2);
            resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
            this.InnerSplitContainer.SplitterPosition = 299;
            // 
            // ViewCollection1
            // 
            this.ViewCollection1.ActiveViewIndex = 0;
            resources.ApplyResources(this.ViewCollection1, "ViewCollection1");
            this.ViewCollection1.Name = "ViewCollection1";
            // 
            // ViewCollection2
            // 
            this.ViewCollection2.ActiveViewIndex = 0;
            resources.ApplyResources(this.ViewCollection2, "ViewCollection2");
            this.ViewCollection2.Name = "ViewCollection2";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _progressTableLayout
            // 
            resources.ApplyResources(this._progressTableLayout, "_progressTableLayout");
            this._progressTableLayout.Controls.Add(this._labelInfo2, 0, 0);
            this._progressTableLayout.Controls.Add(this._buttonStop, 2, 0);
            this._progressTableLayout.Controls.Add(this.garvanexTableLayoutPanel1, 1, 0);
            this._progressTableLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
            this._progressTableLayout.Name = "_progressTableLayout";
            // 
            // _labelInfo2
            // 
            this._labelInfo2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._labelInfo2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._labelInfo2, "_labelInfo2");
            this._labelInfo2.Name = "_labelInfo2";
            // 
            // _buttonStop
            // 
            resources.ApplyResources(this._buttonStop, "_buttonStop");
            this._buttonStop.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStop.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._buttonStop.Name = "_buttonStop";
            this._buttonStop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._progressBar, 0, 1);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _progressBar
            // 
            this._progressBar.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ProgressBar;
            this._progressBar.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_progressBar.Properties.Appearance.Font")));
            this._progressBar.Properties.AutoHeight = ((bool)(resources.GetObject("_progressBar.Properties.AutoHeight")));
            this._progressBar.Properties.ShowTitle = true;
            // 
            // _startButtonTableLayout
            // 
            resources.ApplyResources(this._startButtonTableLayout, "_startButtonTableLayout");
            this._startButtonTableLayout.Controls.Add(this._buttonStart, 0, 0);
            this._startButtonTableLayout.Controls.Add(this._labelInfo1, 1, 0);
            this._startButtonTableLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
            this._startButtonTableLayout.Name = "_startButtonTableLayout";
            // 
            // _buttonStart
            // 
            resources.ApplyResources(this._buttonStart, "_buttonStart");
            this._buttonStart.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStart.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _labelInfo1
            // 
            this._labelInfo1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._labelInfo1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._labelInfo1, "_labelInfo1");
            this._labelInfo1.Name = "_labelInfo1";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Simple;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // ServerAutoDiscoveryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServerAutoDiscoveryView";
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            this._progressTableLayout.ResumeLayout(false);
            this._progressTableLayout.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            this._startButtonTableLayout.ResumeLayout(false);
            this._startButtonTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
        public Garvanex.Controls.NavBar.GarvanexNavBarControl NavigationView;
        private Garvanex.Controls.Controls.GarvanexPanel _leftPanel;
        public Garvanex.Controls.Controls.GarvanexSplitContainer InnerSplitContainer;
        public Garvanex.Views.ViewCollection ViewCollection1;
        public Garvanex.Views.ViewCollection ViewCollection2;
        private Garvanex.Controls.UserControls.GarvanexLine _line1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _progressTableLayout;
        private Garvanex.Controls.Controls.GarvanexLabel _labelInfo2;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _buttonStop;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _startButtonTableLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _buttonStart;
        private Garvanex.Controls.Controls.GarvanexLabel _labelInfo1;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.GarvanexProgressBar _progressBar;
    }
}
