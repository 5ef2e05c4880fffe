namespace Garvanex.Shell.Views.TableViews {
    using System.ComponentModel.DataAnnotations;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Типы иконок статуса
    /// </summary>
    public enum TableItemStatus {
        /// <summary>
        /// Status icon kinds. None is the default value, 0, and Unknown stands apart from it.
        /// </summary>
        [Display(Name = "TableItemStatus_None", ResourceType = typeof(Resources))]
        None,
        [Display(Name = "TableItemStatus_Unknown", ResourceType = typeof(Resources))]
        Unknown,
        [Display(Name = "TableItemStatus_Success", ResourceType = typeof(Resources))]
        Success,
        [Display(Name = "TableItemStatus_Critical", ResourceType = typeof(Resources))]
        Critical,
        [Display(Name = "TableItemStatus_Disabled", ResourceType = typeof(Resources))]
        Disabled,
    }


    /// <summary>
    /// Предоставляет данные, которые может показывать иконка статуса ресурса в таблице.
    /// </summary>
    public interface IStatusItem {
        /// <summary>
        /// Тип иконки статуса.
        /// </summary>
        TableItemStatus TableItemStatus { get; }
    }
}
