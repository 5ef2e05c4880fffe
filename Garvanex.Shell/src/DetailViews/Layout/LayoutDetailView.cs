/*
 * Shows an editable title for a layout record. When the control loads, the title box is bound to
 * the view model's Title, and an error manager fed by that view model marks the box when Title
 * fails validation. The constructor creates a default view model, and the ViewModel property can
 * replace it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Layout
{
    public class LayoutDetailView : DetailPageView
    {
        #region Fields

        private LayoutDetailViewModel _viewModel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private GarvanexFlowLayoutPanel _flowLayout;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private GarvanexTextBox _title;
        #endregion

        public LayoutDetailView()
        {
            InitializeComponent();
            _viewModel = new LayoutDetailViewModel();

            Load += LayoutDetailView_Load;
	    }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws if a view model of another type is assigned. Binding reads this
            // field only in the Load handler, so a replacement must be made before the control
            // loads.
            set { _viewModel = (LayoutDetailViewModel)value; }
        }

        #region Event Handlers

        private void LayoutDetailView_Load(object sender, EventArgs e)
        {
            // Returns early in the designer, so no bindings or error manager are attached there.
            if (DesignMode)
                return;

            this.BindViewModel();

            var errorManager = new DxPropertyErrorManager(this) { DataSource = _viewModel };

            DxBiningUtils.SetupErrorProvider(_title.TextEdit, errorManager);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds the view model.
        /// </summary>
        private void BindViewModel()
        {
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each panel suspends layout while its children and resources are applied, and resumes in
        /// the same order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LayoutDetailView));
            _flowLayout = new GarvanexFlowLayoutPanel();
            _innerTableLayoutPanel = new GarvanexTableLayoutPanel();
            _title = new GarvanexTextBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // Panel
            //
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_innerTableLayoutPanel);
            Panel.Controls.Add(_flowLayout);
            //
            // ScrollableControl
            //
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            //
            // _flowLayout
            //
            resources.ApplyResources(_flowLayout, "_flowLayout");
            _flowLayout.Name = "_flowLayout";
            //
            // _innerTableLayoutPanel
            //
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(_title, 0, 0);
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            //
            // _title
            //
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            //
            // LayoutDetailView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "LayoutDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
