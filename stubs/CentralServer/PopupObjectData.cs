// Stand-in for the central server client library's PopupObjectData: which screen a popup action shows its object on.
namespace CentralServer
{
    public class PopupObjectData
    {
        public int ScreenId { get; set; }

        public string Encode() { return ParameterHelper.Serialize(this); }

        /// <summary>Writes this data as the parameters of an action or event.</summary>
        public void Encode(ICSObject target) { ParameterHelper.Encode(this, target); }
    }
}
