using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A view model that tells its views when an action was refused because of invalid values.</summary>
    public interface IErrorSource
    {
        event EventHandler ValidationErrorRaised;
    }
}
