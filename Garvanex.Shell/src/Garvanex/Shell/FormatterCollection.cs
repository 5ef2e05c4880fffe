using Garvanex.Data;
using Garvanex.Data.AuditRecords;
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure.Tools.Formatters;
using Garvanex.Shell.Views.TableViews.Audit;

using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell
{
    /// <summary>
    /// Наборы форматтеров.
    /// </summary>
    public class FormatterCollection : IFormatterCollection
    {
        #region Constructors

        /// <summary>
        /// Создает наборы форматтеров.
        /// </summary>
        public FormatterCollection()
        {
            // Formatters exposed through properties are built here; the fields below are
            // initialized inline before this body runs.
            EnumDisplayNameFormatter = new EnumDisplayNameFormatter();
            ImageTypeToHtmlStringFormatter = new ImageTypeToHtmlStringFormatter();
            // The third argument is what the formatter shows when the value is neither true nor
            // false, here an empty string.
            EnabledDisabledFormatter = new BoolFormatter(Resources.EnabledDisabledFormatter_Format_enabled, Resources.EnabledDisabledFormatter_Format_disabled, string.Empty);
            YesNoFormatter = new BoolFormatter(Resources.YesNoFormatter_Format_yes, Resources.YesNoFormatter_Format_no, string.Empty);
            // The "G" pattern gives the general date plus long time in the current culture, for
            // example 31.12.2024 13:05:09 under a Russian culture.
            GeneralDateTimeFormatter = new UniversalDateTimeFormatter("{0:G}");
            HexFormatter = new HexFormatter();
            ResultFormatter = new ResultFormatter();
            HtmlToPlainTextFormatter = new HtmlToPlainTextFormatter();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Форматтер записей аудита.
        /// </summary>
        public readonly IFormatterHelper AuditRecordFormatterHelper = FormatterHelper.Default;

        /// <summary>
        /// Форматтер количества байт.
        /// </summary>
        public readonly BytesFormatter BytesFormatter = new BytesFormatter();

        /// <summary>
        /// Форматтер процентов.
        /// </summary>
        public readonly UniversalFormatter PercentFormatter = new UniversalFormatter("{0:P1}");

        /// <summary>
        /// Форматтер промежутка времени.
        /// </summary>
        public readonly UniversalFormatter TimespanFormatter = new UniversalFormatter("d\\.h\\:mm\\:ss");

        /// <summary>
        /// Форматтер по умолчанию.
        /// </summary>
        public readonly DefaultFormatter Default = new DefaultFormatter();

        /// <summary>
        /// Форматер модели устройства.
        /// </summary>
        public readonly UniversalDelegateFormatter DeviceModelDisplayNameFormatter = new UniversalDelegateFormatter(DeviceModelDisplayNameFormatterDelegate);

        /// <summary>
        /// Форматер инексов отображения.
        /// </summary>
        public readonly DisplayIndexFormatter DisplayIndexFormatter = new DisplayIndexFormatter();

        /// <summary>
        /// Форматтер "FPS".
        /// </summary>
        public readonly UniversalFormatter FpsFormatter = new UniversalFormatter("{0:0.0}");

        /// <summary>
        /// Форматтер идентификаторов.
        /// </summary>
        public readonly UniversalFormatter IdFormatter = new UniversalFormatter("({0})");

        /// <summary>
        /// Форматтер портов.
        /// </summary>
        public readonly PortFormatter PortFormater = new PortFormatter();

        /// <summary>
        /// Форматтер разрешений экрана.
        /// </summary>
        public readonly UniversalDelegateFormatter ResolutionFormatter = new UniversalDelegateFormatter(ResolutionFormatterDelegate);

        /// <summary>
        /// Форматтер строковых представлений устсторйтв.
        /// </summary>
        public readonly UniversalDelegateFormatter ResourceDisplayNameFormatter = new UniversalDelegateFormatter(ResourceDisplayNameFormatterDelegate);

        /// <summary>
        /// Форматтер строковых представлений серверов хранения.
        /// </summary>
        public readonly UniversalDelegateFormatter ServerStorageDisplayNameFormatter = new UniversalDelegateFormatter(ServerStorageDisplayNameFormatterDelegate);

        /// <summary>
        /// Форматтер краткого представления времени.
        /// </summary>
        public readonly UniversalDateTimeFormatter ShortTimeFormatter = new UniversalDateTimeFormatter("{0:t}");

        /// <summary>
        /// Форматтер дней недели.
        /// </summary>
        public readonly WeekDayFormatter WeekDayFormatter = new WeekDayFormatter();

        #endregion

        #region Properties

        /// <summary>
        /// Получает форматтер объектов результата.
        /// </summary>
        public IFormatter ResultFormatter { get; private set; }

        /// <summary>
        /// Форматтер, который из HTML удаляет теги и выполняет их нормализацию.
        /// </summary>
        public IFormatter HtmlToPlainTextFormatter { get; private set; }

        /// <summary>
        /// Получает форматтер состояния (enabled/disabled).
        /// </summary>
        public IFormatter EnabledDisabledFormatter { get; private set; }

        /// <summary>
        /// Получает форматтер состояния (yes/no).
        /// </summary>
        public IFormatter YesNoFormatter { get; private set; }

        /// <summary>
        /// Форматтер типов изображений.
        /// </summary>
        public IFormatter ImageTypeToHtmlStringFormatter { get; private set; }

        /// <summary>
        /// Форматтер названий перечислений.
        /// </summary>
        public IFormatter EnumDisplayNameFormatter { get; private set; }

        /// <summary>
        /// Форматтер для типа данных DateTime.
        /// </summary>
        public IFormatter GeneralDateTimeFormatter { get; private set; }

        /// <summary>
        /// Форматтер для конвертации десятичных значений в шестнадцатеричные.
        /// </summary>
        public IFormatter HexFormatter { get; private set; }

        #endregion

        #region Private routines

        /// <summary>
        /// A null argument yields null so an empty cell stays empty instead of showing the default
        /// or missing caption.
        /// </summary>
        private static string ResourceDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
                return null;
            // A value that is not a boxed int becomes id 0, so a wrong argument type is looked up
            // as id 0 rather than throwing.
            var resourceId = arg as int? ?? 0;
            // Reads only the session cache; an entity absent from the cache is left to
            // GetDisplayTitle, which receives the id to build the missing caption.
            var resource = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(resourceId);
            return resource.GetDisplayTitle(resourceId, Resources.ResourceDisplayNameFormatter_Default, Resources.ResourceDisplayNameFormatter_Missing);
        }

        /// <summary>
        /// Same lookup rule as the resource formatter, but against cached device models and with
        /// its own missing caption.
        /// </summary>
        private static string DeviceModelDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
                return null;
            var resourceId = arg as int? ?? 0;
            var resource = Globals.CurrentSession.DataReader.GetCachedEntity<DeviceModel>(resourceId);
            return resource.GetDisplayTitle(resourceId, Resources.ResourceDisplayNameFormatter_Default, Resources.DeviceModelisplayNameFormatter_Missing);
        }


        /// <summary>
        /// Same lookup rule, but the default caption comes from the data assembly's resources
        /// rather than this shell's.
        /// </summary>
        private static string ServerStorageDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
                return null;
            var resourceId = arg as int? ?? 0;
            var resource = Globals.CurrentSession.DataReader.GetCachedEntity<ServerStorage>(resourceId);
            return resource.GetDisplayTitle(resourceId, Garvanex.Data.Properties.Resources.ServerStorage_Default, Resources.DisplayName_Unknown_ServerStorage);
        }

        /// <summary>
        /// Unlike the id formatters, a null, non-Size or empty argument gives an empty string,
        /// never null.
        /// </summary>
        private static string ResolutionFormatterDelegate(string format, object arg)
        {
            var size = arg as System.Windows.Size?;
            if (size == null || size.Value.IsEmpty)
                return string.Empty;
            // Width and height are passed as doubles into the localized pattern, e.g. 1920 and
            // 1080.
            return string.Format(Resources.FormatterCollection_ResolutionFormatterDelegate_Format, size.Value.Width, size.Value.Height);            
        }

        #endregion
    }
}
