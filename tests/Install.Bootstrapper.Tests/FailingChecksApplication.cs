using System;
using System.Collections.Generic;
using Install.CMSPackage;
using Install.Tests;

namespace Install.Bootstrapper.Tests
{
    /// <summary>
    /// The CMS setup with Install.Tests' always-failing checks as its package checks, standing for a
    /// machine that fails the prerequisites.
    /// </summary>
    public class FailingChecksApplication : CmsBootstrapperApplication
    {
        protected override void Initialize()
        {
            base.Initialize();
            KnownPackageTests = new Dictionary<string, Type> { { PackageId, typeof(DummyNegativeTests) } };
        }
    }
}
