/*
 * Supplies the setup framework with two checks as a test list: client minimal requirements through
 * InstallHelpers.ClientTest, and the Windows version through Compatibility.ClientOSTest. The
 * constructor wraps each private check method in a Test, and Test.Run calls that Action with the
 * Test itself. Each check writes its outcome into Message and Passed. Both checks catch any
 * exception and still count the test as passed, with the exception text as the message.
 */
using System;
using System.Collections.Generic;

using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Setup;

namespace Install.Tests
{
    [UsedImplicitly]
    public class ClientCompatibilityTests : ITestList
    {
        public ClientCompatibilityTests()
        {
            // Each Action receives the Test object it belongs to, so the check writes its result
            // back into the same entry the list holds.
            Tests = new List<ITest>
            {
                new Test { Title = "ClientComptibilityTest", Action = ClientComptibilityTest },
                new Test { Title = "OSComptibilityTest", Action = OSComptibilityTest }
            };
        }

        #region ITestSuite Members

        public IList<ITest> Tests { get; private set; }


        #endregion
        
        private void ClientComptibilityTest(Test test)
        {
            try
            {
                InstallHelpers.ClientTest CompatibilityTest = new InstallHelpers.ClientTest();
                if (CompatibilityTest.PerformTest() == true)
                {
                    test.Message = "OK";
                    test.Passed = true;
                }
                else
                {
                    test.Message =
                        "Warning: [InstallFeaturesCsmName] minimal requirement test failed! [InstallFeaturesCsmName] cannot be installed on this system.\r\n\r\n" +
                        "Please make sure the system is installed with:\r\n" +
                        "    - DirectX 10 support\r\n" +
                        "    - Graphics card with at least 256 MB of memory\r\n" +
                        "    - Latest driver version of the graphics card\r\n " +
                        "\r\n" +
                        "You can install [InstallFeaturesCsmName] later after the above requirements have been met. To do this please go to Control Panel, then to \r\n" +
                        "the Programs and Features section and select Change for the [ProductName] or run the same installation package.";
                    test.Passed = false;
                }
            }

            catch (Exception Ex)
            {
                // A failure to run the check does not block installation: Passed is set to true
                // and only the message tells of the exception.
                test.Message = string.Format("Installation wizard was unable to perform pre-requirement test." +
                "Exception message: {0}", Ex.Message);
                test.Passed = true;
            }
        }

        private void OSComptibilityTest(Test test)
        {
            try
            {
                Compatibility.ClientOSTest CompatibilityTest = new Compatibility.ClientOSTest();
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

            catch (Exception Ex)
            {
                // As in the client check, an exception leaves the test passed and the message
                // holds only the exception text.
                test.Message = String.Format("{0}", Ex.Message.ToString());
                test.Passed = true;
            }
        }
    }
}
