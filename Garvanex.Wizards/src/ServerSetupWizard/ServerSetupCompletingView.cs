/*
 * Shows the wizard step that is displayed while the management server is being set up, with a
 * caption and info text over an image and a single Cancel button. The constructor creates all
 * controls, drawing layout and text from resources. BindViewModel keeps the header caption in step
 * with the view model's Step and routes Cancel to its cancel command. Dispose frees the components
 * container with the view.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ServerSetupWizard
{
	/// <summary>
	/// A view displayed while setting up a management server.
	/// </summary>
    public class ServerSetupCompletingView : ServerSetupWizardStepView
    {
        private IContainer components = null;
        private global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private global::Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        /// <summary>
        /// Exposed to derived views so they can add to the footer table; the command panel occupies
        /// its column 1, row 0.
        /// </summary>
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        /// <summary>
        /// The footer's only button; clicks go through the bound cancel command, so no click
        /// handler is attached here.
        /// </summary>
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        /// <summary>
        /// Set to accept HTML markup in its text, and placed in row 2 of _table spanning two
        /// columns below the caption in row 1.
        /// </summary>
        private Garvanex.Controls.Controls.GarvanexLabel _info;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSetupCompletingView"/> class.
        /// </summary>
        public ServerSetupCompletingView()
        {
            // Must run first, because the bindings made later dereference _header and _cancel.
            InitializeComponent();
        }

        /// <summary>
        /// Localized name placed after the step number in the header caption.
        /// </summary>
        protected override string GetStepName()
        {
            // Resource text that GetStepCaption joins with the current step number for the header.
            return Resources.ServerSetupCompletingView_StepName;
        }

        protected override void BindViewModel()
        {
            // The caption follows Step, so the header tracks the current step number and shows it
            // with this view's localized name.
            ControlBindings.AddOneWayBinding(
                _header,
                x => x.Text,
                this.ServerSetupWizardViewModel,
                x => x.Step,
                stepNumber => ServerSetupWizardStepViewHelper.GetStepCaption(
                                    stepNumber,
                                    GetStepName()));
            
            // The footer's single button is bound to the view model's cancel command, letting the
            // user stop setup while it is in progress.
            this.ControlBindings.AddCommandBinding(
                _cancel,
                ServerSetupWizardViewModel.CancelCommand);
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null if InitializeComponent never assigned it, so only a created
            // container is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control Layout

        /// <summary>
        /// Layout is suspended on every container while resources and styles are applied, then
        /// resumed once, so the step is laid out a single time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupCompletingView));
            this._footer = new global::Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
            this._header = new global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            this.SuspendLayout();
            c.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            c.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Name = "Panel";
            c.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            c.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle =
                Garvanex.Controls.Helpers.ControlStyleKind.ContentPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            c.ApplyResources(this._cancel, "_cancel");
            this._cancel.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.ButtonPanel;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Flat;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            c.ApplyResources(this._panel, "_panel");
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImage = ((System.Drawing.Image)(c.GetObject("_panel.ContentImage")));
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
            this._panel.Controls.Add(this._table);
            this._panel.Name = "_panel";
            c.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._caption, 1, 1);
            this._table.Controls.Add(this._info, 1, 2);
            this._table.Name = "_table";
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.Title;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Title;
            c.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            this._info.AllowHtmlString = true;
            c.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 2);
            this._info.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._info.Cursor = System.Windows.Forms.Cursors.Default;
            this._info.Name = "_info";
            c.ApplyResources(this._header, "_header");
            c.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode =
                global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Header;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            c.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ServerSetupCompletingView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
