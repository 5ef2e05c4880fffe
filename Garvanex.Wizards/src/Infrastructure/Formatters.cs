/*
 * Holds one shared instance of each formatter the wizard uses. All of them are created once in the
 * constructor and exposed through the read-only properties of the IFormatterCollection contract.
 * The two BoolFormatter instances differ only in their localized texts, enabled/disabled versus
 * yes/no, and each gets an empty string as its third argument.
 */
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.Infrastructure
{
    public class Formatters : IFormatterCollection
    {
        public Formatters()
        {
            EnumDisplayNameFormatter = new EnumDisplayNameFormatter();
            ImageTypeToHtmlStringFormatter = new ImageTypeToHtmlStringFormatter();
            EnabledDisabledFormatter = new BoolFormatter(
                Resources.FormatterCollection_enabled,
                Resources.FormatterCollection_disabled,
                string.Empty);
            YesNoFormatter = new BoolFormatter(
                Resources.FormatterCollection_yes,
                Resources.FormatterCollection_no,
                string.Empty);
            // Passes the composite format "{0:G}", the standard .NET general date with long time
            // pattern.
            GeneralDateTimeFormatter = new UniversalDateTimeFormatter("{0:G}");
            HexFormatter = new HexFormatter();
            ResultFormatter = new ResultFormatter();
            HtmlToPlainTextFormatter = new HtmlToPlainTextFormatter();
        }

        /// <summary>
        /// The setters are private, so each formatter stays fixed for the lifetime of the
        /// collection.
        /// </summary>
        public IFormatter ResultFormatter { get; private set; }
        public IFormatter EnabledDisabledFormatter { get; private set; }

        public IFormatter YesNoFormatter { get; private set; }

        public IFormatter ImageTypeToHtmlStringFormatter { get; private set; }

        public IFormatter EnumDisplayNameFormatter { get; private set; }

        public IFormatter GeneralDateTimeFormatter { get; private set; }

        public IFormatter HexFormatter { get; private set; }

        public IFormatter HtmlToPlainTextFormatter { get; private set; }
    }
}
