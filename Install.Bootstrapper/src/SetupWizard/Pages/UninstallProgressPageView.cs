/*
 * Shows the removal in progress with a marquee bar and a percentage label, leaving Cancel as the
 * only button bound to a command. InitializeComponent lays out the caption, description, image
 * panel, marquee and label from resources. BindViewModel then binds Cancel to the view model's
 * CancelCommand and the label to its progress value.
 */
#region Using directives

using System;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings;
using System.Linq.Expressions;
using Garvanex.Controls.Controls;
using static Garvanex.Infrastructure.Bindings.Helpers;
using Install.Bootstrapper.Properties;

#endregion

namespace Install.Bootstrapper.SetupWizard.Pages
{
    /// <summary>
    /// Page shown while the product is removed. Next, Previous and Exit are hidden in
    /// InitializeComponent, so Cancel is the only way out.
    /// </summary>
    public class UninstallProgressPageView : SetupWizardPageView
    {
        #region Designer

        private global::System.ComponentModel.IContainer components;

        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private global::Garvanex.Controls.Controls.GarvanexLabel _caption;
        private global::Garvanex.Controls.Controls.GarvanexLabel _description;
        private global::Garvanex.Controls.Controls.GarvanexLabel _progress;
        /// <summary>
        /// Table layout panel used for its background image, placed in row 3 above the marquee bar.
        /// </summary>
        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _label;
        private global::Garvanex.Controls.Controls.GarvanexMarqueeProgressbar _marqueeProgress;

        #endregion

        #region Constructor

        public UninstallProgressPageView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Runs the base binding first; only Cancel gets a command binding, matching the other
        /// footer buttons being hidden.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();
            this.ControlBindings.AddCommandBinding(this._cancel, this.SetupWizardViewModel.CancelCommand, BindingOptions.NotCanCheckDataContext, null);
            // The label text is rebuilt from OverallProgressPercenatage through the resource
            // format string each time the view model reports a change.
            this.ControlBindings.AddBinding(this._progress, x => x.Text, this.SetupWizardViewModel, x => x.OverallProgressPercenatage, (x) => String.Format(Resources.UninstallProgressPageView_Progress_Format, x));
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base cleanup runs either
            // way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cells are chosen by the row argument, not by the order of Add, so _progress lands in row
        /// 5 below the marquee bar in row 4 although it is added earlier.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UninstallProgressPageView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._progress = new Garvanex.Controls.Controls.GarvanexLabel();
            this._label = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._marqueeProgress = new Garvanex.Controls.Controls.GarvanexMarqueeProgressbar();
            this._footer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgress.Properties)).BeginInit();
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
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._description, 1, 2);
            this._table.Controls.Add(this._progress, 1, 5);
            this._table.Controls.Add(this._label, 1, 3);
            this._table.Controls.Add(this._marqueeProgress, 1, 4);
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
            // _progress
            // 
            this._progress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this._progress, "_progress");
            this._table.SetColumnSpan(this._progress, 2);
            this._progress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionBold;
            this._progress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CaptionBold;
            this._progress.Name = "_progress";
            // 
            // _label
            // 
            this._label.BackgroundImage = Garvanex.Images.bg_150_disk;
            resources.ApplyResources(this._label, "_label");
            this._table.SetColumnSpan(this._label, 2);
            this._label.Name = "_label";
            // 
            // _marqueeProgress
            // 
            this._table.SetColumnSpan(this._marqueeProgress, 2);
            this._marqueeProgress.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DescriptionBold;
            this._marqueeProgress.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionBold;
            resources.ApplyResources(this._marqueeProgress, "_marqueeProgress");
            this._marqueeProgress.Name = "_marqueeProgress";
            this._marqueeProgress.Properties.ShowTitle = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.IsExitVisible = false;
            this.IsNextVisible = false;
            this.IsPreviousVisible = false;
            this.Name = "UninstallProgressPageView";
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
