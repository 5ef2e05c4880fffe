using System;

using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupDetailView : DetailPageView
    {
        private LdapGroupDetailViewModel _viewModel;

        private System.ComponentModel.IContainer components;

        private GarvanexFlowLayoutPanel _flowLayoutPanel;
        private GarvanexIconEditBox _title;

        public LdapGroupDetailView()
        {
            InitializeComponent();
            _viewModel = new LdapGroupDetailViewModel();
        }

        public override object ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                _viewModel = (LdapGroupDetailViewModel)value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();

            var errorManager = new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel };
            Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_title.GarvanexIconTextEditButton.IconTextEdit, errorManager);
        }

        private void BindViewModel()
        {
            ControlBindings.AddBinding(_title.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.AddCommandBinding(_title.GarvanexIconTextEditButton.SimpleButton, _viewModel.SelectLdapGroupCommand);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _flowLayoutPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            _title=new GarvanexIconEditBox();

            ((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _flowLayoutPanel.SuspendLayout();

            this.SuspendLayout();

            //
            // _panel
            //
            Panel.AutoSize = true;
            
            Panel.Controls.Add(_flowLayoutPanel);

            Panel.Size = new System.Drawing.Size(420, 100);
            //
            // _scrollableControl
            //
            ScrollableControl.Size = new System.Drawing.Size(721, 226);

            //
            // _flowLayoutPanel
            //
            _flowLayoutPanel.AutoScroll = true;
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            _flowLayoutPanel.Controls.Add(_title);

            _flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

            _flowLayoutPanel.Location = new System.Drawing.Point(10, 10);
            _flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _flowLayoutPanel.Name = "_flowLayoutPanel";
            _flowLayoutPanel.Size = new System.Drawing.Size(400, 80);
            _flowLayoutPanel.TabIndex = 3;
            _flowLayoutPanel.WrapContents = false;

            //
            // _title
            //

            _title.AutoSize = true;
            _title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _title.ButtonText = "Change...";
            _title.Caption = "External group";
            _title.Description = "External group";
            _title.Dock = System.Windows.Forms.DockStyle.Fill;
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _title.IsButtonVisible = true;
            _title.Location = new System.Drawing.Point(0, 0);
            _title.Margin = new System.Windows.Forms.Padding(0);
            _title.MinimumSize = new System.Drawing.Size(400, 0);
            _title.Name = "_title";
            _title.Size = new System.Drawing.Size(400, 77);
            _title.TabIndex = 7;

            //
            // LdapGroupDetailView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LdapGroupDetailView";
            this.Size = new System.Drawing.Size(721, 226);

            ((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _flowLayoutPanel.ResumeLayout(false);
            _flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
