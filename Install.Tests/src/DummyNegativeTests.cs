/*
 * Provides a test list whose two entries always fail with a fixed minimal-requirements warning.
 */
using System;
using System.Collections.Generic;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    [UsedImplicitly]
    public class DummyNegativeTests : ITestList
    {
        public DummyNegativeTests()
        {
            // Both entries point to Test1, so the list yields two identical failures under
            // different titles.
            Tests = new List<ITest>
            {
                new Test { Title = "Sample test 1", Action = Test1 },
                new Test { Title = "Sample test 2", Action = Test1 }
            };
        }

        #region ITestSuite Members

        public IList<ITest> Tests { get; private set; }

        #endregion

        /// <summary>
        /// Performs no check: the message is constant and Passed is always false.
        /// </summary>
        private void Test1(Test test)
        {
            test.Message =
                "Warning: [ProductNameMonitor] minimal requirement test failed! [ProductNameMonitor] cannot be installed on this system.\r\n\r\n" +
                "Please make sure the system is installed with:\r\n" +
                "    - DirectX 10 support\r\n" +
                "    - Graphics card with at least 256 MB of memory\r\n" +
                "    - Latest driver version of the graphics card\r\n " +
                "\r\n" +
                "You can install [ProductNameMonitor] later after the above requirements have been met. To do this please go to Control Panel, then to \r\n" +
                "the Programs and Features section and select Change for the [ProductName] or run the same installation package.";
            test.Passed = false;
        }
    }
}
