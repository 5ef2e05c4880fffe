/*
 * Hosts the initial setup wizard as a dialog view bound to a WizardViewModel. The constructor
 * builds the designer layout and names the view model type. InitializeView sizes the view, and
 * BindViewModel ties labels and buttons to view model texts and commands. BindViewModel also
 * rebuilds the step list as one GarvanexWizardItem per step. UnbindViewModel drops every binding
 * that BindViewModel added, including the per-step ones.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Wizards.InitialSetup;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class WizardView : GarvanexXtraView, IDialogView, IView, IInitializeView
    {
        /// <summary>
        /// Set only by InitializeView and handed back through IInitializeView.InitialSize, so it
        /// stays empty until InitializeView has run.
        /// </summary>
        private Size _initialSize;
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _stepsDescription;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.Controls.GarvanexLabel _description;
        private Garvanex.Controls.Controls.GarvanexLabel _currentStepCaption;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _stepsScrollable;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _itemsTable;
        /// <summary>
        /// Designer sample rows; BindViewModel clears them from _itemsTable before adding the real
        /// steps.
        /// </summary>
        private Garvanex.Controls.UserControls.GarvanexWizardItem garvanexWizardItem3;
        private Garvanex.Controls.UserControls.GarvanexWizardItem garvanexWizardItem2;
        private Garvanex.Controls.UserControls.GarvanexWizardItem garvanexWizardItem1;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _stepTable;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _skipStep;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _nextStep;
        private Garvanex.Controls.Controls.GarvanexPanel _panel;
        private Garvanex.Controls.UserControls.GarvanexViewFooterControl garvanexViewFooterControl1;
        protected internal Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _launchClientButton;
        protected Garvanex.Controls.Controls.GarvanexSimpleButton _exitButton;

        public WizardView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides the Transparent back color the
            // designer gives this table.
            _bottomTableLayout.BackColor = UiGlobals.FooterBackColor;
            ViewModelType = typeof(WizardViewModel);
        }

        public WizardViewModel WizardViewModel
        {
            get { return (WizardViewModel)ViewModel; }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }

        /// <summary>
        /// Neither property returns a button, so the view supplies no accept or cancel button.
        /// </summary>
        public IButtonControl AcceptButton
        {    
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return null; }
        }

        void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
        {
            // Creates the control tree first, so the heights read below come from the built
            // controls.
            CreateControl();
            // Replaces the scroll area's height with the full items table height, then caps it at
            // the maximum. Example: proposed 500, scroll area 120, items 200 gives 580; with a
            // maximum of 560 the height is 560.
            int height = Math.Min(maximumSize.Height, proposedSize.Height - _stepsScrollable.Height + _itemsTable.Height);
            // Size.Empty asks the table for its unconstrained preferred width.
            _initialSize = new Size(_table.GetPreferredSize(Size.Empty).Width, height);
            Size = _initialSize;
        }

        Size IInitializeView.InitialSize
        {
            get { return _initialSize; }
        }

        protected override void BindViewModel()
        { 
            // One-way bindings push view model texts into the controls; edits in the controls are
            // not written back.
            ControlBindings.AddOneWayBinding(_header, x => x.Text, WizardViewModel, x => x.Header);
            ControlBindings.AddOneWayBinding(_caption, x => x.Text, WizardViewModel, x => x.Caption);
            ControlBindings.AddOneWayBinding(_description, x => x.Text, WizardViewModel, x => x.Description);
            ControlBindings.AddOneWayBinding(_stepsDescription, x => x.Text, WizardViewModel, x => x.StepsDescription);
            ControlBindings.AddOneWayBinding(_currentStepCaption, x => x.Text, WizardViewModel, x => x.CurrentStepActionDescription);
            ControlBindings.AddOneWayBinding(_nextStep, x => x.Text, WizardViewModel, x => x.CurrentStepCommandText);
            ControlBindings.AddOneWayBinding(_exitButton, x => x.Text, WizardViewModel, x => x.ExitCommandText);
            ControlBindings.AddCommandBinding(_nextStep, WizardViewModel.ExecuteNextStepCommand, BindingOptions.WithParameter);
            ControlBindings.AddCommandBinding(_skipStep, WizardViewModel.SkipNextStepCommand, BindingOptions.Show);
            ControlBindings.AddCommandBinding(_exitButton, WizardViewModel.ExitCommand, BindingOptions.WithParameter);
            ControlBindings.AddCommandBinding(_launchClientButton, WizardViewModel.LaunchClientCommand, BindingOptions.WithParameter);

            using (_itemsTable.NoLayout(true))
            {
                // Removes the designer rows and any rows from an earlier bind, so each bind starts
                // from an empty table.
                _itemsTable.Controls.Clear();
                _itemsTable.RowStyles.Clear();
                _itemsTable.AutoSize = true;

                foreach (var step in WizardViewModel.Steps)
                {
                    // Adds one auto-sized row per step; the new control goes into that row at
                    // column 0. For example, the third step lands in row 2 (Count 3 minus 1).
                    _itemsTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    var control = new GarvanexWizardItem
                    {
                        Image = step.Image,
                        Step = step.Caption,
                        Dock = DockStyle.Top,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        AutoSize = true,
                        Margin = new Padding(4),
                        DoneBackColor = Color.FromArgb(137, 207, 154),
                        UndoneBackColor = Color.WhiteSmoke
                    };

                    // Description and done state follow the step through bindings, while Image and
                    // Caption are copied once when the item is created.
                    ControlBindings.AddOneWayBinding(control, x => x.Description, step, x => x.Description);
                    ControlBindings.AddOneWayBinding(control, x => x.IsDone, step, x => x.IsCompleted);

                    _itemsTable.Controls.Add(control, 0, _itemsTable.RowStyles.Count - 1);
                }

                // Drops the outer margin at the top of the first item and the bottom of the last.
                // With a single step, both rules hit the same control and the later one wins,
                // leaving Padding(4,4,4,0). With no steps, neither branch runs.
                var item = _itemsTable.Controls.OfType<Control>().FirstOrDefault();
                if (item != null)
                {
                    item.Margin = new Padding(4, 0, 4, 4);
                }

                item = _itemsTable.Controls.OfType<Control>().LastOrDefault();
                if (item != null)
                {
                    item.Margin = new Padding(4, 4, 4, 0);
                }
            }
        }

        protected override void UnbindViewModel()
        {
            // Clears every binding at once, including the ones made for each step item.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the labels, the scroll area and the step buttons in column 2 of _table, rows 1 to
        /// 7. The exit and launch buttons go into the footer's right command panel, and the rest is
        /// loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardView));
            this.garvanexViewFooterControl1 = new Garvanex.Controls.UserControls.GarvanexViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._launchClientButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._exitButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._stepsDescription = new Garvanex.Controls.Controls.GarvanexLabel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._description = new Garvanex.Controls.Controls.GarvanexLabel();
            this._currentStepCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._stepsScrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._itemsTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexWizardItem3 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this.garvanexWizardItem2 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this.garvanexWizardItem1 = new Garvanex.Controls.UserControls.GarvanexWizardItem();
            this._stepTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._nextStep = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._skipStep = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._table.SuspendLayout();
            this._stepsScrollable.SuspendLayout();
            this._itemsTable.SuspendLayout();
            this._stepTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // garvanexViewFooterControl1
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1, "garvanexViewFooterControl1");
            this.garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            // 
            // garvanexViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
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
            this.RightCommandPanel.Controls.Add(this._launchClientButton);
            this.RightCommandPanel.Controls.Add(this._exitButton);
            this.RightCommandPanel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableLayoutContainer;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _launchClientButton
            // 
            resources.ApplyResources(this._launchClientButton, "_launchClientButton");
            this._launchClientButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanelButton;
            this._launchClientButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultButton;
            this._launchClientButton.Name = "_launchClientButton";
            this._launchClientButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _exitButton
            // 
            resources.ApplyResources(this._exitButton, "_exitButton");
            this._exitButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanelButton;
            this._exitButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultButton;
            this._exitButton.Name = "_exitButton";
            this._exitButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Standart;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            this._header.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._stepsDescription, 2, 3);
            this._table.Controls.Add(this._caption, 2, 1);
            this._table.Controls.Add(this._description, 2, 2);
            this._table.Controls.Add(this._currentStepCaption, 2, 6);
            this._table.Controls.Add(this._stepsScrollable, 2, 4);
            this._table.Controls.Add(this._stepTable, 2, 7);
            this._table.Name = "_table";
            // 
            // _stepsDescription
            // 
            this._stepsDescription.AutoEllipsis = true;
            resources.ApplyResources(this._stepsDescription, "_stepsDescription");
            this._stepsDescription.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DescriptionLabelControl;
            this._stepsDescription.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SmallLabel;
            this._stepsDescription.Name = "_stepsDescription";
            // 
            // _caption
            // 
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionLabelControl;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLabel;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _description
            // 
            this._description.AutoEllipsis = true;
            resources.ApplyResources(this._description, "_description");
            this._description.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DescriptionLabelControl;
            this._description.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SmallLabel;
            this._description.Name = "_description";
            // 
            // _currentStepCaption
            // 
            this._currentStepCaption.AutoEllipsis = true;
            resources.ApplyResources(this._currentStepCaption, "_currentStepCaption");
            this._currentStepCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DescriptionLabelControl;
            this._currentStepCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SmallLabel;
            this._currentStepCaption.Name = "_currentStepCaption";
            // 
            // _stepsScrollable
            // 
            this._stepsScrollable.Controls.Add(this._itemsTable);
            resources.ApplyResources(this._stepsScrollable, "_stepsScrollable");
            this._stepsScrollable.Name = "_stepsScrollable";
            this._stepsScrollable.TabStop = false;
            // 
            // _itemsTable
            // 
            resources.ApplyResources(this._itemsTable, "_itemsTable");
            this._itemsTable.Controls.Add(this.garvanexWizardItem3, 0, 2);
            this._itemsTable.Controls.Add(this.garvanexWizardItem2, 0, 1);
            this._itemsTable.Controls.Add(this.garvanexWizardItem1, 0, 0);
            this._itemsTable.Name = "_itemsTable";
            // 
            // garvanexWizardItem3
            // 
            this.garvanexWizardItem3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem3.Appearance.BackColor")));
            this.garvanexWizardItem3.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.garvanexWizardItem3, "garvanexWizardItem3");
            this.garvanexWizardItem3.DoneBackColor = System.Drawing.Color.Empty;
            this.garvanexWizardItem3.Image = null;
            this.garvanexWizardItem3.IsDone = false;
            this.garvanexWizardItem3.Name = "garvanexWizardItem3";
            this.garvanexWizardItem3.UndoneBackColor = System.Drawing.Color.Empty;
            // 
            // garvanexWizardItem2
            // 
            this.garvanexWizardItem2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem2.Appearance.BackColor")));
            this.garvanexWizardItem2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.garvanexWizardItem2, "garvanexWizardItem2");
            this.garvanexWizardItem2.DoneBackColor = System.Drawing.Color.Empty;
            this.garvanexWizardItem2.Image = null;
            this.garvanexWizardItem2.IsDone = false;
            this.garvanexWizardItem2.Name = "garvanexWizardItem2";
            this.garvanexWizardItem2.UndoneBackColor = System.Drawing.Color.Empty;
            // 
            // garvanexWizardItem1
            // 
            this.garvanexWizardItem1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexWizardItem1.Appearance.BackColor")));
            this.garvanexWizardItem1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.garvanexWizardItem1, "garvanexWizardItem1");
            this.garvanexWizardItem1.DoneBackColor = System.Drawing.Color.Empty;
            this.garvanexWizardItem1.Image = null;
            this.garvanexWizardItem1.IsDone = false;
            this.garvanexWizardItem1.Name = "garvanexWizardItem1";
            this.garvanexWizardItem1.UndoneBackColor = System.Drawing.Color.Empty;
            // 
            // _stepTable
            // 
            resources.ApplyResources(this._stepTable, "_stepTable");
            this._stepTable.Controls.Add(this._nextStep, 0, 0);
            this._stepTable.Controls.Add(this._skipStep, 1, 0);
            this._stepTable.Name = "_stepTable";
            // 
            // _nextStep
            // 
            resources.ApplyResources(this._nextStep, "_nextStep");
            this._nextStep.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._nextStep.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultButton;
            this._nextStep.Name = "_nextStep";
            // 
            // _skipStep
            // 
            resources.ApplyResources(this._skipStep, "_skipStep");
            this._skipStep.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._skipStep.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultButton;
            this._skipStep.Name = "_skipStep";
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
            // WizardView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this._header);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Name = "WizardView";
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._stepsScrollable.ResumeLayout(false);
            this._stepsScrollable.PerformLayout();
            this._itemsTable.ResumeLayout(false);
            this._itemsTable.PerformLayout();
            this._stepTable.ResumeLayout(false);
            this._stepTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
