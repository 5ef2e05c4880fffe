using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common {
    public class LimitiationView : Garvanex.Controls.Controls.GarvanexXtraView {
        private System.ComponentModel.IContainer components = null;
        private GarvanexPanel        _panel;
        private GarvanexTableLayoutPanel _tableLayout;
        private GarvanexLabel        _caption;
        private GarvanexLabel        _content;
        private GarvanexLabel        _contact;
        private GarvanexSimpleButton _manageLicense;
        private GarvanexFlowLayoutPanel _controls;

        public LimitiationView() {
            InitializeComponent();

            // associate view model type
            this.ViewModelType = typeof(LimitiationViewModel);

            // make htmls to be able work with svg images
            this._content.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore32.ImageCollection;
        }

        public new LimitiationViewModel LimitiationViewModel {
            get {
                return (LimitiationViewModel)this.ViewModel;
            }
        }

        protected override void UnbindViewModel() {

            // remove all bindings
            this.ControlBindings.Clear();
        }

        protected override void BindViewModel() {

            // labels
            this.ControlBindings.AddOneWayBinding(this._caption, x => x.Text, this.LimitiationViewModel, x => x.Caption, false);
            this.ControlBindings.AddOneWayBinding(this._content, x => x.Text, this.LimitiationViewModel, x => x.Content, false);

            // links
            this.ControlBindings.AddCommandBinding(this._manageLicense, this.LimitiationViewModel.ManageLicenseCommand, BindingOptions.Disable);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code (Partial)
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LimitiationView));
            this._panel = new GarvanexPanel();
            this._tableLayout = new GarvanexTableLayoutPanel();
            this._caption = new GarvanexLabel();
            this._content = new GarvanexLabel();
            this._contact = new GarvanexLabel();
            this._manageLicense = new GarvanexSimpleButton();
            this._controls = new GarvanexFlowLayoutPanel();
            this._panel.BeginInit();
            this._panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            resources.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = Images.bg_150_alert;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(-25, 15);
            this._panel.Controls.Add(this._tableLayout);
            this._panel.Name = "_panel";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.BackColor = System.Drawing.Color.Transparent;
            this._tableLayout.Controls.Add(this._caption, 1, 1);
            this._tableLayout.Controls.Add(this._content, 1, 2);
            this._tableLayout.Controls.Add(this._contact, 1, 3);
            this._tableLayout.Controls.Add(this._controls, 1, 4);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _caption
            // 
            this._caption.AllowHtmlString = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BannerLabel;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dashboard_Body_Header;
            this._caption.Cursor = Cursors.Default;
            this._caption.Name = "_caption";
            // 
            // _content
            // 
            this._content.AllowHtmlString = true;
            this._content.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GeneralBannerLabel;
            this._content.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.WizardDefault;
            resources.ApplyResources(this._content, "_content");
            this._content.Name = "_content";
            // 
            // _contact
            // 
            this._contact.AllowHtmlString = true;
            resources.ApplyResources(this._contact, "_contact");
            this._contact.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GeneralBannerLabel;
            this._contact.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.WizardLink;
            this._contact.Cursor = Cursors.Hand;
            this._contact.Name = "_contact";
            //
            // _manageLicense
            //
            resources.ApplyResources(this._manageLicense, "_manageLicense");
            this._manageLicense.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NavigationButton;
            this._manageLicense.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BodyNavigationButton;
            this._manageLicense.Name = "_manageLicense";
            // 
            // _controls
            // 
            resources.ApplyResources(this._controls, "_controls");
            this._controls.Controls.Add(this._manageLicense);
            this._controls.Name = "_controls";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.DoubleBuffered = true;
            this.Name = "LimitiationView";
            this._panel.EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._controls.ResumeLayout(false);
            this._controls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion //Windows Form Designer generated code (Partial)
    }
}
