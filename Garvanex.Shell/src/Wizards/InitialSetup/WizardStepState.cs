namespace Garvanex.Shell.Views.Wizards.InitialSetup {
    /// <summary>
    /// Список состояний шагов начальной настройки.
    /// </summary>
    public enum WizardStepState {
        /// <summary>
        /// Неопределено.
        /// </summary>
        Unknown,

        /// <summary>
        /// Завершено.
        /// </summary>
        Completed,

        /// <summary>
        /// Отменено.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Пропущено.
        /// </summary>
        Skipped,

        /// <summary>
        /// Отказ.
        /// </summary>
        Failed,
    }
}
