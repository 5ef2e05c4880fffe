namespace Garvanex.D2D.Maps
{
    /// <summary>A button on a map that leads to another map.</summary>
    public class MapLink : MapItem
    {
        public MapLink()
        {
        }

        public MapLink(MapLink other) : base(other)
        {
        }

        public override object Clone()
        {
            return new MapLink(this);
        }
    }
}
