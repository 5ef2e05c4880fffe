using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Views
{
    /// <summary>
    /// A short explanation shown beside a question or in its own small dialog: a caption, an icon, a heading and
    /// a text (and a link text, empty for none).
    /// </summary>
    public class GarvanexSimpleInfoViewModel : DialogViewModel
    {
        public GarvanexSimpleInfoViewModel(string caption, ImageType imageType, string heading, string text, string link = null)
        {
            Caption = caption;
            ImageType = imageType;
            Heading = heading;
            Text = text;
            Link = link;
            Result = new ViewDialogResult(false);
            RegisterCommand(CloseCommand = new HardCommand(() => Close(true)));
        }

        public ImageType ImageType { get; private set; }

        public string Heading { get; private set; }

        public string Text { get; private set; }

        public string Link { get; private set; }

        public ICommand CloseCommand { get; private set; }
    }
}
