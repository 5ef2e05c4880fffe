/*
 * Shows the last step of the server setup wizard, telling the user that setup has finished and
 * offering a single OK button. The constructor builds every control, taking sizes, text and the
 * panel image from the class's resource file. BindViewModel then ties the header caption to the
 * view model's Step and the OK button to its exit command. Dispose releases the components
 * container along with the view.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ServerSetupWizard
{
	/// <summary>
	/// A view displayed after successfully setting up a management server.
	/// </summary>
    public class ServerSetupCompletedView : ServerSetupWizardStepView
    {
        private IContainer components = null;
        private global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private global::Garvanex.Controls.UserControls.GarvanexViewFooterControl _footer;
        /// <summary>
        /// Protected so derived views can reach the footer table; RightCommandPanel sits in its
        /// column 1, row 0.
        /// </summary>
        protected internal GarvanexTableLayoutPanel _bottomTableLayout;
        protected GarvanexFlowLayoutPanel RightCommandPanel;
        /// <summary>
        /// The only command on this step; its click is routed through the bound exit command rather
        /// than a local handler.
        /// </summary>
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _ok;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexLabel _info;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerSetupCompletedView"/> class.
        /// </summary>
        public ServerSetupCompletedView()
        {
           // BindViewModel reads _header and _ok, so they are null until this has run.
           InitializeComponent();
        }

        /// <summary>
        /// Localized name placed after the step number in the header caption.
        /// </summary>
        protected override string GetStepName()
        {
            // The header caption pairs this name with the step number, for example the number from
            // Step followed by this text.
            return Resources.ServerSetupCompletedView_StepName;
        }

        protected override void BindViewModel()
        {
            // Rebuilt whenever the view model's Step changes, so the header always pairs the
            // current step number with this view's localized name.
            ControlBindings.AddOneWayBinding(
                _header,
                x => x.Text,
                this.ServerSetupWizardViewModel,
                x => x.Step,
                stepNumber => ServerSetupWizardStepViewHelper.GetStepCaption(
                                    stepNumber,
                                    GetStepName()));
            
            // The OK button runs the view model's exit command, which is how the user closes the
            // wizard from this step.
            this.ControlBindings.AddCommandBinding(
                _ok,
                ServerSetupWizardViewModel.ExitCommand);
        }

        /// <summary>
        /// components is set only in InitializeComponent; the null check covers a view disposed
        /// before that ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control Layout

        /// <summary>
        /// Only style kinds, colors, borders and the 20,20 image offset are set in code; bounds,
        /// text and the image are read from resources by name, so each ApplyResources key must
        /// match an entry there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(ServerSetupCompletedView));
            this._footer = new global::Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._info = new Garvanex.Controls.Controls.GarvanexLabel();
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
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle =
                Garvanex.Controls.Helpers.ControlStyleKind.ContentPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            c.ApplyResources(this._ok, "_ok");
            this._ok.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.ButtonPanel;
            this._ok.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Flat;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            c.ApplyResources(this._header, "_header");
            c.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode =
                global::Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Header;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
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
            this._table.Controls.Add(this._info, 1, 3);
            this._table.Name = "_table";
            this._table.SetColumnSpan(this._caption, 2);
            this._caption.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.Title;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Title;
            c.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            c.ApplyResources(this._info, "_info");
            this._table.SetColumnSpan(this._info, 2);
            this._info.GarvanexControlProperties.ControlStyle =
                global::Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._info.GarvanexControlProperties.UiStyleConrtollerStyle =
                global::Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._info.Name = "_info";
            c.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ServerSetupCompletedView";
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
