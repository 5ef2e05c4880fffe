/*
 * Final wizard page with a caption, a description, a language label and four step items that are
 * all marked done. It hides the Cancel, Next and Previous buttons and binds the exit button to
 * ExitCommand. InitializeComponent builds the layout from resources and hooks the Load handler,
 * which sizes the scroll area of the steps once the page loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Install.Bootstrapper.SetupWizard.Pages
{
    /// <summary>
    /// Page shown when the install over existing data has completed.
    /// </summary>
    public class ExistingDataInstallCompletedPageView : SetupWizardPageView
    {
        #region Fields
        /// <summary>
        /// Holds designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexLabel _description;
        private Garvanex.Controls.Controls.GarvanexLabel _installLanguageLabel;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _steps;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _stepsTable;
        private Garvanex.Controls.UserControls.GarvanexWizardItem _step4;
        private Garvanex.Controls.UserControls.GarvanexWizardItem _step3;
        private Garvanex.Controls.UserControls.GarvanexWizardItem _step1;
        private Garvanex.Controls.UserControls.GarvanexWizardItem _step2;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExistingDataInstallCompletedPageView"/> class.
        /// </summary>
        public ExistingDataInstallCompletedPageView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hooked to Load in InitializeComponent. It sets the scroll control's height to the step
        /// table's minimum height, so the visible area matches the space the four step items need.
        /// </summary>
        private void WelcomePageView_Load(object sender, EventArgs e)
        {
            _steps.Height = _stepsTable.MinimumSize.Height;
        }
                
        /// <summary>
        /// Binds the view.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            // _exit comes from the base page; with ShowDialogIfCancelled the binding may show a
            // dialog when the command is cancelled.
            ControlBindings.AddCommandBinding(_exit, SetupWizardViewModel.ExitCommand, BindingOptions.ShowDialogIfCancelled);
        }

        /// <summary>
        /// Unbinds the view.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Only the base unbinding runs; this page adds no state that needs removing.
            base.UnbindViewModel();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The base Dispose runs in both cases, so controls owned by the base page are still
            // released when disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended on every container before children are added and resumed afterwards.
        /// The steps are added out of order, but their cells place step1 to step4 in rows 0 to 3.
        /// All four use IsDone true with the same done color.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistingDataInstallCompletedPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._steps = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._stepsTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._step2 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this._step4 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this._step3 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this._step1 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._installLanguageLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this._steps.SuspendLayout();
            this._stepsTable.SuspendLayout();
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
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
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
            this._table.Controls.Add(this._steps, 1, 3);
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._description, 1, 2);
            this._table.Controls.Add(this._installLanguageLabel, 1, 4);
            this._table.Name = "_table";
            // 
            // _steps
            // 
            this._table.SetColumnSpan(this._steps, 2);
            this._steps.Controls.Add(this._stepsTable);
            resources.ApplyResources(this._steps, "_steps");
            this._steps.Name = "_steps";
            this._steps.TabStop = false;
            // 
            // _stepsTable
            // 
            resources.ApplyResources(this._stepsTable, "_stepsTable");
            this._stepsTable.Controls.Add(this._step2, 0, 1);
            this._stepsTable.Controls.Add(this._step4, 0, 3);
            this._stepsTable.Controls.Add(this._step3, 0, 2);
            this._stepsTable.Controls.Add(this._step1, 0, 0);
            this._stepsTable.Name = "_stepsTable";
            // 
            // _step2
            // 
            this._step2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_step2.Appearance.BackColor")));
            this._step2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._step2, "_step2");
            this._step2.DoneBackColor = System.Drawing.Color.FromArgb(137, 207, 154);
            this._step2.Image = Garvanex.Images.icon_32_backup;
            this._step2.IsDone = true;
            this._step2.Name = "_step2";
            this._step2.UndoneBackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // _step4
            // 
            this._step4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_step4.Appearance.BackColor")));
            this._step4.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._step4, "_step4");
            this._step4.DoneBackColor = System.Drawing.Color.FromArgb(137, 207, 154);
            this._step4.Image = Garvanex.Images.icon_32_permissions;
            this._step4.IsDone = true;
            this._step4.Name = "_step4";
            this._step4.UndoneBackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // _step3
            // 
            this._step3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_step3.Appearance.BackColor")));
            this._step3.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._step3, "_step3");
            this._step3.DoneBackColor = System.Drawing.Color.FromArgb(137, 207, 154);
            this._step3.Image = Garvanex.Images.icon_32_directory;
            this._step3.IsDone = true;
            this._step3.Name = "_step3";
            this._step3.UndoneBackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // _step1
            // 
            this._step1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_step1.Appearance.BackColor")));
            this._step1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._step1, "_step1");
            this._step1.DoneBackColor = System.Drawing.Color.FromArgb(137, 207, 154);
            this._step1.Image = Garvanex.Images.icon_32_licence_agreement;
            this._step1.IsDone = true;
            this._step1.Name = "_step1";
            this._step1.UndoneBackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // _caption
            // 
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._table.SetColumnSpan(this._description, 2);
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._description.Name = "_description";
            // 
            // _installLanguageLabel
            // 
            this._table.SetColumnSpan(this._installLanguageLabel, 2);
            this._installLanguageLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._installLanguageLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._installLanguageLabel, "_installLanguageLabel");
            this._installLanguageLabel.Name = "_installLanguageLabel";
            // 
            // ExistingDataInstallCompletedPageView
            // 
            resources.ApplyResources(this, "$this");
            this.IsCancelVisible = false;
            this.IsNextVisible = false;
            this.IsPreviousVisible = false;
            this.Name = "ExistingDataInstallCompletedPageView";
            this.Load += new System.EventHandler(this.WelcomePageView_Load);
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._steps.ResumeLayout(false);
            this._steps.PerformLayout();
            this._stepsTable.ResumeLayout(false);
            this._stepsTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
