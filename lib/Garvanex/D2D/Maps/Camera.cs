using System.Globalization;
using System.Windows;
using System.Xml.Linq;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A camera on a map: its place, and the sector it sees: the direction and reach (<see cref="RadiusVector"/>)
    /// and the opening (<see cref="ViewAngle"/>, degrees).
    /// </summary>
    public class Camera : MapItem
    {
        private Vector _radiusVector = new Vector(1, 0);

        public Camera()
        {
            ViewAngle = 60;
        }

        public Camera(Camera other) : base(other)
        {
            _radiusVector = other._radiusVector;
            ViewAngle = other.ViewAngle;
            IsSectorVisible = other.IsSectorVisible;
        }

        public Vector RadiusVector
        {
            get { return _radiusVector; }
            set
            {
                CheckRadiusVector(ref value);
                _radiusVector = value;
            }
        }

        /// <summary>The direction the camera looks in, degrees from the X axis.</summary>
        public double Angle
        {
            get { return Vector.AngleBetween(new Vector(1, 0), _radiusVector); }
        }

        public double ViewAngle { get; set; }

        public bool IsSectorVisible { get; set; }

        /// <summary>Lets a subclass limit the radius vector before it is set.</summary>
        protected virtual void CheckRadiusVector(ref Vector vector)
        {
        }

        protected override void WriteUiData(XElement element, MapData scene)
        {
            element.SetAttributeValue("RadiusX", _radiusVector.X.ToString("R", CultureInfo.InvariantCulture));
            element.SetAttributeValue("RadiusY", _radiusVector.Y.ToString("R", CultureInfo.InvariantCulture));
            element.SetAttributeValue("ViewAngle", ViewAngle.ToString("R", CultureInfo.InvariantCulture));
            element.SetAttributeValue("IsSectorVisible", IsSectorVisible);
        }

        protected override void ReadUiData(XElement element, MapData scene)
        {
            _radiusVector = new Vector(ReadDouble(element, "RadiusX", _radiusVector.X), ReadDouble(element, "RadiusY", _radiusVector.Y));
            ViewAngle = ReadDouble(element, "ViewAngle", ViewAngle);
            IsSectorVisible = (bool?)element.Attribute("IsSectorVisible") ?? IsSectorVisible;
        }

        public override object Clone()
        {
            return new Camera(this);
        }
    }
}
