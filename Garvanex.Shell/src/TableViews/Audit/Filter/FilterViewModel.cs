/*
 * Holds one AuditJournalFilter object that is shared by three filter pages. Load hands that same
 * object to every page so each can fill its fields, then clears the change state. On OK,
 * ApplyChanges has each page write its part back into the same object, so the caller's filter is
 * changed in place. The reset command empties the events and resources and sets both time bounds
 * to ZeroTime. The period page reads ZeroTime as "from the first event" and "till now", and the
 * pages are then reloaded from the emptied filter.
 */
using System;

using CentralServer.Audit;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Модель представления фильтра журнала аудита.
    /// </summary>
    public class FilterViewModel : GarvanexObjectViewModel, ILoadable
    {
        /// <summary>
        /// Фильтр журнала аудита.
        /// </summary>
        private AuditJournalFilter _filter;

        /// <summary>
        /// Команда сброса запроса.
        /// </summary>
        public ICommand ResetQueryCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Инициализация нового экземпляра <see cref="FilterViewModel" /> класса. 
        /// </summary>
        public FilterViewModel()
        {
            // The order of registration sets the order of the pages. These three types are exactly
            // the keys FilterView.GetDefaultViewInfo can resolve.
            PageViewModelInfos.Add(PageViewType.FilterSetPeriod);
            PageViewModelInfos.Add(PageViewType.FilterSelectEvents);
            PageViewModelInfos.Add(PageViewType.FilterSelectResources);

            ResetQueryCommand = new HardCommand(ExecuteResetQueryCommand, () => true);
            RegisterCommand(ResetQueryCommand);
            // The change-check delegate always returns true, so the dialog reports a change even
            // when no page was edited.
            RegisterGetIsChangedDelegate(() => true);
        }

        /// <summary>
        /// Заполнить фильтр данными.
        /// </summary>
        /// <param name="object">Фильтр журнала аудита.</param>
        void ILoadable.Load(object @object)
        {
            Load((AuditJournalFilter)@object);
        }

        /// <summary>
        /// Получает или задает первое событие в журнале аудита.
        /// </summary>
        public DateTime FirstEventDateTime
        {
            // The period page reads this value when the filter has no start bound. It should be
            // set before Load; otherwise it is default(DateTime).
            get;
            set;
        }

        public override void ReloadObject()
        {
        }

        public override void CreateObject()
        {
        }

        /// <summary>
        /// Выполняет сброс запроса.
        /// </summary>
        private void ExecuteResetQueryCommand()
        {
            // Load must have run first, or _filter is null and this throws NullReferenceException.
            _filter.Events.Clear();
            _filter.Till = _filter.Since = ConversionHelpers.ZeroTime;
            _filter.Resources.Clear();

            // Reloading pushes the emptied filter back into every page and resets the change
            // state.
            Load(_filter);
        }

        public override string GetDisplayName()
        {
            return Properties.Resources.FilterViewModel_DisplayName;
        }

        public override void LoadObject(object resource)
        {
            Load((AuditJournalFilter)resource);
        }

        protected override bool ApplyChanges()
        {
            // Every page view model must implement ISaveable, or the cast throws. All pages write
            // into the same _filter, and the result is always reported as success.
            foreach (var page in PageViewModelInfos)
            {
                ((ISaveable)page.Value.ViewModel).Save(_filter);
            }
            return true;
        }

        protected override bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        /// Заполнить фильтр данными.
        /// </summary>
        /// <param name="filter">Фильтр журнала аудита.</param>
        private void Load(AuditJournalFilter filter)
        {
            _filter = filter;

            foreach (var viewModelInfo in PageViewModelInfos)
            {
                var viewModel = (ILoadable)viewModelInfo.Value.ViewModel;
                viewModel.Load(_filter);
            }

            // This is called after the pages are loaded, so property changes made while filling
            // them are not counted as user edits.
            ResetChanges();
        }
    }
}
