using System.ComponentModel;
using System.Drawing;

namespace Garvanex.Controls.NavBar
{
    /// <summary>A group of a navigation bar, as its view model describes it.</summary>
    public interface INavBarGroup : INotifyPropertyChanged
    {
        object Value { get; }

        string Text { get; }

        Image Image { get; }

        bool IsVisible { get; }
    }
}
