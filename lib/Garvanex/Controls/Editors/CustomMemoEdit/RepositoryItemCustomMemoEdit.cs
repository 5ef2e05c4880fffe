using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.CustomMemoEdit
{
    /// <summary>The settings of the product's multi-line text cells (a memo editor that grows with its text).</summary>
    public class RepositoryItemCustomMemoEdit : RepositoryItemMemoEdit
    {
        public RepositoryItemCustomMemoEdit()
        {
            AutoHeight = false;
        }
    }
}
