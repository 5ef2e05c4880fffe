/*
 * Plugs this product's configuration and license detectors into ExistingData, whose Detect runs
 * them both.
 */
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    public class CmsExistingData : ExistingData
    {
        public CmsExistingData()
        {
            Configuration = new CmsExistingConfiguration();
            License = new CmsExistingLicense();
        }
    }
}
