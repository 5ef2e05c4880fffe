namespace Garvanex.Shell.Views.DetailViews {
    using CentralServer;

    /// <summary>
    /// ViewModel для страницы объекта Центрального Сервера.
    /// </summary>
    public interface ICSObjectPageViewModel : IGarvanexPageViewModel {
        /// <summary>
        /// Загружает атрибуты объекта, его зависимости и ресурсы из ответа сервера.
        /// </summary>
        /// <param name="resource">Объект.</param>
        /// <param name="response">Ответ сервера.</param>
        void Load(ICSObject resource, ObjectResult response);

        /// <summary>
        /// Сохраняет атрибуты объекта, его зависимости и ресурсы в запросе к серверу.
        /// </summary>
        /// <param name="resource">Объект.</param>
        /// <param name="request">Запрос к серверу.</param>
        void Save(ICSObject resource, UpdateRequest request);
    }

    /// <summary>
    /// Загрузка и сохранение объекта Центрального Сервера через запрос к серверу.
    /// </summary>
    public interface ISaveLoadUpdateRequest {
        /// <summary>
        /// Загружает атрибуты объекта, его зависимости и ресурсы из ответа сервера.
        /// </summary>
        /// <param name="resource">Объект.</param>
        /// <param name="response">Ответ сервера.</param>
        void Load(ICSObject resource, ObjectResult response);

        /// <summary>
        /// Сохраняет атрибуты объекта, его зависимости и ресурсы в запросе к серверу.
        /// </summary>
        /// <param name="resource">Объект.</param>
        /// <param name="request">Запрос к серверу.</param>
        void Save(ICSObject resource, UpdateRequest request);
    }
}
