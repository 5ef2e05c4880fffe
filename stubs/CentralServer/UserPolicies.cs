// Stand-in for the central server client library's UserPolicies: password rules and login limits,
// server-wide (inside Policies) or per user (NumberOfMultipleLogins, -1 = no limit of its own).
namespace CentralServer
{
    public class UserPolicies
    {
        public int MinPasswordLength { get; set; }

        public int PasswordExpirationPeriod { get; set; }

        public int MinSymbolsInPassword { get; set; }

        public int MinDigitsInPassword { get; set; }

        public int MinLowercaseLettersInPassword { get; set; }

        public int MinUppercaseLettersInPassword { get; set; }

        public int NumberOfMultipleLogins { get; set; } = -1;

        public int NumberPreviousPasswordsToRemember { get; set; }
    }
}
