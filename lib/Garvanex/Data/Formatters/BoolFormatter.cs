namespace Garvanex.Data.Formatters
{
    /// <summary>One text for true, one for false and one for anything else (null included).</summary>
    public class BoolFormatter : FormatterBase
    {
        private readonly string _trueText;
        private readonly string _falseText;
        private readonly string _otherText;

        public BoolFormatter(string trueText, string falseText, string otherText)
        {
            _trueText = trueText;
            _falseText = falseText;
            _otherText = otherText;
        }

        public override string Format(string format, object arg)
        {
            if (arg is bool)
                return (bool)arg ? _trueText : _falseText;
            return _otherText;
        }
    }
}
