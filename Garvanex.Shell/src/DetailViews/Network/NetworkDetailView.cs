/*
 * Edit form for a network record, with text boxes for title, local mask and public address. OnLoad
 * binds each box's text to the matching view model property. It then attaches one shared error
 * manager, fed by the view model, to all three boxes. No view model is created here, so the
 * ViewModel property must be set before the control loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Network
{
    public class NetworkDetailView : DetailPageView
    {
        private NetworkDetailViewModel _viewModel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private GarvanexTextBox _title;
        private GarvanexTextBox _localMask;
        private GarvanexTextBox _publicIp;

        public NetworkDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            set { _viewModel = (NetworkDetailViewModel)value; }
        }

        /// <summary>
        /// The design-mode check comes before base.OnLoad, so in the designer the base class's load
        /// handling is skipped along with the bindings.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            if ( DesignMode )
                return;

            base.OnLoad( e );

            BindViewModel();

            var errorManager = new DxPropertyErrorManager( this ) { DataSource = _viewModel };

            DxBiningUtils.SetupErrorProvider( _title.TextEdit, errorManager );
            DxBiningUtils.SetupErrorProvider( _localMask.TextEdit, errorManager );
            DxBiningUtils.SetupErrorProvider( _publicIp.TextEdit, errorManager );
        }

        private void BindViewModel()
        {
            // Each binding takes the view model instance that is current at load time, so a view
            // model assigned later is not bound.
            ControlBindings.AddBinding( _title.TextEdit, x => x.Text, _viewModel, x => x.Title );
            ControlBindings.AddBinding( _localMask.TextEdit, x => x.Text, _viewModel, x => x.LocalMask );
            ControlBindings.AddBinding( _publicIp.TextEdit, x => x.Text, _viewModel, x => x.PublicIp );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager( typeof( NetworkDetailView ) );
            _innerTableLayoutPanel = new GarvanexTableLayoutPanel();
            _localMask = new GarvanexTextBox();
            _publicIp = new GarvanexTextBox();
            _title = new GarvanexTextBox();
            ( (ISupportInitialize)Panel ).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // Panel
            //
            resources.ApplyResources( Panel, "Panel" );
            Panel.Controls.Add( _innerTableLayoutPanel );
            //
            // ScrollableControl
            //
            resources.ApplyResources( ScrollableControl, "ScrollableControl" );
            //
            // _innerTableLayoutPanel
            //
            resources.ApplyResources( _innerTableLayoutPanel, "_innerTableLayoutPanel" );
            _innerTableLayoutPanel.Controls.Add( _localMask, 0, 1 );
            _innerTableLayoutPanel.Controls.Add( _publicIp, 0, 1 );
            _innerTableLayoutPanel.Controls.Add( _title, 0, 0 );
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            //
            // _localMask
            //
            resources.ApplyResources( _localMask, "_localMask" );
            _localMask.EditMaximumSize = new Size( 380, 0 );
            _localMask.Name = "_localMask";
            //
            // _publicIp
            //
            resources.ApplyResources( _publicIp, "_publicIp" );
            _publicIp.EditMaximumSize = new Size( 380, 0 );
            _publicIp.Name = "_publicIp";
            //
            // _title
            //
            resources.ApplyResources( _title, "_title" );
            _title.EditMaximumSize = new Size( 380, 0 );
            _title.Name = "_title";
            //
            // NetworkDetailView
            //
            resources.ApplyResources( this, "$this" );
            AutoScaleMode = AutoScaleMode.Font;
            Name = "NetworkDetailView";
            ( (ISupportInitialize)Panel ).EndInit();
            Panel.ResumeLayout( false );
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout( false );
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout( false );
            _innerTableLayoutPanel.PerformLayout();
            ResumeLayout( false );
        }
    }
}
