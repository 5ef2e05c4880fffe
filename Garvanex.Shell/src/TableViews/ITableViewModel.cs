namespace Garvanex.Shell.Views.TableViews {
    using System;
    using System.Collections.Generic;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities;

    /// <summary>
    /// Тип обновления состояния таблицы.
    /// </summary>
    public enum UserActionType {
        /// <summary>
        /// Создание.
        /// </summary>        
        Create,

        /// <summary>
        /// Изменение.
        /// </summary>        
        Edit,

        /// <summary>
        /// Прочее.
        /// </summary>        
        Other,

        /// <summary>
        /// Навигация.
        /// </summary>
        Navigation,

        /// <summary>
        /// Удаление.
        /// </summary>        
        Delete,

        /// <summary>
        /// Очистка выбора.
        /// </summary>
        ClearSelection,
    }

    /// <summary>
    /// Предоставляет методы для работы с моделью представления таблицы.
    /// </summary>
    public interface ITableViewModel : IViewModel, ISearchable {
        /// <summary>
        /// Получает значение, определяющее было ли изменен объект в связи с обновлением таблицы.
        /// </summary>
        bool IsUpdating { get; }

        /// <summary>
        /// Получает контекст таблицы.
        /// </summary>
        TableViewContext Context { get; set; }

        /// <summary>
        /// Инициализирует модель представления таблицы.
        /// </summary>
        void Activate();

        /// <summary>
        /// Выполняет сброс состояния модели представления таблицы.
        /// </summary>
        void Reset();

        /// <summary>
        /// Получает мнемоническую навигационную цепочку таблицы.
        /// </summary>
        /// <returns>Мнемоническая навигационная цепочка таблицы.</returns>
        IList<string> GetPath();

        /// <summary>
        /// Notification is only read when SupportsNotification is true.
        /// </summary>
        string Notification { get; }
        bool SupportsNotification { get; }
        /// <summary>
        /// When shouldRefresh is false, the search string is stored but the table is not refreshed
        /// straight away.
        /// </summary>
        void SetSearchString(string search, bool shouldRefresh);
    }

    /// <summary>
    /// Items have to be comparable so the table can order them, and visibility and selection are
    /// stored on each item.
    /// </summary>
    public interface ITableItem : IComparable {
        bool IsVisible { get; set; }
        bool IsSelected { get; set; }
    }

    /// <summary>
    /// IsCreated and IsUpdated describe the item's state in relation to the server copy, and Id
    /// identifies the underlying object.
    /// </summary>
    public interface IVersionableCsObjectTableItem : ITableItem {
        bool IsCreated { get; }
        bool IsUpdated { get; }

        int Id { get; }

        CentralServer.ICSObject CsObject { get; }
    }

    public interface IResourceTableItem : IVersionableCsObjectTableItem {
        CentralServer.IResource Resource { get; }
    }
}
