/*
 * Contract for saving settings to a file path and loading them back.
 */
namespace CSM.AdministrationTool.Interfaces
{
    public interface IImportExportSettings
    {
        #region // ========== Public methods ==================================

        void ExportSettings(string path);

        void ImportSettings(string path);

        #endregion
    }
}
