/*
 * Edits an action that sends an HTTP request. Load decodes the action's parameters into an
 * HttpRequestData record, which backs Host, Command, User and Port, and registers those fields and
 * the password flag for change tracking. Save lets the base class write its part, copies the
 * password into the record only when IsSetPassword is on, then encodes the record back into the
 * action. Validation rules added in the constructor require a non-blank host, a valid port and a
 * command without spaces.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendHttpRequestActionDetailViewModel : ActionDetailViewModel
    {
        private HttpRequestData _data;

        /// <summary>
        /// The password values live only in this view model, not in _data, until Save runs; the
        /// flag decides whether Save copies _password into the request data.
        /// </summary>
        private bool _isSetPassword;
        private string _password;
        private string _password2;

        public SendHttpRequestActionDetailViewModel()
            : base(ActionTypes.SendHttpRequest, UseOption.Ignored)
        {
            AddValidationRule(() => Host, () => this,
                x => !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.SendHttpRequestActionDetailViewModel_HostField_Error);

            AddValidationRule(() => Port, () => this,
                x => x.Port.IsValidPort(),
                x => Resources.SendHttpRequestActionDetailViewModel_PortField_Error);

            // Both lambdas capture the same local, so the error message shows the reason left by
            // the latest IsValidRequest call. For "/a b" the rule fails and the message is
            // formatted with the localized "spaces" text.
            string failed = null;
            AddValidationRule(() => Command, () => this,
                x => IsValidRequest(x.Command, out failed),
                x => string.Format(Resources.GenericValidation_FieldCannotContain_ErrorFormat, failed));
        }

        /// <summary>
        /// A null command counts as valid, so the field is optional. Only the space character is
        /// checked: "/status" passes, while "/a b" fails with failed set to the localized spaces
        /// text. In every passing case failed ends up null.
        /// </summary>
        private static bool IsValidRequest(string request, out string failed)
        {
            if (request == null)
            {
                failed = null;
                return true;
            }

            if (request.Contains(" "))
            {
                failed = Resources.SendHttpRequestActionDetailViewModel_IsValidRequest_spaces;
                return false;
            }

            failed = null;
            return true;
        }

        /// <summary>
        /// Host, Command, User and Port read and write _data directly, so they can be used only
        /// after Load has assigned _data.
        /// </summary>
        public string Host
        {
            get { return _data.Host; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Host, x => _data.Host = x, value, "Host"); }
        }

        public string Command
        {
            get { return _data.Path; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Path, x => _data.Path = x, value, "Command"); }
        }

        public string User
        {
            get { return _data.User; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.User, x => _data.User = x, value, "User"); }
        }

        public int Port
        {
            get { return _data.Port; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Port, x => _data.Port = x, value, "Port"); }
        }

        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            [UsedImplicitly]
            set { SetProperty2(ref _isSetPassword, value, "IsSetPassword"); }
        }

        public string Password
        {
            get { return _password; }
            [UsedImplicitly]
            set { SetProperty2(ref _password, value, "Password"); }
        }

        public string Password2
        {
            get { return _password2; }
            [UsedImplicitly]
            set { SetProperty2(ref _password2, value, "Password2"); }
        }

        /// <summary>
        /// For an existing action of another type, Load returns before base.Load and leaves _data
        /// unset. A new action of another type gets an empty HttpRequestData. Only an action of
        /// this type is decoded from its parameters.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != _actionType)
            {
                return;
            }

            base.Load(resource, response);

            _data = action.ActionType == _actionType
                ? ParameterHelper.DecodeAsHttpRequestData(action)
                : new HttpRequestData();

            TrackChanges(() => _data.Host);
            TrackChanges(() => _data.Path);
            TrackChanges(() => _data.Port);
            TrackChanges(() => _data.User);

            // Only the flag is tracked, not the password text itself.
            TrackChanges(() => _isSetPassword);

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            // When the flag is off, _data.Password keeps whatever value was decoded in Load.
            if (_isSetPassword)
            {
                _data.Password = _password;
            }

            ParameterHelper.Encode(_data, action);
        }

        /// <summary>
        /// The title combines the action type's display name with the current Host.
        /// </summary>
        protected override string GenerateTitle()
        {
            string actionDisplayanme = _actionType.GetDisplayName();
            return string.Format(Resources.SendHttpRequestActionDetailViewModel_GenerateTitle_Format, actionDisplayanme, Host);
        }
    }
}
