/*
 * Stores the user's list of update notifications, each a Guid and Version string, serialized as
 * XML; BootStrapper's SettingsManager creates, saves and resets it together with the other
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Garvanex.Shell
{
    public class UpdateNotificationSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public List<UpdateNotification> UpdateNotifications
        {
            get
            {
                return (List<UpdateNotification>)this["UpdateNotifications"];
            }
            set
            {
                this["UpdateNotifications"] = value;
            }
        }
    }

    [Serializable]
    public class UpdateNotification
    {
        /// <summary>
        /// ComponentModel DefaultValue only describes a default for tools and serializers; it does
        /// not set the property, which starts as null.
        /// </summary>
        [System.ComponentModel.DefaultValue("00000000-0000-0000-0000-000000000000")]
        public string Guid { get; set; }

        [System.ComponentModel.DefaultValue(null)]
        public string Version { get; set; }
    }
}
