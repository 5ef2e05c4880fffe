/*
 * Hosts a dialog made of several pages, with a nav bar, a view collection showing one page at a
 * time, and OK, Cancel and optional Apply buttons in the footer. Binding reads a
 * MultiPageDialogViewModel: it loads its groups and items into the nav bar and creates one view
 * per page through the ViewAttribute on each page model. It also ties the nav bar and the active
 * view to the model's ActiveItemIndex. Unbinding empties the nav bar, disposes the page views and
 * clears all control bindings, so a later bind starts from an empty view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Views;

namespace Garvanex.Shell.Views
{
    public partial class MultipPageView : GarvanexXtraView, IDialogView
    {
        public MultipPageView()
        {
            InitializeComponent();

            // The MultiPageDialogViewModel property below casts ViewModel to this type, so binding
            // any other model type fails there.
            ViewModelType = typeof(MultiPageDialogViewModel);

            _bottomPanel.BackColor = UiGlobals.FooterBackColor;

            // Hides the navigator's overflow button, overflow panel and splitter.
            _navigatableViews.Navigator.OptionsNavPane.ShowOverflowButton = false;
            _navigatableViews.Navigator.OptionsNavPane.ShowOverflowPanel = false;
            _navigatableViews.Navigator.OptionsNavPane.ShowSplitter = false;

            _navigatableViews.NavBarManager.ShowGroupsInFooter = false;
        }

        protected MultiPageDialogViewModel MultiPageDialogViewModel
        {
            get
            {
                // Direct cast: it throws InvalidCastException for another model type and returns
                // null when nothing is bound.
                return (MultiPageDialogViewModel) ViewModel;
            }
        }

        protected override void BindViewModel()
        {
            //bind navigation

            _navigatableViews.NavBarManager.SuspendBind();

            // Groups are added before items, both while the manager's binding is suspended, and
            // ResumeBind(true) follows once both lists are filled.
            foreach (INavBarGroup navBarGroup in MultiPageDialogViewModel.MultiPageViewModel.Groups)
            {
                _navigatableViews.NavBarManager.NavigationGroups.Add(navBarGroup);
            }

            foreach (INavBarItem navBarGroup in MultiPageDialogViewModel.MultiPageViewModel.Items)
            {
                _navigatableViews.NavBarManager.NavigationItems.Add(navBarGroup);
            }

            _navigatableViews.NavBarManager.ResumeBind(true);

            //bind views

            foreach (PageViewModel pageViewModel in MultiPageDialogViewModel.MultiPageViewModel.Pages)
            {
                // Views are added in page order, so a view's index in the collection equals its
                // page's index, which the ActiveViewIndex binding below selects by.
                _navigatableViews.ViewCollection.Views.Add(CreateView(pageViewModel));
            }

            // The nav bar manager's Value and the view collection's ActiveViewIndex are both bound
            // to ActiveItemIndex, so nav bar selection and the shown page share one index.
            ControlBindings.AddNotifyPropertyChangedBinding
                <GarvanexNavBarManager, object, MultiPageViewModel, int>(_navigatableViews.NavBarManager,
                                                                    x => x.Value,
                                                                    MultiPageDialogViewModel.MultiPageViewModel,
                                                                    x => x.ActiveItemIndex);

            ControlBindings.AddBinding
                <ViewCollection, int, MultiPageViewModel, int>(_navigatableViews.ViewCollection,
                                                               x => x.ActiveViewIndex,
                                                               MultiPageDialogViewModel.MultiPageViewModel,
                                                               x => x.ActiveItemIndex,
                                                               DataSourceUpdateMode.OnPropertyChanged);

            //commands

            UniversalCommandBinding commandBinding;

            // Each command binding registers UpdateControl as its callback, which repaints the
            // button passed to it.
            commandBinding = ControlBindings.AddCommandBinding(_okButton, MultiPageDialogViewModel.OkCommand);
            commandBinding.RegisterCallback(UpdateControl);

            commandBinding = ControlBindings.AddCommandBinding(_cancelButton, MultiPageDialogViewModel.CancelCommand);
            commandBinding.RegisterCallback(UpdateControl);

            // Apply is optional: with no ApplyCommand the button is hidden and left unbound.
            if (MultiPageDialogViewModel.ApplyCommand != null)
            {
                _apply.Visible = true;
                commandBinding = ControlBindings.AddCommandBinding(_apply, MultiPageDialogViewModel.ApplyCommand);
                commandBinding.RegisterCallback(UpdateControl);
            }
            else
            {
                _apply.Visible = false;
            }
        }

        protected override void UnbindViewModel()
        {
            // Nav bar entries are removed under suspended binding, and ResumeBind gets false here
            // where binding passes true.
            _navigatableViews.NavBarManager.SuspendBind();
            _navigatableViews.NavBarManager.NavigationGroups.Clear();
            _navigatableViews.NavBarManager.NavigationItems.Clear();
            _navigatableViews.NavBarManager.ResumeBind(false);

            // The page views are disposed, so they leave the panel and drop their bindings.
            foreach (var view in _navigatableViews.ViewCollection.Views.OfType<Control>().ToList())
                view.Dispose();
            // Cleared after the loop so entries that are not controls, which the loop skips, are
            // removed too.
            _navigatableViews.ViewCollection.Views.Clear();

            ControlBindings.Clear();
        }

        protected virtual IView CreateView(object viewModel)
        {
            // Takes the view type from the first ViewAttribute on the page model's class, or null
            // when there is none.
            var attribute = viewModel.GetClassAttributes<ViewAttribute>().Get(x => x.FirstOrDefault(), null);

            if (attribute != null)
            {
                // The view type needs a public parameterless constructor and must implement IView,
                // or creation or the cast throws.
                var result = (IView)Activator.CreateInstance(attribute.ViewType);
                result.ViewModel = viewModel;

                return result;
            }

            // A page model without a ViewAttribute aborts binding here with a general Exception.
            throw new Exception("Unsupported view model");
        }

        private void UpdateControl(object o)
        {
            ((Control)o).Update();
        }

        #region IDialogView Members

        /// <summary>
        /// Explicit interface members: DialogViewModel casts the bound model to IDialogViewModel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel
        {
            get
            {
                return (IDialogViewModel)ViewModel;
            }
        }

        /// <summary>
        /// Both button properties return null, so no accept or cancel button is offered through
        /// this interface.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                return null;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                return null;
            }
        }

        #endregion

    }
}
