// Stand-in for the client library's Quanelin.UserPasswordPolicies: the password rules one user's new
// password must meet, and whether that user may change it.
using System.Linq;
using CentralServer;

namespace Quanelin
{
    public class UserPasswordPolicies
    {
        public UserPasswordPolicies()
        {
        }

        public UserPasswordPolicies(UserPolicies policies, bool userCannotChangePassword)
        {
            MinPasswordLength = policies.MinPasswordLength;
            MinDigitsInPassword = policies.MinDigitsInPassword;
            MinSymbolsInPassword = policies.MinSymbolsInPassword;
            MinLowercaseLettersInPassword = policies.MinLowercaseLettersInPassword;
            MinUppercaseLettersInPassword = policies.MinUppercaseLettersInPassword;
            UserCannotChangePassword = userCannotChangePassword;
        }

        public bool UserCannotChangePassword { get; set; }

        public int MinPasswordLength { get; set; }

        public int MinDigitsInPassword { get; set; }

        public int MinSymbolsInPassword { get; set; }

        public int MinLowercaseLettersInPassword { get; set; }

        public int MinUppercaseLettersInPassword { get; set; }

        public bool ValidatePassword(string password, out string message)
        {
            password = password ?? string.Empty;
            if (password.Length < MinPasswordLength)
            {
                message = string.Format("The password must have at least {0} characters.", MinPasswordLength);
                return false;
            }
            if (password.Count(char.IsDigit) < MinDigitsInPassword)
            {
                message = string.Format("The password must have at least {0} digits.", MinDigitsInPassword);
                return false;
            }
            if (password.Count(x => !char.IsLetterOrDigit(x)) < MinSymbolsInPassword)
            {
                message = string.Format("The password must have at least {0} symbols.", MinSymbolsInPassword);
                return false;
            }
            if (password.Count(char.IsLower) < MinLowercaseLettersInPassword)
            {
                message = string.Format("The password must have at least {0} lowercase letters.", MinLowercaseLettersInPassword);
                return false;
            }
            if (password.Count(char.IsUpper) < MinUppercaseLettersInPassword)
            {
                message = string.Format("The password must have at least {0} uppercase letters.", MinUppercaseLettersInPassword);
                return false;
            }
            message = null;
            return true;
        }
    }
}
