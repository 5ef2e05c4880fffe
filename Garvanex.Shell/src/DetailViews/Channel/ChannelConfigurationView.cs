/*
 * Shows a channel configuration page with a heading above a label and two buttons, one opening
 * channel properties and one opening the device in a browser. The view model arrives through the
 * ViewModel property. On load outside design mode, the buttons are bound to its two commands and a
 * property error manager is attached to it, so the view model must be assigned before the control
 * loads.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;


namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class ChannelConfigurationView : DetailPageView
    {
        private ChannelConfigurationViewModel _viewModel;
        private IContainer components;
        private GarvanexTableLayoutPanel _innerTableLayout1;
        private GarvanexLabel garvanexLabel1;
        private GarvanexSimpleButton _openProperties;
        private GarvanexTableLayoutPanel _tableLayout;
        private GarvanexHeading2 garvanexHeading21;
        private GarvanexSimpleButton _openDeviceInBrowser;

        public ChannelConfigurationView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws for any value that is not a ChannelConfigurationViewModel; null
            // passes through.
            set { _viewModel = (ChannelConfigurationViewModel) value; }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // In the designer there is no view model, so binding and base.OnLoad are both skipped.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
            var errorManager = new DxPropertyErrorManager(this);
            errorManager.DataSource = _viewModel;
        }

        private void BindViewModel()
        {
            // Reading Handle creates the window handle if needed; the view model passes this value
            // to ShowChannelProperties.
            _viewModel.Handle = Handle.ToInt32();
            ControlBindings.AddCommandBinding(_openProperties, _viewModel.OpenChannelPropertiesCommand);
            ControlBindings.AddCommandBinding(_openDeviceInBrowser, _viewModel.OpenDeviceInBrowserCommand);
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
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ChannelConfigurationView));
            _innerTableLayout1 = new GarvanexTableLayoutPanel();
            _openDeviceInBrowser = new GarvanexSimpleButton();
            garvanexLabel1 = new GarvanexLabel();
            _openProperties = new GarvanexSimpleButton();
            _tableLayout = new GarvanexTableLayoutPanel();
            garvanexHeading21 = new GarvanexHeading2();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayout1.SuspendLayout();
            _tableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_tableLayout);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayout1
            // 
            resources.ApplyResources(_innerTableLayout1, "_innerTableLayout1");
            _innerTableLayout1.Controls.Add(_openDeviceInBrowser, 0, 2);
            _innerTableLayout1.Controls.Add(garvanexLabel1, 0, 0);
            _innerTableLayout1.Controls.Add(_openProperties, 0, 1);
            _innerTableLayout1.Name = "_innerTableLayout1";
            // 
            // _openDeviceInBrowser
            // 
            resources.ApplyResources(_openDeviceInBrowser, "_openDeviceInBrowser");
            _openDeviceInBrowser.GarvanexControlProperties.ControlStyle = ControlStyleKind.Button;
            _openDeviceInBrowser.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            _openDeviceInBrowser.Name = "_openDeviceInBrowser";
            // 
            // garvanexLabel1
            // 
            garvanexLabel1.Appearance.Font = (Font)resources.GetObject("garvanexLabel1.Appearance.Font");
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            garvanexLabel1.GarvanexControlProperties.ControlStyle = ControlStyleKind.Label;
            garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Label;
            garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _openProperties
            // 
            resources.ApplyResources(_openProperties, "_openProperties");
            _openProperties.GarvanexControlProperties.ControlStyle = ControlStyleKind.Button;
            _openProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Button;
            _openProperties.Name = "_openProperties";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(_tableLayout, "_tableLayout");
            _tableLayout.Controls.Add(garvanexHeading21, 0, 0);
            _tableLayout.Controls.Add(_innerTableLayout1, 0, 1);
            _tableLayout.Name = "_tableLayout";
            // 
            // garvanexHeading21
            // 
            resources.ApplyResources(garvanexHeading21, "garvanexHeading21");
            garvanexHeading21.Name = "garvanexHeading21";
            // 
            // ChannelConfigurationView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ChannelConfigurationView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayout1.ResumeLayout(false);
            _innerTableLayout1.PerformLayout();
            _tableLayout.ResumeLayout(false);
            _tableLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
