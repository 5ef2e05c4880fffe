using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>The outcome of a validation: whether every rule held, and the errors of those that did not.</summary>
    public class ValidationResult
    {
        public ValidationResult(bool isValid, IEnumerable<ValidationError> validationErrors)
        {
            IsValid = isValid;
            ValidationErrors = (validationErrors ?? Enumerable.Empty<ValidationError>()).ToList();
        }

        public bool IsValid { get; private set; }

        public IList<ValidationError> ValidationErrors { get; private set; }
    }
}
