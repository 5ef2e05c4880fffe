/*
 * Holds the state of a write-to-application-log action: the base class handles the title, and the
 * log message is kept in the action's Parameters string. The constructor registers a rule that
 * marks LogMessage invalid while it is null, empty or whitespace. Load fills the message only for
 * new actions or actions of this type, and Save writes it back after the base class saves its own
 * fields. GenerateTitle builds a default title from the target's title and the action type's
 * display name.
 */
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// ViewModel for <see cref="WriteToApplicationLogActionDetailView"/>
    /// </summary>
    public class WriteToApplicationLogActionDetailViewModel : ActionDetailViewModel
    {
        private string _logMessage;

        /// <summary>
        /// Constructor
        /// </summary>
        public WriteToApplicationLogActionDetailViewModel()
            : base(ActionTypes.WriteToApplicationLog)
        {
            // For example, "   " fails this rule and "x" passes it.
            AddValidationRule<WriteToApplicationLogActionDetailViewModel, string>(
                () => LogMessage,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.LogMessage),
                x => Resources.WriteToApplicationLogActionDetailViewModel_LogMessageField_Error);
        }

        /// <summary>
        /// Gets or sets log message text
        /// </summary>
        public string LogMessage
        {
            get { return _logMessage; }
            [UsedImplicitly]
            set { SetProperty2(ref _logMessage, value, "LogMessage"); }
        }

        /// <summary>
        /// Load item data from the specified resource into viewmodel
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="response"></param>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            // A resource that is not a CentralServer.Action throws InvalidCastException here.
            var item = (CentralServer.Action) resource;

            // An existing action of another type is skipped entirely, so the view model keeps its
            // previous values.
            if (resource.IsNew() || item.ActionType == _actionType)
            {
                base.Load(resource, response);

                // A new action whose type differs from this one starts with an empty message
                // instead of taking its Parameters.
                _logMessage = item.ActionType == _actionType ? item.Parameters : string.Empty;
                // The value goes into the field rather than through the setter, so SetProperty2 is
                // not called while loading.
                TrackChanges(() => _logMessage);

                UpdateState();
            }
        }

        /// <summary>
        /// Save item data from viewmodel to CentralServer
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="request"></param>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var item = (CentralServer.Action) resource;
            item.Parameters = _logMessage;
        }

        /// <summary>
        /// Generate title for source
        /// </summary>
        /// <returns></returns>
        protected override string GenerateTitle()
        {
            // With no target, the item part is an empty string, and the format still receives it
            // as its first argument.
            string itemName = Target != null ? Target.Title : string.Empty;
            string actionName = Utils.GetDisplayName(_actionType);
            return string.Format(
                Resources.WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format,
                itemName,
                actionName);
        }
    }
}
