/*
 * Edits a mail action whose recipient, subject, body and attachment mode travel as one
 * SendMailData serialized in the action's Parameters string. The protected constructor takes the
 * action type, so a derived page can reuse everything for its own type. A derived page can also
 * pin the attachment mode through FixedAttachmentMode, which is applied after every Load and again
 * before every Save. Load leaves an existing action of another type alone and resets change
 * tracking after reading. A target is optional, and a target change only refreshes the page state.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// ViewModel for <see cref="SendMailActionDetailView"/>: the address, subject and text of the mail, and whether a
    /// snapshot goes with it. The target (the mail server that sends it) is optional.
    /// </summary>
    public class SendMailActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Replaced as a whole on Load. The TrackChanges and validation lambdas read this field
        /// each time, so they see the new object.
        /// </summary>
        private SendMailData _data;

        public SendMailActionDetailViewModel()
            : this(ActionTypes.SendMail)
        {
        }

        protected SendMailActionDetailViewModel(ActionTypes actionType)
            : base(actionType, UseOption.Optional)
        {
            _data = new SendMailData();
            // Built per instance with two entries, None and Snapshot, each paired with its
            // localized text.
            MailAttachmentModes = new List<ILookupEntry>
            {
                new LookupEntry<MailAttachmentModes>(CentralServer.MailAttachmentModes.None, Resources.Lookups_MailAttachmentModes_None),
                new LookupEntry<MailAttachmentModes>(CentralServer.MailAttachmentModes.Snapshot, Resources.Lookups_MailAttachmentModes_Snapshot)
            };
            // A null, empty or all-blank address fails this rule.
            AddValidationRule(() => To, () => this, x => !string.IsNullOrWhiteSpace(x.To), x => Resources.SendMailActionDetailViewModel_ToField_Error);
            TrackChanges(() => _data.To);
            TrackChanges(() => _data.Subject);
            TrackChanges(() => _data.Body);
            TrackChanges(() => _data.AttachmentMode);
        }

        public IList<ILookupEntry> MailAttachmentModes { get; private set; }

        public string To
        {
            get { return _data.To; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.To, x => _data.To = x, value, "To"); }
        }

        public string Subject
        {
            get { return _data.Subject; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Subject, x => _data.Subject = x, value, "Subject"); }
        }

        public string Body
        {
            get { return _data.Body; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Body, x => _data.Body = x, value, "Body"); }
        }

        /// <summary>
        /// Typed as object for a lookup editor. Any value that is not a MailAttachmentModes, null
        /// included, is stored as None.
        /// </summary>
        public object MailAttachmentMode
        {
            get { return _data.AttachmentMode; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.AttachmentMode, x => _data.AttachmentMode = x, value is MailAttachmentModes ? (MailAttachmentModes)value : CentralServer.MailAttachmentModes.None, "MailAttachmentMode"); }
        }

        /// <summary>The attachment this page's action always has, whatever was stored; null when the user chooses.</summary>
        protected virtual MailAttachmentModes? FixedAttachmentMode
        {
            get { return null; }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // Only a new action or one of this page's type is loaded; the page of another type keeps its state.
            if (!resource.IsNew() && action.ActionType != _actionType)
            {
                return;
            }
            base.Load(resource, response);
            // A new action of another type gets empty SendMailData rather than parsing parameters
            // meant for another type.
            _data = action.ActionType == _actionType ? ParameterHelper.Deserialize<SendMailData>(action.Parameters) : new SendMailData();
            // Example: a derived page fixed to Snapshot loads data stored with None and switches
            // it to Snapshot. Because ResetChanges follows, this switch does not count as a user
            // change.
            if (FixedAttachmentMode.HasValue)
            {
                _data.AttachmentMode = FixedAttachmentMode.Value;
            }
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            // Applied again before encoding, so the saved parameters carry the fixed mode even if
            // the user set MailAttachmentMode to None after loading.
            if (FixedAttachmentMode.HasValue)
            {
                _data.AttachmentMode = FixedAttachmentMode.Value;
            }
            ParameterHelper.Encode(_data, (CentralServer.Action)resource);
        }

        /// <summary>The page shows its new target (a mail server) and the title made of it.</summary>
        protected override void OnTargetChanged()
        {
            UpdateState();
        }

        protected override string GenerateTitle()
        {
            string targetName = Target != null ? Target.Title : string.Empty;
            string actionName = Utils.GetDisplayName(_actionType);
            // The format receives the target title (empty when none), the action's display name
            // and the address, in that order.
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetName, actionName, To);
        }
    }
}
