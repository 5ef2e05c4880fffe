/*
 * Extends the action detail page with a title box and two pickers, one for a target and one for
 * the map it is highlighted on. The view model is kept in a typed field. The base class's load
 * step calls OnBindViewModel after binding the action type, and that is where these controls are
 * wired to the view model. Each picker shows a title and an image from the view model and runs a
 * view model command when its button is clicked.
 */
namespace Garvanex.Shell.Views.DetailViews.Action
{
    using System.Windows.Forms;

    using Controls.Helpers;

    public class HighlightOnMapActionDetailView : ActionDetailView
    {
        private HighlightOnMapActionDetailViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.UserControls.GarvanexIconEditBox _target;
        private Controls.UserControls.GarvanexIconEditBox _highlightOn;

        public HighlightOnMapActionDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
            {
                get
                    {
                        return _viewModel;
                    }
                set
                    {
                        // The cast throws for any other type. The value must be set before load,
                        // because OnBindViewModel reads this field.
                        _viewModel = (HighlightOnMapActionDetailViewModel)value;
                    }
            }

        protected override void OnBindViewModel()
        {
            // Only the title is bound two-way; the target and map fields are only displayed, and
            // their buttons run the view model commands.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.TargetTitle, false);
            ControlBindings.AddOneWayBinding(_target.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.TargetImage, false);
            
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);

            ControlBindings.AddOneWayBinding(_highlightOn.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.MapTitle, false);
            ControlBindings.AddOneWayBinding(_highlightOn.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.MapImage, false);
            
            ControlBindings.AddCommandBinding(_highlightOn.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeVideoWallCommand);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighlightOnMapActionDetailView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._highlightOn = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._garvanexTableLayoutPanel1, 0);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._highlightOn, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _highlightOn
            // 
            resources.ApplyResources(this._highlightOn, "_highlightOn");
            this._highlightOn.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._highlightOn.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._highlightOn.IsButtonVisible = true;
            this._highlightOn.Name = "_highlightOn";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // HighlightOnMapActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HighlightOnMapActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
