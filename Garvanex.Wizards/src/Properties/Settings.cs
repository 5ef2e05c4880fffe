namespace Garvanex.Wizards.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Base address of the activation server (protobuf requests are POSTed to
        /// /Activation/Activate below it). Application-scoped: the exe's .config may override it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:18950")]
        public string ActivationServerAddress
        {
            get { return ((string)(this["ActivationServerAddress"])); }
        }
    }
}
