namespace Garvanex.Shell.Views.Wizards.MultipleDevices {
    /// <summary>
    /// Типы мнемоник для групп страниц мастера добавления устройств.
    /// </summary>
    public enum MultipleDevicesPageGroupType {
        /// <summary>
        /// Неопределенное значение.
        /// </summary>
        Default,
    }
}
