namespace Garvanex.Shell.Views.Wizards.EventActionRules {
    using Garvanex.Data;

    /// <summary>
    /// Предоставляет методы для расчета временных полей.
    /// </summary>
    public interface ICalculatable {
        /// <summary>
        /// Рассчитывает значения вычисляемых полей.
        /// </summary>
        /// <param name="entitySet">Временный проект.</param>
        void CalculateFields(EntitySet entitySet);
    }
}
