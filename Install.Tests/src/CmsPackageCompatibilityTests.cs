/*
 * Offers the setup framework one check: whether the running Windows version is at or above the
 * first entry of installerCompatOS, via Compatibility.InstallerOSTest.
 */
using System;
using System.Collections.Generic;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    [UsedImplicitly]
    public class CmsPackageCompatibilityTests : ITestList
    {
        public CmsPackageCompatibilityTests()
        {
            Tests = new List<ITest>
            {
                new Test { Title = "CmsPackageCompatibilityTest", Action = CmsPackageCompatibilityTest }
            };
        }

        #region ITestSuite Members

        public IList<ITest> Tests { get; private set; }

        #endregion

        private void CmsPackageCompatibilityTest(Test test)
        {
            // Unlike the client checks, nothing is caught here, so a failure to read the OS
            // version propagates out of Run.
            Compatibility.InstallerOSTest CompatibilityTest = new Compatibility.InstallerOSTest();
            if (CompatibilityTest.PerformTest() == true)
            {
                test.Message = "OK";
                test.Passed = true;
            }
            else
            {
                test.Message =
                    "Detected Microsoft Windows version is not compatible with the [ProductName]. " +
                    "Please refer to [ProductName] User manual for supported Microsoft Windows versions.";
                test.Passed = false;
            }
        }
    }
}
