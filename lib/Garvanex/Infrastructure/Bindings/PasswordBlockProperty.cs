namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A password field of a bulk edit: whether a new password is set for every object, and the password.
    /// </summary>
    public class PasswordBlockProperty : ChangeableViewModel
    {
        public PasswordBlockProperty()
        {
            IsPasswordSet = new BaseProperty<bool>(false);
            Password1 = new BaseProperty<string>(null);
            IsPasswordSet.PropertyChanged += (s, e) => OnPropertyChanged("IsPasswordSet");
            Password1.PropertyChanged += (s, e) => OnPropertyChanged("Password1");
        }

        public BaseProperty<bool> IsPasswordSet { get; private set; }

        public BaseProperty<string> Password1 { get; private set; }

        /// <summary>Starts over: the password set or not, and none typed.</summary>
        public void Reset(bool isPasswordSet)
        {
            IsPasswordSet.Reset(isPasswordSet);
            Password1.Reset(null);
            UpdateState();
        }
    }
}
