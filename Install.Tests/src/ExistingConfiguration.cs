/*
 * Base for configuration detectors. Detect does nothing here, so Caption and Info stay null and
 * both flags false unless a subclass sets them.
 */
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    public class ExistingConfiguration
    {
        public string Caption { get; protected set; }

        public string Info { get; protected set; }

        public bool IsDetected { get; protected set; }

        public bool IsValid { get; protected set; }

        public virtual void Detect(string path, PackageInfo info)
        {
            
        }

    }
}
