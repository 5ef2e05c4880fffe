// Stands in for the server's user password policy (Quanelin.UserPasswordPolicies).
using System.Linq;

namespace Quanelin
{
    /// <summary>The password rules the server applies to one user.</summary>
    public class UserPasswordPolicies
    {
        public bool UserCannotChangePassword { get; set; }

        public int MinimumLength { get; set; }

        public bool RequireDigit { get; set; }

        public bool ValidatePassword(string password, out string message)
        {
            password = password ?? string.Empty;
            if (password.Length < MinimumLength)
            {
                message = string.Format("The password must have at least {0} characters.", MinimumLength);
                return false;
            }
            if (RequireDigit && !password.Any(char.IsDigit))
            {
                message = "The password must contain a digit.";
                return false;
            }
            message = null;
            return true;
        }
    }
}
