// Stand-in for the central server client library's CentralServerClient: the central-server module of
// a connection (licence, the logged-in user's password policy and password change).
using CentralServer.Hosting;

namespace CentralServer
{
    public class CentralServerClient
    {
        readonly ServerConnection.Connection _connection;

        internal CentralServerClient(ServerConnection.Connection connection)
        {
            _connection = connection;
        }

        public License GetLicense()
        {
            _connection.EnsureSession(false);
            return _connection.ServerHost.Store.License;
        }

        public Quanelin.UserPasswordPolicies GetUserPasswordPolicies()
        {
            _connection.EnsureSession(true);
            return _connection.ServerHost.Store.GetUserPasswordPolicies(_connection.UserId);
        }

        /// <summary>Changes the logged-in user's password; throws CSException with the server's code on failure.</summary>
        public void ChangeUserPassword(string oldPassword, string newPassword)
        {
            _connection.EnsureSession(true);
            _connection.ServerHost.Store.ChangePassword(_connection.UserId, oldPassword, newPassword);
            _connection.Password = newPassword;
        }
    }
}
