using System.ComponentModel;
using System.Drawing;

namespace Garvanex.Controls.NavBar
{
    /// <summary>An entry of a navigation bar, as its view model describes it.</summary>
    public interface INavBarItem : INotifyPropertyChanged
    {
        /// <summary>What choosing the entry selects (a view type, a page key...).</summary>
        object Value { get; }

        string Text { get; }

        Image Image { get; }

        bool IsVisible { get; }

        bool IsEnabled { get; }

        /// <summary>The text colour, or null for the bar's own.</summary>
        Color? ForeColor { get; }

        INavBarGroup Group { get; }

        bool IsNotificationVisible { get; }

        string Notification { get; }
    }
}
