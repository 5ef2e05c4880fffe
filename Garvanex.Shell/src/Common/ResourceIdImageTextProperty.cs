/*
 * Resource-id version of ObjectImageTextProperty: text comes from the resource display-name
 * formatter, and the image comes from the cached Resource entity's image type.
 */
namespace Garvanex.Shell.Views.Common
{
    using CentralServer;
    using Garvanex.Data;

    public class ResourceIdImageTextProperty : ObjectImageTextProperty
    {
        public ResourceIdImageTextProperty()
        {
            this.TextFormatter = Globals.Formatters.ResourceDisplayNameFormatter;
            this.GetImageType = delegate(object x)
            {
                if (x == null)
                {
                    return ImageType.None;
                }
                else
                {
                    // A value that is not an int, such as a string or long, becomes 0, so it
                    // yields ImageType.None just like null or id 0.
                    int resourceId = (x as int?) ?? 0;

                    if (resourceId == 0)
                    {
                        return ImageType.None;
                    }
                    else
                    {
                        // Only non-zero ids reach the session's cached entity lookup.
                        var resource = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(resourceId);

                        return resource.GetImageType();
                    }
                }
            };
        }
    }
}
