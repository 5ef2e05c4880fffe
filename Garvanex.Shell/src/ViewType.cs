namespace Garvanex.Shell.Views {
    using System.ComponentModel.DataAnnotations;
    using Garvanex.Data;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// Типы мнемонических закладок.
    /// </summary>
    public enum ViewType {
        /// <summary>
        /// Неопределенное значение.
        /// </summary>
        [Display(Name = "")]
        [ImageType(ImageType.None)]
        None = 0,

        /// <summary>
        /// Организации.
        /// </summary>
        [Display(Name = "ViewType_Organizations", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Organization)]
        Organizations = 1,

        /// <summary>
        /// Сети передачи видео.
        /// </summary>
        [Display(Name = "ViewType_Networks", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Network)]
        Networks = 2,

        /// <summary>
        /// Серверы.
        /// </summary>
        [Display(Name = "ViewType_Servers", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Server)]
        Servers = 3,

        /// <summary>
        /// Серверы.
        /// </summary>
        [Display(Name = "ViewType_Servers2", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Server)]
        Servers2 = 4,

        /// <summary>
        /// Дополнительные подключения
        /// </summary>
        [Display(Name = "ViewType_ExternalServices", ResourceType = typeof(Resources))]
        [ImageType(ImageType.ExternalService)]
        ExternalServices = 5,

        /// <summary>
        /// Пользователи.
        /// </summary>
        [Display(Name = "ViewType_Users", ResourceType = typeof(Resources))]
        [ImageType(ImageType.User)]
        Users = 6,

        /// <summary>
        /// Устройства.
        /// </summary>
        [Display(Name = "ViewType_Devices", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Camera)]
        Devices = 7,

        /// <summary>
        /// Каналы.
        /// </summary>
        [Display(Name = "ViewType_Channels", ResourceType = typeof(Resources))]
        [ImageType(ImageType.VideoChannel)]
        Channels = 8,

        /// <summary>
        /// Совместные видеоканалы.
        /// </summary>
        [Display(Name = "ViewType_SharedChannels", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Lan)]
        SharedChannels = 9,

        /// <summary>
        /// Источники данных.
        /// </summary>
        [Display(Name = "ViewType_DataSources", ResourceType = typeof(Resources))]
        [ImageType(ImageType.DewarpDataSource)]
        DataSources = 10,

        /// <summary>
        /// Профили архивации.
        /// </summary>
        [Display(Name = "ViewType_Recording", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Recording)]
        Recording = 11,

        /// <summary>
        /// Карта.
        /// </summary>
        [Display(Name = "ViewType_Maps", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Map)]
        Maps = 12,

        /// <summary>
        /// Группы серверов.
        /// </summary>
        [Display(Name = "ViewType_FailoverClusters", ResourceType = typeof(Resources))]
        [ImageType(ImageType.FailoverGroup)]
        FailoverClusters = 13,

        /// <summary>
        /// Шаблоны раскладок.
        /// </summary>
        [Display(Name = "ViewType_LayoutTemplates", ResourceType = typeof(Resources))]
        [ImageType(ImageType.LayoutTemplate)]
        LayoutTemplates = 14,

        /// <summary>
        /// Раскладки.
        /// </summary>
        [Display(Name = "ViewType_Layouts", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Layout)]
        Layouts = 15,

        /// <summary>
        /// Виде-стены.
        /// </summary>
        [Display(Name = "ViewType_VideoWalls", ResourceType = typeof(Resources))]
        [ImageType(ImageType.VideoWall)]
        VideoWalls = 16,

        /// <summary>
        /// Логические группы.
        /// </summary>
        [Display(Name = "ViewType_VisualGroups", ResourceType = typeof(Resources))]
        [ImageType(ImageType.VisualGroup)]
        VisualGroups = 17,

        /// <summary>
        /// Кнопки клиента.
        /// </summary>
        [Display(Name = "ViewType_UserButtons", ResourceType = typeof(Resources))]
        [ImageType(ImageType.RemoteProgram)]
        UserButtons = 18,

        /// <summary>
        /// Правила реагирования.
        /// </summary>
        [Display(Name = "ViewType_EventActionRules", ResourceType = typeof(Resources))]
        [ImageType(ImageType.ActionRules)]
        EventActionRules = 19,

        /// <summary>
        /// События и реакции.
        /// </summary>
        [Display(Name = "ViewType_Events", ResourceType = typeof(Resources))]
        [ImageType(ImageType.EventActionType)]
        Events = 20,

        /// <summary>
        /// Действия.
        /// </summary>
        [Display(Name = "ViewType_Actions", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Actions)]
        Actions = 21,

        /// <summary>
        /// Трассировка всех событий.
        /// </summary>
        [Display(Name = "ViewType_GlobalEvents", ResourceType = typeof(Resources))]
        [ImageType(ImageType.BriefcaseNew)]
        GlobalEvents = 22,

        /// <summary>
        /// Условия событий.
        /// </summary>
        [Display(Name = "ViewType_EventConditions", ResourceType = typeof(Resources))]
        [ImageType(ImageType.EventCondition)]
        EventConditions = 23,

        /// <summary>
        /// Расписания событий.
        /// </summary>
        [Display(Name = "ViewType_EventSchedules", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Schedule)]
        EventSchedules = 24,

        /// <summary>
        /// Почтовые серверы.
        /// </summary>
        [Display(Name = "ViewType_MailServers", ResourceType = typeof(Resources))]
        [ImageType(ImageType.MailServer)]
        MailServers = 25,

        /// <summary>
        /// Серверы.
        /// </summary>
        [Display(Name = "ViewType_MonitorServers", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Server)]
        MonitorServers = 26,

        /// <summary>
        /// Устройства.
        /// </summary>
        [Display(Name = "ViewType_MonitorDevices", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Camera)]
        MonitorDevices = 27,

        /// <summary>
        /// Каналы.
        /// </summary>
        [Display(Name = "ViewType_MonitorChannels", ResourceType = typeof(Resources))]
        [ImageType(ImageType.VideoChannel)]
        MonitorChannels = 28,

        /// <summary>
        /// Треки.
        /// </summary>
        [Display(Name = "ViewType_MonitorTracks", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Tracking)]
        MonitorTracks = 29,

        /// <summary>
        /// Состощяние архива.
        /// </summary>
        [Display(Name = "ViewType_MonitorArchiveStats", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Stats)]
        MonitorArchiveStats = 30,

        /// <summary>
        /// Хранилища видеоархива.
        /// </summary>
        [Display(Name = "ViewType_MonitorStorages", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Storage)]
        MonitorStorages = 31,

        /// <summary>
        /// Пользовательские сессии.
        /// </summary>
        [Display(Name = "ViewType_MonitorUserSessions", ResourceType = typeof(Resources))]
        [ImageType(ImageType.User)]
        MonitorUserSessions = 32,

        /// <summary>
        /// Виде-стены.
        /// </summary>
        [Display(Name = "ViewType_MonitorVideoWalls", ResourceType = typeof(Resources))]
        [ImageType(ImageType.VideoWall)]
        MonitorVideoWalls = 33,

        /// <summary>
        /// Дополнительные подключения
        /// </summary>
        [Display(Name = "ViewType_ExternalServices", ResourceType = typeof(Resources))]
        [ImageType(ImageType.ExternalService)]
        MonitorExternalServices = 34,
        
        /// <summary>
        /// Серверы журнала аудита
        /// </summary>
        [Display(Name = "ViewType_AuditJournalServers", ResourceType = typeof(Resources))]
        [ImageType(ImageType.Server)]
        AuditJournalServers = 35,
        
        /// <summary>
        /// Пользователи журнала аудита
        /// </summary>
        [Display(Name = "ViewType_AuditJournalUsers", ResourceType = typeof(Resources))]
        [ImageType(ImageType.User)]
        AuditJournalUsers = 36,
    }
}
