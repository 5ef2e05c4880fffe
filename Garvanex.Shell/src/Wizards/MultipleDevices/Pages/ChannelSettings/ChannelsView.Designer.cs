namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings
{
    partial class ChannelsView
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelsView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._channelName = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._recordingSettings = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._applyButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._scrollable, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._commandFlowLayout, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._line1, 0, 1);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _scrollable
            // 
            this._scrollable.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._channelName, 0, 0);
            this._innerTableLayout.Controls.Add(this._recordingSettings, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _channelName
            // 
            resources.ApplyResources(this._channelName, "_channelName");
            this._channelName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._channelName.Name = "_channelName";
            // 
            // _recordingSettings
            // 
            resources.ApplyResources(this._recordingSettings, "_recordingSettings");
            this._recordingSettings.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingSettings.IsButtonVisible = true;
            this._recordingSettings.Name = "_recordingSettings";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._applyButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._cancelButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // ChannelsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._garvanexTableLayoutPanel1);
            this.Name = "ChannelsView";
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexLine _line1;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancelButton;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _applyButton;
        private Garvanex.Controls.UserControls.GarvanexTextBox _channelName;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _recordingSettings;
    }
}
