using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter {
    /// <summary>
    /// AllTime comes first, so it is the default value of a new filter.
    /// </summary>
    public enum Period {
        /// <summary>
        /// Весь период
        /// </summary>
        AllTime,
        /// <summary>
        /// Последние сутки
        /// </summary>
        LastDay,
        /// <summary>
        /// Последняя неделя
        /// </summary>
        LastWeek,
        /// <summary>
        /// Последний месяц
        /// </summary>
        LastMonth
    }
}
