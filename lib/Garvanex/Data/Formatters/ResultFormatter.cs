using CentralServer;

namespace Garvanex.Data.Formatters
{
    /// <summary>A server result code as text: nothing for success, else the server's message for the code.</summary>
    public class ResultFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg == null)
                return string.Empty;
            if (arg is int)
                return (int)arg == 0 ? string.Empty : CSException.GetErrorMessage((int)arg);
            return ToText(arg);
        }
    }
}
