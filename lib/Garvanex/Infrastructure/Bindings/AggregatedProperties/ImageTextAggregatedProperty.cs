using System;
using System.Drawing;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// An aggregated value shown as a text and an image (an id shown as the object's title and icon). Both are
    /// empty while the objects disagree.
    /// </summary>
    public class ImageTextAggregatedProperty<T> : SimpleAggregatedProperty<T>
    {
        private readonly Func<T, string> _getText;
        private readonly Func<T, Image> _getImage;

        public ImageTextAggregatedProperty(IPropertyWrapper propertyWrapper, Func<T, string> getText, Func<T, Image> getImage = null, T defaultValue = default(T))
            : base(propertyWrapper, defaultValue)
        {
            _getText = getText;
            _getImage = getImage;
        }

        public string Text
        {
            get { return IsValue && _getText != null ? _getText(Value) : null; }
        }

        public Image Image
        {
            get { return IsValue && _getImage != null ? _getImage(Value) : null; }
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            OnPropertyChanged("Text");
            OnPropertyChanged("Image");
        }
    }
}
