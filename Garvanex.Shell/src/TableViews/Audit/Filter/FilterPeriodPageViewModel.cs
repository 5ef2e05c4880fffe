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
    /// Фильтр периода для журнала аудита.
    /// </summary>
    public class FilterPeriodPageViewModel : GarvanexPageViewModel, ILoadable, ISaveable
    {
        /// <summary>
        /// Инициализация нового экземпляра <see cref="FilterPeriodPageViewModel"/>.
        /// </summary>
        public FilterPeriodPageViewModel()
        {
            // The preset command can always run; the period comes in as the command parameter.
            ApplyPeriodCommand = new HardCommand<Period>(ExecuteAppplyPeriodCommand, x => true);
            RegisterCommand(ApplyPeriodCommand);
        }

        /// <summary>
        /// Команда  применения быстрого выбора периода.
        /// </summary>
        public ICommand ApplyPeriodCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Фильтр журнала аудита.
        /// </summary>
        private AuditJournalFilter _filter;

        /// <summary>
        /// Модель представления фильтра журнала аудита.
        /// </summary>
        private FilterViewModel _filterViewModel;

        /// <summary>
        /// Начало периода.
        /// </summary>
        private DateTime _from;

        /// <summary>
        /// Получает или задает значение, по которому отображается начало периода.
        /// </summary>
        public DateTime From
        {
            get
            {
                return _from;
            }
            [UsedImplicitly]
            set
            {
                SetProperty2(ref _from, value);
            }
        }

        /// <summary>
        /// Конец периода.
        /// </summary>
        private DateTime _to;

        /// <summary>
        /// Получает или задает значение, по которому отображается конец периода.
        /// </summary>
        public DateTime To
        {
            get
            {
                return _to;
            }
            [UsedImplicitly]
            set
            {
                SetProperty2(ref _to, value);
            }
        }

        /// <summary>
        /// Признак того, что фильтр установлен по всему времени журнала.
        /// </summary>
        private bool _isFromBeginning;

        /// <summary>
        /// Получает или задает значение, определяющее, что нужно начинать с самого первого события.
        /// </summary>
        public bool IsFromBeginning
        {
            get
            {
                return _isFromBeginning;
            }
            [UsedImplicitly]
            set
            {
                SetProperty2(ref _isFromBeginning, value);
            }
        }

        /// <summary>
        /// Признак того, что фильтр установлен по текущее время.
        /// </summary>
        private bool _isTillNow;

        /// <summary>
        /// Получает или задает значение, определяющее, что фильтр установлен по текущее время.
        /// </summary>
        public bool IsTillNow
        {
            get
            {
                return _isTillNow;
            }
            [UsedImplicitly]
            set
            {
                if (SetProperty(ref _isTillNow, value))
                {
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Заполнить страницу данными из фильтра.
        /// </summary>
        /// <param name="object">Фильтр журнала аудита.</param>
        public void Load(object @object)
        {
            _filter = (AuditJournalFilter)@object;

            // An unset start is stored as either ZeroTime or InvalidTime; both mean "from the
            // first event", shown as the journal's first event time converted to UI time.
            if (_filter.Since == ConversionHelpers.ZeroTime || _filter.Since == ConversionHelpers.InvalidTime)
            {
                // Если фильтр не задан - считаем, что выбран самый первый день по списку сообщений
                From = ConversionHelpers.FromServerToUiTime(_filterViewModel.FirstEventDateTime);
                IsFromBeginning = true;
            }
            else
            {
                From = ConversionHelpers.FromServerToUiTime(_filter.Since);
                IsFromBeginning = false;
            }

            // An unset end is stored the same way and is shown as the current moment with the
            // "till now" flag on.
            if (_filter.Till == ConversionHelpers.ZeroTime || _filter.Till == ConversionHelpers.InvalidTime)
            {
                // Если фильтр не задан - считаем, что выбран самый текущий день
                To = DateTime.Now;
                // Set after To, because setting IsTillNow calls UpdateState when the value
                // changes, and that should see the new To.
                IsTillNow = true;
            }
            else
            {
                To = ConversionHelpers.FromServerToUiTime(_filter.Till);
                IsTillNow = false;
            }
        }

        /// <summary>
        /// Сохранить данные в фильтр.
        /// </summary>
        /// <param name="object">Фильтр журнала аудита.</param>
        public void Save(object @object)
        {
            var filter = (AuditJournalFilter)@object;
            // Floor and Ceil widen the chosen bounds outward before conversion to server time, so
            // the edge moments stay inside the range; a set flag writes ZeroTime instead, which
            // Load reads back as "unset".
            filter.Since = IsFromBeginning ? ConversionHelpers.ZeroTime : ConversionHelpers.FromUiToServerTime(ConversionHelpers.Floor(From));
            filter.Till = IsTillNow ? ConversionHelpers.ZeroTime : ConversionHelpers.FromUiToServerTime(ConversionHelpers.Ceil(To));
        }

        /// <summary>
        /// Выполняет установку периода. 
        /// </summary>
        /// <param name="period">Период.</param>
        private void ExecuteAppplyPeriodCommand(Period period)
        {
            switch (period)
            {
                case Period.AllTime:
                    // Each preset sets To first, because From is derived from it; for example, To
                    // at 12:00 on the 10th gives From at 12:00 on the 9th for LastDay.
                    To = DateTime.Now;
                    // Unlike Load, this value is not converted from server to UI time.
                    From = _filterViewModel.FirstEventDateTime;
                    IsFromBeginning = true;
                    IsTillNow = true;
                    break;
                case Period.LastDay:
                    To = DateTime.Now;
                    From = To.Subtract(TimeSpan.FromDays(1));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                case Period.LastWeek:
                    To = DateTime.Now;
                    From = To.Subtract(TimeSpan.FromDays(7));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                case Period.LastMonth:
                    To = DateTime.Now;
                    // A month is taken as a fixed 31 days, whatever the calendar month.
                    From = To.Subtract(TimeSpan.FromDays(31));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                default:
                    // Any Period value outside the four presets is rejected here.
                    throw new ArgumentOutOfRangeException("period");
            }
        }

        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            // Load and the AllTime preset both read FirstEventDateTime from this parent, so it has
            // to be attached before either runs.
            _filterViewModel = (FilterViewModel)viewModel;
        }
    }
}
