using CentralServer;

namespace Garvanex.Data
{
    /// <summary>The configuration side of a logged-in session; it exists only while the log-in is complete.</summary>
    public class ConfigurationManager
    {
        public ConfigurationManager(AdminSession adminSession)
        {
            AdminSession = adminSession;
        }

        public AdminSession AdminSession { get; private set; }
    }
}
