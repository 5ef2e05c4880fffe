/*
 * Holds the network fields shared by the devices being bulk edited. Load copies current values
 * from the parent's BulkData. Save writes only the edited ones into SaveBulkData.
 */
namespace Garvanex.Shell.Views.BulkEdit.Device
{
    using Infrastructure.Bindings;
    using Infrastructure.Validation;
    using Shell.Properties;
    using Garvanex.Views;

    [View(typeof(NetworkDetailPageView))]
    public class NetworkPageDetailViewModel : PageViewModel
    {
        public BaseProperty Host { get; private set; }
        public BaseProperty Port { get; private set; }
        public BaseProperty Username { get; private set; }
        public PasswordBlockProperty PasswordBlock { get; private set; }

        private readonly DeviceViewModel _parent;

        public NetworkPageDetailViewModel(DeviceViewModel parent)
        {
            _parent = parent;
            
            Host = new BaseProperty<string>(null);
            Port = new BaseProperty<int>(null);
            Username = new BaseProperty<string>(null);
            PasswordBlock = new PasswordBlockProperty();

            // Host is shown but never saved.
            Host.SetReadOnly(true);

            RegisterSubModel(() => Host);
            RegisterSubModel(() => Port);
            RegisterSubModel(() => Username);
            RegisterSubModel(() => PasswordBlock);
            
            // A port that has not been edited always passes, even when empty. Once edited, it
            // passes only if it is an int accepted by IsValidPort, so clearing it fails.
            Port.AddValidationRule(
                () => Port.Value,
                () => this,
                x => !Port.IsChanged || (x.Port.Value is int && ValidationHelpers.IsValidPort((int)x.Port.Value)),
                x => string.Format(
                    Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            
            // Host is not tracked, so it never counts as a page change.
            TrackChanges(() => Port.Value);
            TrackChanges(() => Username.Value);
            TrackChanges(() => PasswordBlock.IsPasswordSet);    
        }

        public override void Load()
        {
            // A hidden page neither loads nor saves, leaving the parent's data untouched.
            if (!NavBarItem.IsVisible)
            {
                return;
            }
            
            var vm = _parent.BulkData;

            Host.Reset(vm.Host);    
            Port.Reset(vm.Port);
            Username.Reset(vm.Username);

            // The password check box starts cleared on every load.
            PasswordBlock.Reset(false);

            // Clearing changes before UpdateState keeps loaded values from looking edited.
            ResetChanges();
            UpdateState();
        }

        public override void Save()
        {
            if (!NavBarItem.IsVisible)
            {
                return;
            }
            
            if (Port.IsChanged)
            {
                _parent.SaveBulkData.Port = (int?)Port.Value;
            }
            
            if (Username.IsChanged)
            {
                _parent.SaveBulkData.Username = (string)Username.Value;
            }

            // The password goes out whenever the box is ticked, whether or not it was edited.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                _parent.SaveBulkData.Password = (string)PasswordBlock.Password1.Value;
            }
        }
    }
}
