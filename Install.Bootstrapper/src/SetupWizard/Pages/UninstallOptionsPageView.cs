/*
 * Builds a wizard page with two check boxes, keep configuration and keep license, and ties them
 * and the Previous, Next and Cancel buttons to the shared SetupWizardViewModel. The constructor
 * lays out the controls from resources through InitializeComponent. BindViewModel later adds the
 * command bindings and binds each box's EditValue to a view model flag. It also shows the license
 * box only when the package has a license. The header, footer, panel and button fields are
 * inherited from SetupWizardPageView.
 */
#region Using directives

using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using static Garvanex.Infrastructure.Bindings.Helpers;

#endregion

namespace Install.Bootstrapper.SetupWizard.Pages
{
    /// <summary>
    /// Lets the user choose what is kept before removal continues. Exit is hidden, which leaves
    /// Previous, Next and Cancel.
    /// </summary>
    public class UninstallOptionsPageView : SetupWizardPageView
    {
        #region Designer

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private global::Garvanex.Controls.Controls.GarvanexLabel _caption;
        private global::Garvanex.Controls.Controls.GarvanexLabel _description;
        private GarvanexCheckEdit _keepConfiguration;
        private GarvanexCheckEdit _keepLicense;

        #endregion

        #region Constructor

        public UninstallOptionsPageView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Calls the base first, then adds this page's bindings; the view model must be set by
        /// then, since every step here reads SetupWizardViewModel.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();
            this.ControlBindings.AddCommandBinding(this._previous, this.SetupWizardViewModel.PreviousCommand, BindingOptions.NotCanCheckDataContext);
            this.ControlBindings.AddCommandBinding(this._next, this.SetupWizardViewModel.NextCommand, BindingOptions.NotCanCheckDataContext);
            this.ControlBindings.AddCommandBinding(this._cancel, this.SetupWizardViewModel.CancelCommand, BindingOptions.NotCanCheckDataContext);
            // OnPropertyChanged writes each tick straight to the view model without waiting for
            // validation, so Next sees the current choice.
            this.ControlBindings.AddBinding(this._keepLicense, (Expression<System.Func<GarvanexCheckEdit, object>>)( x => x.EditValue), this.SetupWizardViewModel, x => x.KeepLicense, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(this._keepConfiguration, (Expression<System.Func<GarvanexCheckEdit, object>>)(x => x.EditValue), this.SetupWizardViewModel, x => x.KeepConfiguration, DataSourceUpdateMode.OnPropertyChanged);

            // Visibility is read once here and is not bound, so a later change to HasLicense is
            // not reflected. A hidden box stays bound, and KeepLicense keeps whatever value the
            // view model already holds.
            this._keepLicense.Visible = this.SetupWizardViewModel.PackageInfo.HasLicense;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every SuspendLayout and BeginInit at the top is matched by a ResumeLayout or EndInit at
        /// the end, so layout runs once after all resources are applied; the two check boxes sit in
        /// column 1, rows 3 and 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UninstallOptionsPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._keepConfiguration = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._keepLicense = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._keepConfiguration.Properties.BeginInit();
            this._keepLicense.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._table);
            resources.ApplyResources(this._panel, "_panel");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._description, 1, 2);
            this._table.Controls.Add(this._keepConfiguration, 1, 3);
            this._table.Controls.Add(this._keepLicense, 1, 4);
            this._table.Name = "_table";
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionBold;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionBold;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._table.SetColumnSpan(this._description, 2);
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DescriptionBold;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionBold;
            this._description.Name = "_description";
            // 
            // _keepConfiguration
            // 
            this._keepConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionBold;
            this._keepConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionBold;
            resources.ApplyResources(this._keepConfiguration, "_keepConfiguration");
            this._keepConfiguration.Name = "_keepConfiguration";
            this._keepConfiguration.Properties.AutoHeight = ((bool)(resources.GetObject("_keepConfiguration.Properties.AutoHeight")));
            this._keepConfiguration.Properties.AutoWidth = true;
            this._keepConfiguration.Properties.Caption = resources.GetString("_keepConfiguration.Properties.Caption");
            // 
            // _keepLicense
            // 
            this._keepLicense.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionBold;
            this._keepLicense.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionBold;
            resources.ApplyResources(this._keepLicense, "_keepLicense");
            this._keepLicense.Name = "_keepLicense";
            this._keepLicense.Properties.AutoHeight = ((bool)(resources.GetObject("_keepLicense.Properties.AutoHeight")));
            this._keepLicense.Properties.AutoWidth = true;
            this._keepLicense.Properties.Caption = resources.GetString("_keepLicense.Properties.Caption");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.IsExitVisible = false;
            this.Name = "UninstallOptionsPageView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._keepConfiguration.Properties.EndInit();
            this._keepLicense.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
