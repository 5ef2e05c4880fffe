using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Views.Grids;
using DevExpress.XtraGrid;


namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TestView : TableView, IDialogView, IView
    {
        private ButtonControlSurrogate _buttonControlSurrogate;
        private System.ComponentModel.IContainer components;
        private readonly IDialogViewModel _dialogViewModel = new DialogViewModel()
                                                             {
                                                                 CanClose = true,
                                                                 Caption = "Test",
                                                                 IconBitmap = Images.icon_16_data_source_profile,
                                                             };
        public TestView()
        {
            InitializeComponent();
            base.ViewModelType = typeof(TestViewModel);

            GridViewBinder
                 .AddColumn(c => c.NewColumn<LineGridItem, Int32>(GridColumnType.Number, "Line", 50, x => x.Index))
                 .AddColumn(c => c.NewTextColumn<LineGridItem, String>("Data Id", 50, x => x.DataId)
                                 .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                 .AddColumn(c => c.NewTextColumn<LineGridItem, PosConfigRuleFlags>("Flags", 100, x => x.Flags)
                                 .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                 .AddColumn(c => c.NewColumn<LineGridItem, String>(GridColumnType.String, "Text", 400, x => x.Text)
                                 .CompareWith(Comparers.NaturalStringComparer, ColumnSortMode.DisplayText));
            _gridView.Readonly().MultiSelect(false).CapitalizeColumnCaptions();

            _buttonControlSurrogate             = new ButtonControlSurrogate();
            _buttonControlSurrogate.Clicked += _buttonControlSurrogate_Clicked;
        }

        private void _buttonControlSurrogate_Clicked(Object sender, EventArgs e)
        {
            _dialogViewModel.Close(false);
        }

        public IDialogViewModel DialogViewModel
        {
            get { return _dialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return _buttonControlSurrogate; }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Location = new System.Drawing.Point(0, 50);
            this._grid.Size = new System.Drawing.Size(790, 411);
            // 
            // _gridView
            // 
            this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsDetail.EnableMasterViewMode = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsMenu.EnableFooterMenu = false;
            this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._gridView.OptionsMenu.ShowSplitItem = false;
            this._gridView.OptionsNavigation.UseTabKey = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            this._header.IsFormHeader = true;
            this._header.Size = new System.Drawing.Size(790, 50);
            this._header.Text = "Lines";
            // 
            // TestView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TestView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


    public class ButtonControlSurrogate : IButtonControl
    {
        public void NotifyDefault(Boolean value)
        {
        }

        public void PerformClick()
        {
            this.OnClicked();
        }

        public DialogResult DialogResult { get; set; }

        public event EventHandler Clicked;

        protected virtual void OnClicked()
        {
            if (this.Clicked != null) this.Clicked(this, EventArgs.Empty);
        }
    }
}
