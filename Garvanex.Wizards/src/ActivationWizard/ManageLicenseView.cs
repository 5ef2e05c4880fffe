/*
 * Shows a wizard step where the user picks a license action from three check boxes and sees the
 * current license details. The constructor builds the controls and then maps each check box to an
 * ActivationType value. BindViewModel links that mapping to the view model's ActivationType, fills
 * the header, caption and read-only memo from the view model, and attaches the OK and Exit buttons
 * to its Next and Exit commands.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ActivationWizard
	{
	public partial class ManageLicenseView : ActivationWizardStepView
		{
		public ManageLicenseView()
			{
			InitializeComponent();

			// This has to run after InitializeComponent, because the CheckEdit members are only
			// created there.
			_radioEditGroup = new CheckEditGroup<ActivationType>
				{
					{_upgradeOnline.CheckEdit, ActivationType.UpgradeOnline},
					{_upgradeOffline.CheckEdit, ActivationType.UpgradeOffline},
					{_remove.CheckEdit, ActivationType.Remove}
				};
			}

		private readonly CheckEditGroup<ActivationType> _radioEditGroup;

		#region BindViewModel
		protected override string GetStepName()
			{
			return Resources.ManageLicenseView_StepName;
			}

		protected override void BindViewModel()
			{
			ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value, LicenseActivationWizardViewModel, x => x.ActivationType);

			// The header is rebuilt from the step number and this step's name whenever Step
			// changes.
			ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
			// The edition value is inserted into the caption format string from resources.
			ControlBindings.AddOneWayBinding(_caption, x => x.Text, LicenseActivationWizardViewModel, x => x.Edition, x => string.Format(Resources.ManageLicenseView_Caption_Format, x));
			ControlBindings.AddOneWayBinding(_license, x => x.Text, LicenseActivationWizardViewModel, x => x.LicenseDetails);

			ControlBindings.AddCommandBinding(_ok, LicenseActivationWizardViewModel.NextCommand);
			ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
			}
		#endregion
		}

	partial class ManageLicenseView
		{
		protected override void Dispose(bool disposing)
			{
			// components is null until InitializeComponent has run.
			if (disposing && components != null)
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		#region Component Designer generated code
		/// <summary>
		/// Each control is placed at an explicit row, so the display order is caption, license,
		/// online, offline, then remove, whatever the Add order.
		/// </summary>
		private void InitializeComponent()
			{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageLicenseView));
			this._footer = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
			this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._ok = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._exit = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this._license = new Garvanex.Controls.Controls.GarvanexMemoEdit();
			this._upgradeOnline = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._remove = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._upgradeOffline = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
			this._panel.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._license.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// _footer
			// 
			resources.ApplyResources(this._footer, "_footer");
			this._footer.Name = "_footer";
			// 
			// _footer.Panel
			// 
			resources.ApplyResources(this._footer.Panel, "_footer.Panel");
			this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._footer.Panel.Controls.Add(this._bottomTableLayout);
			this._footer.Panel.Name = "Panel";
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
			this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
			this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
			this._bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// RightCommandPanel
			// 
			resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
			this.RightCommandPanel.Controls.Add(this._ok);
			this.RightCommandPanel.Controls.Add(this._exit);
			this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WizardFragmentContainer;
			this.RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _ok
			// 
			resources.ApplyResources(this._ok, "_ok");
			this._ok.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WizardCommandButton;
			this._ok.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.WizardCommandButtonStyle;
			this._ok.Name = "_ok";
			this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _exit
			// 
			resources.ApplyResources(this._exit, "_exit");
			this._exit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WizardCommandButton;
			this._exit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.WizardCommandButtonStyle;
			this._exit.Name = "_exit";
			this._exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.WizardStep;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			this._header.TabStop = false;
			// 
			// _panel
			// 
			resources.ApplyResources(this._panel, "_panel");
			this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._panel.ContentImage = ((System.Drawing.Image)(resources.GetObject("_panel.ContentImage")));
			this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
			this._panel.ContentImageOffset = new System.Drawing.Point(20, 20);
			this._panel.Controls.Add(this._table);
			this._panel.Name = "_panel";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._caption, 1, 1);
			this._table.Controls.Add(this._license, 1, 2);
			this._table.Controls.Add(this._upgradeOnline, 1, 4);
			this._table.Controls.Add(this._remove, 1, 6);
			this._table.Controls.Add(this._upgradeOffline, 1, 5);
			this._table.Name = "_table";
			// 
			// _caption
			// 
			this._table.SetColumnSpan(this._caption, 2);
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ParagraphStandard;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.HeaderLabel;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.Name = "_caption";
			// 
			// _license
			// 
			this._license.AutoHeight = true;
			this._license.AutoScrollBars = true;
			this._license.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ParagraphPrimary;
			this._license.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MemoEdit;
			resources.ApplyResources(this._license, "_license");
			this._license.Name = "_license";
			this._license.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this._license.Properties.LinesCount = 5;
			this._license.Properties.ReadOnly = true;
			this._license.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			// 
			// _upgradeOnline
			// 
			resources.ApplyResources(this._upgradeOnline, "_upgradeOnline");
			this._upgradeOnline.Checked = false;
			this._upgradeOnline.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
			this._table.SetColumnSpan(this._upgradeOnline, 2);
			this._upgradeOnline.IsDescriptionVisible = true;
			this._upgradeOnline.Name = "_upgradeOnline";
			// 
			// _remove
			// 
			resources.ApplyResources(this._remove, "_remove");
			this._remove.Checked = false;
			this._remove.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
			this._table.SetColumnSpan(this._remove, 2);
			this._remove.IsDescriptionVisible = true;
			this._remove.Name = "_remove";
			// 
			// _upgradeOffline
			// 
			resources.ApplyResources(this._upgradeOffline, "_upgradeOffline");
			this._upgradeOffline.Checked = false;
			this._upgradeOffline.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
			this._table.SetColumnSpan(this._upgradeOffline, 2);
			this._upgradeOffline.IsDescriptionVisible = true;
			this._upgradeOffline.Name = "_upgradeOffline";
			// 
			// ManageLicenseView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "ManageLicenseView";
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
			((System.ComponentModel.ISupportInitialize)(this._license.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

			}
		#endregion

		private System.ComponentModel.IContainer components;
		private GarvanexViewHeaderControl _header;
		private GarvanexViewFooterControl _footer;
		protected internal GarvanexTableLayoutPanel _bottomTableLayout;
		protected GarvanexFlowLayoutPanel RightCommandPanel;
		protected GarvanexSimpleButton _ok;
		protected GarvanexSimpleButton _exit;
		private GarvanexPanel _panel;
		private GarvanexTableLayoutPanel _table;
		private GarvanexLabel _caption;
		private GarvanexMemoEdit _license;
		private GarvanexCheckBox _upgradeOnline;
		private GarvanexCheckBox _remove;
		private GarvanexCheckBox _upgradeOffline;
		}
	}
