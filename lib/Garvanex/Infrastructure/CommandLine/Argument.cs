namespace Garvanex.Infrastructure.CommandLine
{
    /// <summary>
    /// One switch of a command line: its kind, the text it was given as, and its value when the
    /// switch takes one.
    /// </summary>
    public class Argument<T>
    {
        public Argument(T type, string raw)
        {
            Type = type;
            Raw = raw;
        }

        public T Type { get; private set; }

        public string Raw { get; private set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value == null ? Raw : Raw + " " + Value;
        }
    }
}
