// Stand-in for the central server client library's Action: an action an event-action rule runs (type, target, parameters).
namespace CentralServer
{
    public class Action : CsResource
    {
        public override ResourceType Type { get { return ResourceType.Action; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.Action; } }

        public ActionTypes ActionType { get; set; }

        public int TargetId { get; set; }

        public int ResourceParameterId { get; set; }

        public string Parameters { get; set; }

        public CreateBookmarkData DecodeAsCreateBookmarkData() { return ParameterHelper.DecodeAs<CreateBookmarkData>(Parameters); }

        public DigitalOutputData DecodeAsDigitalOutputData() { return ParameterHelper.DecodeAs<DigitalOutputData>(Parameters); }

        public PTZPresetData DecodeAsPTZPresetData() { return ParameterHelper.DecodeAs<PTZPresetData>(Parameters); }

        public PopupObjectData DecodeAsPopupObjectData() { return ParameterHelper.DecodeAs<PopupObjectData>(Parameters); }
    }
}
