namespace Garvanex.Infrastructure.Validation
{
    /// <summary>One broken rule: the property it is about and the message shown for it.</summary>
    public class ValidationError
    {
        public ValidationError(string propertyName, string message)
        {
            PropertyName = propertyName;
            Message = message;
        }

        public string PropertyName { get; private set; }

        public string Message { get; private set; }
    }
}
