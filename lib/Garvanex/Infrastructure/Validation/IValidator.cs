namespace Garvanex.Infrastructure.Validation
{
    /// <summary>Rules for objects of one type, checked for a whole object or one of its properties.</summary>
    public interface IValidator
    {
        /// <param name="propertyName">Only the rules of this property; null for all.</param>
        ValidationResult Validate(object item, string propertyName = null);
    }
}
