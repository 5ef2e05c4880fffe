using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// ViewModel for <see cref="UnknownActionDetailView"/>: an action of a type this console does not know. Only its
    /// title can be edited; its type, target and parameters are saved back as they were loaded.
    /// </summary>
    public class UnknownActionDetailViewModel : ActionDetailViewModel
    {
        private ActionTypes _loadedType;
        private int _loadedTargetId;
        private string _loadedParameters;

        public UnknownActionDetailViewModel()
            : base(ActionTypes.Unknown)
        {
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            base.Load(resource, response);
            _loadedType = action.ActionType;
            _loadedTargetId = action.TargetId;
            _loadedParameters = action.Parameters;
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            action.ActionType = _loadedType;
            action.TargetId = _loadedTargetId;
            action.Parameters = _loadedParameters;
        }
    }
}
