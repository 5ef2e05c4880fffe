using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data.Formatters
{
    /// <summary>The formatters every program of the product offers to the shared controls.</summary>
    public interface IFormatterCollection
    {
        IFormatter ResultFormatter { get; }

        IFormatter HtmlToPlainTextFormatter { get; }

        IFormatter EnabledDisabledFormatter { get; }

        IFormatter YesNoFormatter { get; }

        IFormatter ImageTypeToHtmlStringFormatter { get; }

        IFormatter EnumDisplayNameFormatter { get; }

        IFormatter GeneralDateTimeFormatter { get; }

        IFormatter HexFormatter { get; }
    }
}
