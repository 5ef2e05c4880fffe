/*
 * Dialog control for editing one schedule entry as a start and an end, each chosen as a weekday
 * from a lookup plus a time of day. The view keeps no data of its own. OnLoad binds each editor
 * two-way to the matching property of EventScheduleItemViewModel and ties the OK and Cancel
 * buttons to its commands, so ViewModel must be set before the control loads. The dialog host
 * reaches the buttons and the dialog view model through the IDialogView members.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Style = Garvanex.Controls.Helpers.StyleControllers.Style;

#endregion

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public class EventScheduleItemView : DialogControlBase, IDialogView, IView
    {
        /// <summary>
        /// Chains to the parameterless constructor first so the controls exist, then stores the
        /// view model; binding waits until OnLoad.
        /// </summary>
        public EventScheduleItemView(EventScheduleItemViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        public EventScheduleItemView()
        {
            InitializeComponent();

            // Both day lookups are prepared the same way here in the constructor, before any
            // binding is added.
            _dayFrom.LookUpEdit.Properties.FormatForLookupEntry();
            _dayTo.LookUpEdit.Properties.FormatForLookupEntry();
        }

        public EventScheduleItemViewModel ViewModel { get; set; }

        #region IDialogView Members

        /// <summary>
        /// The setter discards its value, so assigning through IView leaves the typed ViewModel
        /// unchanged; the view model has to come through the constructor or the typed property.
        /// </summary>
        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }


        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        #endregion

        protected override void OnLoad(System.EventArgs e)
        {
            // The designer builds the control through the parameterless constructor with no view
            // model, so binding is skipped there.
            if (DesignMode)
                return;

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // Both error informers read from the same view model, so its property and validation
            // errors surface on this control.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
            ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = ViewModel
            });


            // The start pair and the end pair are wired identically; each editor writes to a view
            // model property that forwards into that side's week-day wrapper.
            ControlBindings.AddBinding(_dayFrom.LookUpEdit, x => x.EditValue, ViewModel, x => x.DayFrom);
            _dayFrom.LookUpEdit.Properties.BindLookupEditSource(Globals.Lookups.WeekDayLookup).HandleEmpty(0);
            _dayFrom.LookUpEdit.Properties.UpdateRowCount(10);
            ControlBindings.AddBinding(_timeFrom, x => x.EditValue, ViewModel, x => x.TimeFrom);
            ControlBindings.AddBinding(_dayTo.LookUpEdit, x => x.EditValue, ViewModel, x => x.DayTo);
            _dayTo.LookUpEdit.Properties.BindLookupEditSource(Globals.Lookups.WeekDayLookup).HandleEmpty(0);
            _dayTo.LookUpEdit.Properties.UpdateRowCount(10);
            ControlBindings.AddBinding(_timeTo, x => x.EditValue, ViewModel, x => x.TimeTo);

            // The same two buttons returned as AcceptButton and CancelButton run the view model's
            // commands, so the OK button's availability follows CanExecuteOkCommand.
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventScheduleItemView));
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._dayTo = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._wrapperTimeFrom = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._timeFrom = new Garvanex.Controls.Controls.GarvanexTimeEdit();
            this._wrapperTimeTo = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._timeTo = new Garvanex.Controls.Controls.GarvanexTimeEdit();
            this._dayFrom = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this.Panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._wrapperTimeFrom.Panel.SuspendLayout();
            this._wrapperTimeFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeFrom.Properties)).BeginInit();
            this._wrapperTimeTo.Panel.SuspendLayout();
            this._wrapperTimeTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._dayTo, 0, 1);
            this._tableLayout.Controls.Add(this._wrapperTimeFrom, 1, 0);
            this._tableLayout.Controls.Add(this._wrapperTimeTo, 1, 1);
            this._tableLayout.Controls.Add(this._dayFrom, 0, 0);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _dayTo
            // 
            resources.ApplyResources(this._dayTo, "_dayTo");
            this._dayTo.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dayTo.Name = "_dayTo";
            // 
            // _wrapperTimeFrom
            // 
            resources.ApplyResources(this._wrapperTimeFrom, "_wrapperTimeFrom");
            this._wrapperTimeFrom.Name = "_wrapperTimeFrom";
            // 
            // _wrapperTimeFrom.Panel
            // 
            resources.ApplyResources(this._wrapperTimeFrom.Panel, "_wrapperTimeFrom.Panel");
            this._wrapperTimeFrom.Panel.Controls.Add(this._timeFrom);
            this._wrapperTimeFrom.Panel.Name = "Panel";
            // 
            // _timeFrom
            // 
            this._timeFrom.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Input;
            this._timeFrom.GarvanexControlProperties.UiStyleConrtollerStyle = Style.MidiumSized;
            resources.ApplyResources(this._timeFrom, "_timeFrom");
            this._timeFrom.Name = "_timeFrom";
            this._timeFrom.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_timeFrom.Properties.Appearance.Font")));
            this._timeFrom.Properties.Appearance.Options.UseFont = true;
            this._timeFrom.Properties.AutoHeight = ((bool)(resources.GetObject("_timeFrom.Properties.AutoHeight")));
            this._timeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_timeFrom.Properties.Buttons"))))});
            // 
            // _wrapperTimeTo
            // 
            resources.ApplyResources(this._wrapperTimeTo, "_wrapperTimeTo");
            this._wrapperTimeTo.Name = "_wrapperTimeTo";
            // 
            // _wrapperTimeTo.Panel
            // 
            resources.ApplyResources(this._wrapperTimeTo.Panel, "_wrapperTimeTo.Panel");
            this._wrapperTimeTo.Panel.Controls.Add(this._timeTo);
            this._wrapperTimeTo.Panel.Name = "Panel";
            // 
            // _timeTo
            // 
            this._timeTo.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Input;
            this._timeTo.GarvanexControlProperties.UiStyleConrtollerStyle = Style.MidiumSized;
            resources.ApplyResources(this._timeTo, "_timeTo");
            this._timeTo.Name = "_timeTo";
            this._timeTo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_timeTo.Properties.Appearance.Font")));
            this._timeTo.Properties.Appearance.Options.UseFont = true;
            this._timeTo.Properties.AutoHeight = ((bool)(resources.GetObject("_timeTo.Properties.AutoHeight")));
            this._timeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_timeTo.Properties.Buttons"))))});
            // 
            // _dayFrom
            // 
            resources.ApplyResources(this._dayFrom, "_dayFrom");
            this._dayFrom.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dayFrom.Name = "_dayFrom";
            // 
            // EventScheduleItemView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EventScheduleItemView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._wrapperTimeFrom.Panel.ResumeLayout(false);
            this._wrapperTimeFrom.ResumeLayout(false);
            this._wrapperTimeFrom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeFrom.Properties)).EndInit();
            this._wrapperTimeTo.Panel.ResumeLayout(false);
            this._wrapperTimeTo.ResumeLayout(false);
            this._wrapperTimeTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._timeTo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _tableLayout;
        private GarvanexWrapper _wrapperTimeTo;
        private Garvanex.Controls.Controls.GarvanexTimeEdit _timeTo;
        private GarvanexWrapper _wrapperTimeFrom;
        private Garvanex.Controls.Controls.GarvanexTimeEdit _timeFrom;
        private GarvanexLookupEditBox _dayFrom;
        private GarvanexLookupEditBox _dayTo;
    }
}
