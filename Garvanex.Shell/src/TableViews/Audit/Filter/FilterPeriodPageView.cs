/*
 * Provides the audit filter page for choosing a query period, with a from and a to date-time
 * editor, a checkbox beside each, and four preset buttons. The constructor builds the layout and
 * then creates the page's own view model. Binding to it happens once, in OnLoad, and only at run
 * time. Each editor and checkbox is bound to a view-model property, and each preset button is
 * wired to one shared command.
 */
namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    using System;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using StyleControllers = Garvanex.Controls.Helpers.StyleControllers;
    using Garvanex.Controls.Shapes;
    using Garvanex.Controls.UserControls;
    using Garvanex.Infrastructure.Bindings;

    /// <summary>
    /// Class that represents the page for filtering query period.
    /// </summary>
    public partial class FilterPeriodPageView : GarvanexXtraUserControl, IView
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="FilterPeriodPageView"/> class.
        /// </summary>
        public FilterPeriodPageView()
        {
            this.InitializeComponent();
            // Created after InitializeComponent so the view model already exists when OnLoad binds
            // to it.
            this.ViewModel = new FilterPeriodPageViewModel();
        }      

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public FilterPeriodPageViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        object IView.ViewModel
        {
            get => this.ViewModel;
            // Assignments through IView are ignored, so only the public ViewModel property can
            // replace the instance, and bindings made in OnLoad keep whichever instance was set at
            // that time.
            set { }
        }
     
        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applied before the design-mode check so the caption is styled in the designer as
            // well as at run time.
            this._garvanexCaptionLabel.StyleController = Ui.StyleControllers[StyleControllers.Style.FilterSideBarHeaderLabel];            

            if (this.DesignMode)
            {
                return;
            }
            // Binding is skipped in design mode, so the designer never wires controls to a live
            // view model.
            this.BindViewModel();         
        }        

        /// <summary>
        /// The bind view model.
        /// </summary>
        private void BindViewModel()
        {
            this.ControlBindings.AddBinding(this._from.DateTimeEdit, x => x.DateTime, this.ViewModel, x => x.From);
            this.ControlBindings.AddBinding(this._isFromBeginning.CheckEdit, x => x.Checked, this.ViewModel, x => x.IsFromBeginning);
            this.ControlBindings.AddActionBinding(this._from, this.ViewModel, x => x.IsFromBeginning, (c, m) => c.Enabled = !m.IsFromBeginning);
            this.ControlBindings.AddBinding(this._to.DateTimeEdit, x => x.DateTime, this.ViewModel, x => x.To);
            this.ControlBindings.AddBinding(this._isTillNow.CheckEdit, x => x.Checked, this.ViewModel, x => x.IsTillNow);
            this.ControlBindings.AddActionBinding(this._to, this.ViewModel, x => x.IsTillNow, (c, m) => c.Enabled = !m.IsTillNow);
            // All four buttons share ApplyPeriodCommand and differ only in the Period argument
            // they pass.
            this.ControlBindings.AddCommandBinding(this._allTime, this.ViewModel.ApplyPeriodCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.BindToEnabledChanged, Period.AllTime);
            this.ControlBindings.AddCommandBinding(this._lastDay, this.ViewModel.ApplyPeriodCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.BindToEnabledChanged, Period.LastDay);
            this.ControlBindings.AddCommandBinding(this._lastWeek, this.ViewModel.ApplyPeriodCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.BindToEnabledChanged, Period.LastWeek);
            this.ControlBindings.AddCommandBinding(this._lastMonth, this.ViewModel.ApplyPeriodCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.BindToEnabledChanged, Period.LastMonth);
        }
    }
}
