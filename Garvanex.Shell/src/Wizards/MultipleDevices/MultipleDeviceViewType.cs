namespace Garvanex.Shell.Views.Wizards.MultipleDevices {
    /// <summary>
    /// Мнемоника представлений для мастера добавления устройства.
    /// </summary>
    public enum MultipleDeviceViewType {
        /// <summary>
        /// Неопределенное значение.
        /// </summary>
        None,

        /// <summary>
        /// Добавление устройств.
        /// </summary>
        AddDevices,

        /// <summary>
        /// Выбор драйвера и производителя устройства.
        /// </summary>
        DeviceParameters,

        /// <summary>
        /// Настройка ip устройств.
        /// </summary>
        Ips,

        /// <summary>
        /// Настройка каналов устройства.
        /// </summary>
        ChannelSettings,
    }
}
