/*
 * Edits a CentralServer.MailServer resource in a detail page. Load copies the resource's values
 * into backing fields and registers those fields for change tracking, and the bound property
 * setters then change them. Save writes the fields onto the resource it is given. The constructor
 * registers the validation rules, and IsValid exposes the result. Aggregation time is shown in
 * seconds and stored in milliseconds. The password always starts blank and is written back only
 * when IsSetPassword is on.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public class MailServerDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
    {
        int _aggregationCount;
        int _aggregationTime;
        string _host;
        bool _isSetPassword;
        string _password;
        string _password2;
        int _port;
        ICSObject _resource;
        MailServerSecurityMode _securityMode;
        string _sender;
        string _username;
        public MailServerDetailViewModel()
        {
            AddValidationRule(() => Title, () => this,
                x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.MailServerDetailViewModel_TitleField_Error);
            AddValidationRule(() => Host, () => this,
                x => !string.IsNullOrWhiteSpace(x.Host), x => Resources.MailServerDetailViewModel_HostField_Error);
            AddValidationRule(() => Port, () => this,
                x => ValidationHelpers.IsValidPort(x.Port), x => Resources.MailServerDetailViewModel_PortField_Error);
            // Sender has two rules: the first reports an empty value, and the second reports a
            // value that is not an email address with a domain.
            AddValidationRule(() => Sender, () => this,
                x => !string.IsNullOrWhiteSpace(x.Sender), x => Resources.MailServerDetailViewModel_SenderField_Error);
            AddValidationRule(() => Sender, () => this,
                x => ValidationHelpers.IsValidEmailRequireDomain(x.Sender), x => Resources.MailServerDetailViewModel_SenderField_Invalid_Error);
            // Zero passes both aggregation rules; only negative counts and times are rejected.
            AddValidationRule(() => AggregationCount, () => this, x => x.AggregationCount >= 0,
                x => Resources.MailServerDetailViewModel_AggregationCountField_Error);
            AddValidationRule(() => AggregationTime, () => this, x => x.AggregationTime >= 0,
                x => Resources.MailServerDetailViewModel_AggregationTimeField_Error);
        }
        /// <summary>
        /// Set by Load: a resource whose Id is negative is treated as not yet saved.
        /// </summary>
        public bool IsNew { get; private set; }

        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            [UsedImplicitly] set { SetProperty2(ref _isSetPassword, value, "IsSetPassword"); }
        }

        public string Host
        {
            get { return _host; }
            [UsedImplicitly] set { SetProperty2(ref _host, value, "Host"); }
        }

        public int Port
        {
            get { return _port; }
            [UsedImplicitly] set { SetProperty2(ref _port, value, "Port"); }
        }

        public string Sender
        {
            get { return _sender; }
            [UsedImplicitly] set { SetProperty2(ref _sender, value, "Sender"); }
        }

        public string Password
        {
            get { return _password; }
            [UsedImplicitly] set { SetProperty2(ref _password, value, "Password"); }
        }

        public string Password2
        {
            get { return _password2; }
            [UsedImplicitly] set { SetProperty2(ref _password2, value, "Password2"); }
        }

        public MailServerSecurityMode SecurityMode
        {
            get { return _securityMode; }
            [UsedImplicitly] set { SetProperty2(ref _securityMode, value, "SecurityMode"); }
        }

        public string Username
        {
            get { return _username; }
            [UsedImplicitly] set { SetProperty2(ref _username, value, "Username"); }
        }

        public int AggregationCount
        {
            get { return _aggregationCount; }
            [UsedImplicitly] set { SetProperty2(ref _aggregationCount, value, "AggregationCount"); }
        }

        public int AggregationTime
        {
            get { return _aggregationTime; }
            [UsedImplicitly] set { SetProperty2(ref _aggregationTime, value, "AggregationTime"); }
        }

        /// <summary>
        /// A port of 0 gives the bare host. Any other port passes host and port to the resource
        /// format string.
        /// </summary>
        protected override string GenerateTitle()
        {
            if (_port == 0)
            {
                return _host;
            }
            return string.Format(Resources.MailServerDetailViewModel_GenerateTitle_Format, _host, _port);
        }
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            // Throws InvalidCastException if the resource is not a MailServer.
            var mailServer = (CentralServer.MailServer)_resource;

            IsNew = mailServer.Id < 0;

            // The fields are assigned directly, bypassing the property setters and SetProperty2.
            _host = mailServer.Host;
            _port = mailServer.Port;
            _securityMode = mailServer.SecurityMode;
            _username = mailServer.Username;
            // The stored password is never shown; the field starts empty whether or not the server
            // already has one.
            _password = string.Empty;
            _sender = mailServer.Sender;
            _aggregationCount = mailServer.AgregationCount;
            // The stored milliseconds are divided with integer division, so 1500 ms shows as 1 s
            // and is saved back as 1000.
            _aggregationTime = mailServer.AgregationTime / 1000;
            ViewTitle = mailServer.Title;

            // A new server starts with password entry switched on and an automatic title. An
            // existing server keeps its stored password unless the user turns IsSetPassword on.
            _isSetPassword = IsNew;

            IsSetPassword = IsNew;
            IsAutoTitle = IsNew;

            // Registered only after every field holds its loaded value. Each expression reads the
            // backing field rather than the property.
            TrackChanges(() => ViewTitle);
            TrackChanges(() => _host);
            TrackChanges(() => _port);
            TrackChanges(() => _securityMode);
            TrackChanges(() => _username);
            TrackChanges(() => _password);
            TrackChanges(() => _isSetPassword);
            TrackChanges(() => _sender);
            TrackChanges(() => _aggregationCount);
            TrackChanges(() => _aggregationTime);

            UpdateState();
        }

        /// <summary>
        /// Throws InvalidCastException for a resource that is not a MailServer. Password2 is never
        /// written to the resource.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var mailServer = (CentralServer.MailServer)resource;

            mailServer.Title = ViewTitle;
            mailServer.Host = _host;
            mailServer.Port = _port;
            mailServer.SecurityMode = _securityMode;
            mailServer.Username = _username;
            // Seconds back to milliseconds: 30 becomes 30000.
            mailServer.AgregationTime = _aggregationTime * 1000;
            mailServer.AgregationCount = _aggregationCount;

            // Skipping this when IsSetPassword is off keeps the blank field from Load from
            // replacing the stored password.
            if (_isSetPassword)
            {
                mailServer.Password = _password;
            }

            mailServer.Sender = _sender;
        }
        /// <summary>
        /// Explicit interface member that returns the base class validation result.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}
