namespace Garvanex.D2D
{
    /// <summary>A scene object that offers its properties to a property grid.</summary>
    public interface IUiPropertiesProvider
    {
        /// <param name="context">What asks for the properties (a controller or a view).</param>
        IUiProperties GetUiProperties(object context);
    }
}
