/*
 * Concrete selector view that adds nothing to its categorized base class.
 */
namespace Garvanex.Shell.Views.Common
{
    public class CategorizedModelSelectorView : CategorizedModelSelectorViewBase
    {
        public CategorizedModelSelectorView()
        {
        }
    }
};
