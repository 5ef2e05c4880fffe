/*
 * Hosts a set of page views behind a navigation bar, with OK, Cancel and an optional Apply button
 * beneath them. Nothing page-specific exists until a view model is assigned: the ViewModelChanged
 * handler builds one nav group, creates a view and a nav item for each page info, and passes the
 * created page view models back to the object view model. BindViewModel then binds navigation and
 * the buttons and opens the first usable page, while UnbindViewModel detaches the handlers. The
 * three dictionaries, all keyed by page or group type, link nav items, views and page infos across
 * these handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews
{
    public partial class GarvanexObjectView : GarvanexXtraView, IDialogView
    {
        /// <summary>
        /// Holds only the Default group, added when the view model is assigned.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<PageGroupType, NavBarGroupViewModel> _navBarGroups
            = new System.Collections.Generic.Dictionary<PageGroupType, NavBarGroupViewModel>();
        private readonly System.Collections.Generic.IDictionary<PageViewType, NavBarItemViewModel> _navBarItems
            = new System.Collections.Generic.Dictionary<PageViewType, NavBarItemViewModel>();
        /// <summary>
        /// Subclasses can fill this before the view model is assigned; any page type still missing
        /// at that point is filled from GetDefaultViewInfo.
        /// </summary>
        protected readonly System.Collections.Generic.Dictionary<PageViewType, ViewInfo> ViewInfos
            = new System.Collections.Generic.Dictionary<PageViewType, ViewInfo>();

        public GarvanexObjectView()
        {
            InitializeComponent();

            _ok.Text = Resources.GarvanexObjectView_OkButtonText;
            _cancel.Text = Resources.GarvanexObjectView_CancelButtonText;
            _apply.Text = Resources.GarvanexObjectView_ApplyButtonText;

            _navigatableViewsControl.Navigator.OptionsNavPane.ShowOverflowButton = false;
            _navigatableViewsControl.Navigator.OptionsNavPane.ShowOverflowPanel = false;
            _navigatableViewsControl.Navigator.OptionsNavPane.ShowSplitter = false;

            // Do not show group headers.
            _navigatableViewsControl.NavBarManager.ShowGroupsInFooter = false;

            // Pages are built in response to the view model being assigned, not here, because the
            // page list comes from the view model.
            ViewModelChanged += GarvanexObjectView_ViewModelChanged;
        }

        void GarvanexObjectView_ViewModelChanged(object sender, EventArgs e)
        {
            // Binding is suspended while groups and items are added and resumed with a refresh
            // afterwards, so the nav bar updates once.
            _navigatableViewsControl.NavBarManager.SuspendBind();

            // Dictionary.Add needs the Default key to be absent, so this handler expects to run
            // once per instance.
            _navBarGroups.Add(
                PageGroupType.Default,
                new NavBarGroupViewModel
                {
                    Text = GarvanexObjectViewModel.GetDisplayName(),
                });

            _navigatableViewsControl.NavBarManager.NavigationGroups.Add(_navBarGroups[PageGroupType.Default]);

            foreach (var pageViewModelInfo in GarvanexObjectViewModel.PageViewModelInfos)
            {
                var pageInfo = pageViewModelInfo.Value;
                var pageViewType = pageViewModelInfo.Key;

                // Fallback - information about view is not received.
                if (!ViewInfos.ContainsKey(pageViewType))
                {
                    ViewInfos[pageViewType] = GetDefaultViewInfo(pageViewType);
                }

                var viewInfo = ViewInfos[pageViewType];

                viewInfo.CreateView();
                _navigatableViewsControl.ViewCollection.Views.Add(viewInfo.View);

                var item = new NavBarItemViewModel
                {
                    Value = pageViewType,
                    Image = viewInfo.Image,
                    Text = viewInfo.Text,
                    Group = _navBarGroups[PageGroupType.Default],
                    IsVisible = true,
                    IsEnabled = true
                };
                // Keyed by page type so PageViewModelInfo_PropertyChanged can find the item to
                // update.
                _navBarItems[pageViewType] = item;

                _navigatableViewsControl.NavBarManager.NavigationItems.Add(item);

                // Later changes to a page info's visibility or enablement reach its nav item
                // through this handler.
                pageInfo.PropertyChanged += PageViewModelInfo_PropertyChanged;
            }

            _navigatableViewsControl.NavBarManager.ResumeBind(true);

            {
                // Only pages whose view was created are passed on, and each view model must cast
                // to IGarvanexPageViewModel or the cast throws.
                var notNullViews = ViewInfos.Where(x => x.Value.View != null).ToList();

                // Инициализация
                GarvanexObjectViewModel.InitializePages(notNullViews.ToDictionary(x => x.Key, x => (IGarvanexPageViewModel)x.Value.View.ViewModel));

                // The first page view model implementing ITitleProvider, in dictionary enumeration
                // order, supplies the title; with none it is null.
                GarvanexObjectViewModel.TitleProvider = notNullViews.Select(x => x.Value.View.ViewModel).OfType<ITitleProvider>().FirstOrDefault();
                GarvanexObjectViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;

                OnInitialized();
            }
        }

        public IGarvanexObjectViewModel GarvanexObjectViewModel
        {
            get
            {
                return (IGarvanexObjectViewModel)ViewModel;
            }
        }

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return GarvanexObjectViewModel; }
        }

        /// <summary>
        /// The dialog gets no default accept or cancel button from this view; OK and Cancel work
        /// only through their command bindings.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion

        protected override void BindViewModel()
        {
            // Навигация по страницам.
            ControlBindings.AddNotifyPropertyChangedBinding(
                _navigatableViewsControl.NavBarManager,
                x => x.Value,
                GarvanexObjectViewModel,
                x => x.ActiveViewType);

            var okCommandBinding = ControlBindings.AddCommandBinding(_ok, GarvanexObjectViewModel.OkCommand);
            // After the command updates the button, the callback forces an immediate repaint.
            okCommandBinding.RegisterCallback(UpdateControl);

            var cancelCommandBinding = ControlBindings.AddCommandBinding(_cancel, GarvanexObjectViewModel.CancelCommand);
            cancelCommandBinding.RegisterCallback(UpdateControl);

            // Apply is shown only when the view model offers an ApplyCommand.
            if (GarvanexObjectViewModel.ApplyCommand != null)
            {
                _apply.Visible = true;

                var applyCommandBinding = ControlBindings.AddCommandBinding(_apply, GarvanexObjectViewModel.ApplyCommand);
                applyCommandBinding.RegisterCallback(UpdateControl);
            }
            else
            {
                _apply.Visible = false;
            }

            // Items are in page-info enumeration order, so this picks the first enabled, visible
            // page; if there is none, no page is selected or activated.
            var firstItem = _navigatableViewsControl.NavBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
            if (firstItem != null)
            {
                _navigatableViewsControl.NavBarManager.SelectedItem = firstItem;

                // The cast holds because each item's Value was set to its PageViewType when it was
                // built.
                var view = ViewInfos[(PageViewType)firstItem.Value].View;
                _navigatableViewsControl.ViewCollection.ActivateView(view);
            }

            ControlBindings.Register(
                new ValidationErrorUiInformer(this)
                    {
                        DataSource = ViewModel
                    });
        }

        protected override void UnbindViewModel()
        {
            // This loop reads the view model before the null check below, so
            // GarvanexObjectViewModel is expected to be set on unbind.
            foreach (var item in GarvanexObjectViewModel.PageViewModelInfos)
            {
                var info = item.Value;
                info.PropertyChanged -= PageViewModelInfo_PropertyChanged;
            }

            if (GarvanexObjectViewModel != null)
            {
                GarvanexObjectViewModel.ActiveViewChanged -= ViewModel_ActiveViewChanged;
            }

            ControlBindings.Clear();
        }

        protected virtual void OnInitialized()
        {
        }

        /// <summary>
        /// Returns the fallback for a page type absent from ViewInfos; subclasses override it to
        /// supply one.
        /// </summary>
        protected virtual ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            return null;
        }

        /// <summary>
        /// Any property change copies both IsVisible and IsEnabled, whichever property actually
        /// changed.
        /// </summary>
        private void PageViewModelInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var current = (PageViewModelInfo)sender;
            _navBarItems[current.PageViewType].IsVisible = current.IsVisible;
            _navBarItems[current.PageViewType].IsEnabled = current.IsEnabled;
        }

        /// <summary>
        /// Receives the bound control as an object, so it must be a Control or the cast throws.
        /// </summary>
        private void UpdateControl(object o)
        {
            ((Control)o).Update();
        }

        /// <summary>
        /// The page type must be one of those in ViewInfos or the lookup throws; the activated
        /// view's model is written back into the event args, or null when that page has no view.
        /// </summary>
        private void ViewModel_ActiveViewChanged(object sender, PageViewChangedEventArgs e)
        {
            var view = ViewInfos[e.PageViewType].View;
            _navigatableViewsControl.ViewCollection.ActivateView(view);
            e.ViewModel = view != null ? view.ViewModel : null;
        }
    }
}
