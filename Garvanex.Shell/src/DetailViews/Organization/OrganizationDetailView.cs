/*
 * Shows an organization's detail page with a single text box bound to the view model's Title. The
 * constructor only builds the layout. Binding and the error manager wait for OnLoad, so an
 * OrganizationDetailViewModel must be assigned first; the ViewModel setter casts and throws for
 * any other type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Organization
{
    public class OrganizationDetailView : DetailPageView, IView
    {
        private OrganizationDetailViewModel _viewModel;
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose only calls
        /// the base.
        /// </summary>
        private IContainer components;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexTextBox _titleDetailedTextbox;

        public OrganizationDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (OrganizationDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();

            var errorManager = new DxPropertyErrorManager(this)
            {
                DataSource = _viewModel
            };

            // The error manager's data source is the view model, so Title validation errors are
            // tied to this editor.
            _titleDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title);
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
            var resources = new ComponentResourceManager(typeof(OrganizationDetailView));
            garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            _titleDetailedTextbox = new GarvanexTextBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            garvanexTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(garvanexTableLayoutPanel1);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.Controls.Add(_titleDetailedTextbox, 0, 0);
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
            _titleDetailedTextbox.EditMaximumSize = new Size(380, 0);
            _titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // OrganizationDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "OrganizationDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
