/*
 * Keeps the remembered dialog answers as one user-scoped setting serialized as XML, and gives
 * callers a list that is never null.
 */
using System.Collections.Generic;
using System.Configuration;
using Garvanex.Infrastructure.Tools;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>The remembered answers of "don't show again" dialogs, kept in the user's settings.</summary>
    public sealed class DialogSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public List<DefaultDialogResult> DialogResults
        {
            get
            {
                var results = (List<DefaultDialogResult>)this["DialogResults"];
                if (results == null)
                {
                    results = new List<DefaultDialogResult>();
                    // Storing the new list makes later reads return this same instance, so entries
                    // added to it stay in the setting.
                    this["DialogResults"] = results;
                }
                return results;
            }
            set { this["DialogResults"] = value; }
        }
    }
}
