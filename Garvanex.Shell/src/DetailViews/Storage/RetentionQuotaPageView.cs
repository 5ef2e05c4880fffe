/*
 * Settings page for a cleanup time window: a check box turns the window on, and two time editors
 * set its start and end. BindViewModel binds each control to a view model property, pushing edits
 * as the control's value changes. It also adds an action that enables or disables the time fields
 * to match the check box. UnbindViewModel drops all bindings at once.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public partial class RetentionQuotaPageView : GarvanexXtraView
    {
        public RetentionQuotaPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This casts the base ViewModel on every read, so it throws if a view model of another
        /// type was assigned.
        /// </summary>
        public RetentionQuotaPageViewModel RetentionQuotaPageViewModel
        {
            get { return (RetentionQuotaPageViewModel)ViewModel; }
        }
        protected override void BindViewModel()
        {

            // Runs on each CheckStateChanged of the check box, so the two labels and two editors
            // follow its checked state; unchecking it disables all four.
            ControlBindings.AddActionBinding(this,new EventTrigger(new EventWrapper(_enableCleanup,"CheckStateChanged")), ( c, vm) =>
                                                                                                                    {
                                                                                                                        _fromLabel.Enabled = _enableCleanup.Checked;
                                                                                                                        _from.Enabled = _enableCleanup.Checked;
                                                                                                                        _toLabel.Enabled = _enableCleanup.Checked;
                                                                                                                        _to.Enabled = _enableCleanup.Checked;
                                                                                                                    });


            ControlBindings.AddBinding(_enableCleanup, x => x.Checked, RetentionQuotaPageViewModel, (RetentionQuotaPageViewModel x) => x.IsEraserTimeIntervalAvailable, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_from, x => x.EditValue, RetentionQuotaPageViewModel, (RetentionQuotaPageViewModel x) => x.EraserTimeIntervalFromTime, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_to, x => x.EditValue, RetentionQuotaPageViewModel, (RetentionQuotaPageViewModel x) => x.EraserTimeIntervalToTime, DataSourceUpdateMode.OnPropertyChanged);

        }

        protected override void UnbindViewModel()
        {
            // Clear removes the action binding and the three property bindings together, so a
            // later BindViewModel starts from none.
            ControlBindings.Clear();
        }
    }
}
