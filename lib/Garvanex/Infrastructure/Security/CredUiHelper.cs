using System.Security;

namespace Garvanex.Infrastructure.Security
{
	/// <summary>
	/// Helpers for credentials entered by the user or given on the command line.
	/// </summary>
	public static class CredUiHelper
	{
		/// <summary>
		/// Copies a plain string into a read-only SecureString; null gives an empty one.
		/// </summary>
		public static SecureString StringToSecureString(string value)
		{
			var secure = new SecureString();
			if (value != null)
			{
				foreach (var c in value)
					secure.AppendChar(c);
			}
			secure.MakeReadOnly();
			return secure;
		}
	}
}
