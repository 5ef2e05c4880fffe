/*
 * Combines IChangeTracking's IsChanged and AcceptChanges with a SettingsChanged event for
 * listeners.
 */
using System;
using System.ComponentModel;

namespace CSM.AdministrationTool.Interfaces
{
    public interface INotifyChangeTracking : IChangeTracking
    {
        #region // ========== Public events ============================================

        event EventHandler SettingsChanged;

        #endregion
    }
}
