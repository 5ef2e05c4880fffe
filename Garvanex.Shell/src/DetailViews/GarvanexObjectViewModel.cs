/*
 * Base for a multi-page edit dialog. Pages are registered in PageViewModelInfos, wired by
 * InitializePages and switched with ActiveViewType, which asks ActiveViewChanged handlers for the
 * page's model. Only visible pages count for change detection and validation. OK and Apply both go
 * through ApplyChanges(bool), which runs the subclass's ApplyChanges and then marks Result as
 * applied. The caption is rebuilt from the display name, the title provider and the changed state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews
{
    public abstract class GarvanexObjectViewModel : DialogViewModel, IGarvanexObjectViewModel
    {

        #region Variables
        private readonly PageViewModelInfos _viewModelInfos;

        private PageViewType _activeViewType;

        /// <summary>
        /// Title source for the caption. It stays from an earlier page when the new active page
        /// supplies none.
        /// </summary>
        private ITitleProvider _titleProvider;

        #endregion

        #region Events
        public event EventHandler<PageViewChangedEventArgs> ActiveViewChanged;

        public event EventHandler<GarvanexPageViewModelStateChangedEventArgs> GarvanexPageViewModelStateChanged;

        #endregion

        protected GarvanexObjectViewModel()
        {
            _viewModelInfos = new PageViewModelInfos();

            // The dialog counts as changed when any visible page does.
            RegisterGetIsChangedDelegate(GetIsChanged);

            var okCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            OkCommand = okCommand;
            RegisterCommand(okCommand);

            var cancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            CancelCommand = cancelCommand;
            RegisterCommand(cancelCommand);

            Result = new CsObjectViewDialogResult();
            Updating += GarvanexObjectViewModelUpdating;
        }

        /// <summary>
        /// Runs on each Updating event to refresh the caption and every page's info.
        /// </summary>
        private void GarvanexObjectViewModelUpdating(object sender, EventArgs e)
        {
            UpdateCaption();
            UpdateModelInfos();
        }

        protected IGarvanexPageViewModel ActiveViewModel { get; private set; }

        public ICommand ApplyCommand { get; protected set; }

        public ResourceContext Context { get; set; }

        public new CsObjectViewDialogResult Result
        {
            get { return (CsObjectViewDialogResult)base.Result; }
            protected set { base.Result = value; }
        }


        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public PageViewType ActiveViewType
        {
            get { return _activeViewType; }
            set
            {
                // Setting the same page again does nothing.
                if (!SetProperty(ref _activeViewType, value)) return;

                var e = new PageViewChangedEventArgs
                {
                    PageViewType = _activeViewType,
                };

                // Handlers are meant to put the page's model into e.ViewModel. Whatever they leave
                // there becomes ActiveViewModel, and a null skips activation.
                OnActiveViewChanged(e);
                ActiveViewModel = (IGarvanexPageViewModel)e.ViewModel;

                if (ActiveViewModel != null)
                {
                    var titleProvider = ActiveViewModel as ITitleProvider;
                    if (titleProvider != null)
                    {
                        TitleProvider = titleProvider;
                    }

                    ActiveViewModel.Activate();
                }

                UpdateCaption();
            }
        }

        public PageViewModelInfos PageViewModelInfos
        {
            get { return _viewModelInfos; }
        }

        public void InitializePages(IDictionary<PageViewType, IGarvanexPageViewModel> pages)
        {
            // The first loop wires every page (model, state events, parent) before the second loop
            // initializes any, so each page has its parent and all siblings registered when its
            // Initialize runs.
            foreach (var pair in pages)
            {
                PageViewModelInfos[pair.Key].ViewModel = pair.Value;
                pair.Value.StateChanged += viewModel_StateChanged;
                pair.Value.SetParent(this);
            }

            foreach (var pair in pages)
            {
                pair.Value.Initialize();
            }

            OnIntializePages();
        }

        public abstract string GetDisplayName();

        public abstract void LoadObject(object resource);

        public abstract void CreateObject();


        public ITitleProvider TitleProvider
        {
            get { return _titleProvider; }
            set { _titleProvider = value; }
        }

        public virtual void AcceptChanges()
        {
            ApplyChanges(true);
        }

        /// <summary>
        /// Returns false and leaves Result untouched when the subclass refuses. With reload set,
        /// the object is read again after a successful apply, as Apply does; OK passes false
        /// because it closes the dialog.
        /// </summary>
        public bool ApplyChanges(bool reload)
        {
            if (!ApplyChanges())
            {
                return false;
            }

            Result.IsApplied = true;

            if (reload)
            {
                ReloadObject();
            }

            return true;
        }

        /// <summary>
        /// Apply is enabled only while there are changes.
        /// </summary>
        protected bool CanExecuteApplyCommand()
        {
            return GetHasChanges();
        }

        protected void ExecuteApplyCommand()
        {
            AcceptChanges();
        }

        public abstract void ReloadObject();

        protected abstract bool ApplyChanges();

        protected virtual void OnIntializePages()
        {

        }

        private void UpdateCaption()
        {
            // Uses the changed or not-changed format, filled with the display name and the
            // provider's title. With no title provider, the title part is empty.
            Caption = string.Format(IsChanged ? Resources.GarvanexObjectViewModel_Caption_Changed_Format : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format,
                GetDisplayName(), _titleProvider != null ? _titleProvider.Title : string.Empty);
        }

        protected void UpdateModelInfos()
        {
            foreach (var pair in PageViewModelInfos)
            {
                pair.Value.Update();
            }
        }

        private void viewModel_StateChanged(object sender, EventArgs e)
        {
            // A page's state change refreshes the dialog's state and is passed on to listeners
            // with that page as the sender.
            UpdateState();
            OnGarvanexPageViewModelStateChanged(new GarvanexPageViewModelStateChangedEventArgs((IGarvanexPageViewModel)sender));
        }

        #region Ok command

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteOkCommand()
        {
            // With changes, it applies without reloading and closes with true only if the apply
            // succeeded; otherwise the dialog stays open. With no changes, it closes with false.
            if (GetHasChanges())
            {
                if (ApplyChanges(false))
                {
                    Close(true);
                }
            }
            else
            {
                Close(false);
            }
        }

        #endregion

        protected IEnumerable<IGarvanexPageViewModel> GetVisibleViewModels()
        {
            return PageViewModelInfos.Values.Where(x => x.IsVisible).Select(x => (IGarvanexPageViewModel)x.ViewModel);
        }

        private bool GetIsChanged()
        {
            return GetVisibleViewModels().Any(page => page.IsChanged);
        }

        protected override ValidationResult OnValidate()
        {
            // Listed once, so every visible page validates before IsValid and the errors are read.
            var visiblePages = GetVisibleViewModels().ToList();

            foreach (var visiblePage in visiblePages)
            {
                visiblePage.Validate();
            }

            // Valid only when all visible pages are, and the errors of all pages are joined. With
            // no visible page, the result is valid and has no errors.
            return new ValidationResult(visiblePages.All(x => x.IsValid), visiblePages.SelectMany(x => x.LastValidationResult.ValidationErrors));
        }

        #region Cancel command

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        #endregion

        private void OnActiveViewChanged(PageViewChangedEventArgs e)
        {
            EventHandler<PageViewChangedEventArgs> handler = ActiveViewChanged;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnGarvanexPageViewModelStateChanged(GarvanexPageViewModelStateChangedEventArgs e)
        {
            EventHandler<GarvanexPageViewModelStateChangedEventArgs> handler = GarvanexPageViewModelStateChanged;
            if (handler != null) handler(this, e);
        }

        public ICsObjectEditor CsObjectEditor
        {
            get { return this; }
        }
    }
}
