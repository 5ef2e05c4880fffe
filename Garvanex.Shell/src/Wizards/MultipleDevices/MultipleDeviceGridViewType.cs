namespace Garvanex.Shell.Views.Wizards.MultipleDevices {
    /// <summary>
    /// Мнемоника представлений для мастера добавления устройства.
    /// </summary>
    public enum MultipleDeviceGridViewType {
        /// <summary>
        /// Неопределенное значение.
        /// </summary>
        None,

        /// <summary>
        /// Список добавленных устройств.
        /// </summary>
        Device,

        /// <summary>
        /// Список каналов добавленных устройств.
        /// </summary>
        Channel,
    }
}
