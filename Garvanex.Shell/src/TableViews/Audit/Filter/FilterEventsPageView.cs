/*
 * Hosts a checked event grid for the audit filter and pairs it with a FilterEventsPageViewModel
 * created in the constructor. On load it styles the caption and, outside design mode, binds the
 * grid's rows to the view model's event type lookup and its checked items to the view model's
 * selected events. Each time the view model raises Reset, the grid re-reads its data source.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Garvanex.Controls.Helpers;
using StyleControllers = Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    public partial class FilterEventsPageView : DevExpress.XtraEditors.XtraUserControl, IView
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public FilterEventsPageView()
        {
            InitializeComponent();
            _eventGrid.GridColumn.Caption = Resources.FilterEventsPageView_GridColumn_Events;
            ViewModel = new FilterEventsPageViewModel();
        }

        public FilterEventsPageViewModel ViewModel { get; set; }

        #region IView Members
        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _garvanexCaptionLabel.StyleController = Garvanex.Controls.Helpers.Ui.StyleControllers[StyleControllers.Style.LabelDark];

            // The designer also loads the control, and returning here keeps it from binding to a
            // view model or subscribing to Reset.
            if (DesignMode)
            {
                return;
            }

            BindViewModel();
        }

        private void BindViewModel()
        {
            _eventGrid.GridControl.DataSource = ViewModel.EventTypeLookup;
            _eventGrid.SelectedObjects = ViewModel.Events;

            ViewModel.Reset += ViewModel_Reset;

        }

        /// <summary>
        /// Reset fires at the end of each view model Load, after both bound lists have been
        /// refilled.
        /// </summary>
        private void ViewModel_Reset(object sender, EventArgs e)
        {
            _eventGrid.GridControl.RefreshDataSource();
        }
    }
}
