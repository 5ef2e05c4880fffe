/*
 * Edits an action that writes a message to the audit log, and stores the message as the action's
 * Parameters string. Load copies Parameters into LogMessage when the action is of this type, or
 * uses an empty string for a new action of another type. Save writes LogMessage back after
 * base.Save, and a validation rule rejects a blank message.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class WriteToAuditLogActionDetailViewModel : ActionDetailViewModel
    {
        private string _logMessage;

        public WriteToAuditLogActionDetailViewModel()
            : base(ActionTypes.WriteToAuditLog, UseOption.NotUsed)
        {
            AddValidationRule(() => LogMessage, () => this,
                x => !string.IsNullOrWhiteSpace(x.LogMessage),
                x => Resources.WriteToAuditLogActionDetailViewModel_LogMessageField_Error);

        }

        public string LogMessage
        {
            get { return _logMessage; }
            [UsedImplicitly]
            set { SetProperty2(ref _logMessage, value, "LogMessage"); }
        }

        /// <summary>
        /// An existing action of another type is skipped entirely: base.Load is not called and
        /// nothing is tracked.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != _actionType)
            {
                return;
            }
            base.Load(resource, response);

            // A new action of another type starts empty, so the validation rule flags it until
            // text is entered.
            _logMessage = action.ActionType == _actionType ? action.Parameters : string.Empty;

            TrackChanges(() => _logMessage);

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            action.Parameters = _logMessage;
        }

        protected override string GenerateTitle()
        {
            // The title falls back to an empty trigger title when Target is null.
            string triggerTitle = Target?.Title ?? string.Empty;
            string actionDisplayanme = _actionType.GetDisplayName();
            return string.Format(Resources.WriteToAuditLogActionDetailViewModel_GenerateTitle_Format, triggerTitle, actionDisplayanme);
        }
    }
}
