using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.UserSessions
{
    /// <summary>
    /// Элемент модели данных таблицы для отображения пользовательских сессий
    /// </summary>
    public class UserSessionsResourceTableItem : MonitoringResourceTableItem
    {
        /// <summary>
        /// Информация о пользовательской сессии
        /// </summary>
        private readonly UserSessionStatus _userSessionStatus;

        /// <summary>
        /// Производительность клиентского приложения
        /// </summary>
        public PerformanceData PerformanceData { get; private set; }

        #region Public interface

        /// <summary>
        /// Создает новый экземпляр элемента модели данных таблицы для отображения пользовательских сессий
        /// </summary>
        /// <param name="user">Пользователь системы</param>
        /// <param name="status">Описатель статуса пользовательской сессии</param>
        /// <param name="resources">Ресурсы системы</param>
        public UserSessionsResourceTableItem(User user, UserSessionStatus status, IDictionary<int, Resource> resources)
            : base(user)
        {
            // The status is kept by reference, so each property reads the session values as they
            // are at display time.
            _userSessionStatus = status;

            // Performance data is wrapped once here; the grid columns read its nullable values,
            // which stay empty when the client sent none.
            PerformanceData = new PerformanceData(status.PerformanceStatus);
        }

        /// <summary>
        /// Получает адрес клиента 
        /// </summary>
        public string RemoteAddress
        {
            get { return _userSessionStatus.RemoteAddress; }
        }

        /// <summary>
        /// Получает время установки пользовательского подключения
        /// (в локальном часовом поясе)
        /// </summary>
        public DateTime StartTime
        {
            // The server reports the start time in server time; it is converted so the column
            // matches the console's local clock.
            get { return _userSessionStatus.StartTime.FromServerToUiTime(); }
        }

        /// <summary>
        /// Получает тип пользовательского подключения
        /// </summary>
        public UserConnectionTypes UserConnectionType
        {
            get { return _userSessionStatus.ConnectionType; }
        }

        /// <summary>
        /// Получает версию продукта
        /// </summary>
        public Version Version
        {
            get
            {
                // An empty version is returned as null so the cell stays blank and sorts apart
                // from real versions instead of showing an empty version value.
                if (_userSessionStatus.ProductVersion.IsEmpty())
                {
                    return null;
                }
        
                return _userSessionStatus.ProductVersion;
            }
        }

        /// <summary>
        /// Детальная информация о продукте: экземпляр и версия
        /// </summary>
        public string ProductVersionInfo
        {
            get { return _userSessionStatus.ProductVersionInfo; }
        }

        #endregion
    }
}
