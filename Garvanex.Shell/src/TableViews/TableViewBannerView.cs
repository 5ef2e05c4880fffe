/*
 * Lays out a banner as a single-column table. Row 0 holds an information view, row 1 a one-pixel
 * horizontal line, and row 2 a limitation view; each of the two views sits in its own scrollable
 * container with tab stop off. When the base view binds a TableViewBannerViewModel, its two child
 * view models are handed to the embedded views, and unbinding clears them again.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews
{
    public class TableViewBannerView : GarvanexXtraView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexLine garvanexLine1;
        private GarvanexScrollableControl garvanexScrollableControl1;
        private InformationView _information;
        private GarvanexScrollableControl garvanexScrollableControl2;
        private LimitiationView _limitation;

        public TableViewBannerView()
        {
            InitializeComponent();

            ViewModelType = typeof(TableViewBannerViewModel);
        }

        /// <summary>
        /// Direct cast, so it throws if ViewModel holds another type. BindViewModel relies on it to
        /// reach the child view models.
        /// </summary>
        private TableViewBannerViewModel TableViewBannerViewModel
        {
            get { return (TableViewBannerViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            _information.ViewModel = TableViewBannerViewModel.InformationViewModel;
            _limitation.ViewModel = TableViewBannerViewModel.LimitiationViewModel;
        }

        protected override void UnbindViewModel()
        {
            _information.ViewModel = null;
            _limitation.ViewModel = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableViewBannerView));
            this.garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            this.garvanexLine1 = new GarvanexLine();
            this.garvanexScrollableControl1 = new GarvanexScrollableControl();
            this._information = new InformationView();
            this.garvanexScrollableControl2 = new GarvanexScrollableControl();
            this._limitation = new LimitiationView();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            this.garvanexScrollableControl1.SuspendLayout();
            this.garvanexScrollableControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // garvanexTableLayoutPanel1
            // 
            this.garvanexTableLayoutPanel1.BackColor = Color.White;
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this.garvanexLine1, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this.garvanexScrollableControl1, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this.garvanexScrollableControl2, 0, 2);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Orientation.Horizontal;
            // 
            // garvanexScrollableControl1
            // 
            this.garvanexScrollableControl1.Controls.Add(this._information);
            resources.ApplyResources(this.garvanexScrollableControl1, "garvanexScrollableControl1");
            this.garvanexScrollableControl1.Name = "garvanexScrollableControl1";
            this.garvanexScrollableControl1.TabStop = false;
            // 
            // _information
            // 
            resources.ApplyResources(this._information, "_information");
            this._information.Name = "_information";
            // 
            // garvanexScrollableControl2
            // 
            this.garvanexScrollableControl2.Controls.Add(this._limitation);
            resources.ApplyResources(this.garvanexScrollableControl2, "garvanexScrollableControl2");
            this.garvanexScrollableControl2.Name = "garvanexScrollableControl2";
            this.garvanexScrollableControl2.TabStop = false;
            // 
            // _limitation
            // 
            resources.ApplyResources(this._limitation, "_limitation");
            this._limitation.Name = "_limitation";
            // 
            // TableViewBannerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.garvanexTableLayoutPanel1);
            this.Name = "TableViewBannerView";
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this.garvanexScrollableControl1.ResumeLayout(false);
            this.garvanexScrollableControl1.PerformLayout();
            this.garvanexScrollableControl2.ResumeLayout(false);
            this.garvanexScrollableControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
