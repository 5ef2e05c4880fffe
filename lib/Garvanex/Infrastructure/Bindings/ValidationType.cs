namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>When a view model checks its rules by itself (besides an explicit Validate).</summary>
    public enum ValidationType
    {
        /// <summary>Only when asked.</summary>
        None,
        /// <summary>After every change of one of its properties.</summary>
        OnChanges,
        /// <summary>After every change, each property's rules shown as soon as they fail.</summary>
        AutomaticIdv
    }
}
