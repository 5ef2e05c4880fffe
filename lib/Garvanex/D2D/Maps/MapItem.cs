using System;
using System.Globalization;
using System.Windows;
using System.Xml.Linq;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An item placed on a map: its place, icon and title. Its look is kept as UI data (an XML text) in the server's map
    /// item, with the place stored relative to the map's bounds so that it follows a resized map.
    /// </summary>
    public abstract class MapItem : ICloneable, IUiPropertiesProvider
    {
        protected MapItem()
        {
        }

        protected MapItem(MapItem other)
        {
            SceneData = other.SceneData;
            Location = other.Location;
            Title = other.Title;
            IconId = other.IconId;
            IconColor = other.IconColor;
        }

        public MapData SceneData { get; set; }

        public Point Location { get; set; }

        public string Title { get; set; }

        /// <summary>The key of the icon in the bitmap cache; null for the item's default icon.</summary>
        public string IconId { get; set; }

        public SharpDX.Color? IconColor { get; set; }

        public virtual string GetTitle()
        {
            return Title;
        }

        public IUiProperties GetUiProperties(object context)
        {
            return CreateUiProperties();
        }

        protected virtual IUiProperties CreateUiProperties()
        {
            return null;
        }

        public abstract object Clone();

        /// <summary>The item's look as UI data, its place relative to <paramref name="scene"/>'s bounds.</summary>
        public string GetUiData(MapData scene)
        {
            var element = new XElement("MapItem");
            var bounds = scene != null ? scene.Bounds : Rect.Empty;
            var x = bounds.IsEmpty || bounds.Width <= 0 ? Location.X : (Location.X - bounds.X) / bounds.Width;
            var y = bounds.IsEmpty || bounds.Height <= 0 ? Location.Y : (Location.Y - bounds.Y) / bounds.Height;
            element.SetAttributeValue("X", x.ToString("R", CultureInfo.InvariantCulture));
            element.SetAttributeValue("Y", y.ToString("R", CultureInfo.InvariantCulture));
            element.SetAttributeValue("IconId", IconId);
            if (IconColor.HasValue)
            {
                element.SetAttributeValue("IconColor", IconColor.Value.ToRgba().ToString(CultureInfo.InvariantCulture));
            }
            WriteUiData(element, scene);
            return element.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Applies UI data made by <see cref="GetUiData"/>; false (and nothing changed) when it cannot be read.</summary>
        public bool SetUiData(MapData scene, string uiData)
        {
            try
            {
                var element = XElement.Parse(uiData);
                var bounds = scene != null ? scene.Bounds : Rect.Empty;
                var x = ReadDouble(element, "X", 0);
                var y = ReadDouble(element, "Y", 0);
                var location = bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0
                    ? new Point(x, y)
                    : new Point(bounds.X + x * bounds.Width, bounds.Y + y * bounds.Height);
                var color = (string)element.Attribute("IconColor");
                ReadUiData(element, scene);
                Location = location;
                IconId = (string)element.Attribute("IconId");
                IconColor = color != null ? new SharpDX.Color(int.Parse(color, CultureInfo.InvariantCulture)) : (SharpDX.Color?)null;
                SceneData = scene ?? SceneData;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected virtual void WriteUiData(XElement element, MapData scene)
        {
        }

        protected virtual void ReadUiData(XElement element, MapData scene)
        {
        }

        protected static double ReadDouble(XElement element, string name, double defaultValue)
        {
            var value = (string)element.Attribute(name);
            return value == null ? defaultValue : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
