namespace Garvanex.D2D.Maps
{
    /// <summary>The attribution text of a geographic map's tiles, shown in a corner; a click opens <see cref="Link"/>.</summary>
    public class Attribution : MapItem
    {
        public Attribution()
        {
            Title = "© OpenStreetMap contributors";
            Link = "https://www.openstreetmap.org/copyright";
        }

        public Attribution(Attribution other) : base(other)
        {
            Link = other.Link;
            RealSize = other.RealSize;
        }

        public string Link { get; set; }

        /// <summary>The size of the text as drawn, in pixels.</summary>
        public SharpDX.Size2F RealSize { get; set; }

        public override object Clone()
        {
            return new Attribution(this);
        }
    }
}
