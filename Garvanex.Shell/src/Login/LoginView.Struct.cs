/*
 * Holds the host, username and password from the login dialog, passing false to the base dialog
 * result.
 */
using Garvanex.Infrastructure.Bindings;
namespace Garvanex.Shell.Views.Login
{
	public class LoginViewDialogResult : ViewDialogResult
	{
		public string Host { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public LoginViewDialogResult() : base(false)
		{}
	}
}
