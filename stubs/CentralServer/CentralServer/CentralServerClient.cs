// Stands in for the central server client library's central-server client (CentralServer.CentralServerClient).
using CentralServer.Hosting;

namespace CentralServer
{
    public class CentralServerClient
    {
        private readonly CentralServerHost _host;
        private readonly ServerConnection.Connection _connection;

        public CentralServerClient(CentralServerHost host, ServerConnection.Connection connection)
        {
            _host = host;
            _connection = connection;
        }

        public License GetLicense()
        {
            return _host.GetLicense();
        }

        public Quanelin.UserPasswordPolicies GetUserPasswordPolicies()
        {
            return _host.GetPasswordPolicies(CurrentUser());
        }

        /// <summary>Throws CSException when the server refuses the change.</summary>
        public void ChangeUserPassword(string oldPassword, string newPassword)
        {
            var result = _host.ChangePassword(CurrentUser().Id, oldPassword, newPassword);
            if (result != 0)
                throw new CSException(result);
        }

        private User CurrentUser()
        {
            User user;
            string host, name, password;
            _connection.GetConnectionInfo(out host, out name, out password);
            var result = _host.Authenticate(name, password, out user);
            if (user == null)
                throw new CSException(result);
            return user;
        }
    }
}
