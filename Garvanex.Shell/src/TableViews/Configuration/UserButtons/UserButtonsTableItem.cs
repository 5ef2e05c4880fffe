/*
 * Table row that wraps either a user button group or a single user button, passing either one to
 * the ResourceTableItem base so both kinds share one table.
 */
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    /// <summary>
    /// The UserButtons table item.
    /// </summary>
    public class UserButtonsTableItem : ResourceTableItem
    {
        #region Constructors and Destructors
        public UserButtonsTableItem(UserButtonGroup userButtonGroup)
            : base(userButtonGroup)
        {
        }

        public UserButtonsTableItem(UserButton userButton)
            : base(userButton)
        {
        }
        #endregion
    }
}
