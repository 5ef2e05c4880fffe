// Stand-in for the central server client library's PopupObjectData: which screen a popup action shows its object on.
namespace CentralServer
{
    public class PopupObjectData
    {
        public int ScreenId { get; set; }

        public string Encode() { return ParameterHelper.Serialize(this); }
    }
}
