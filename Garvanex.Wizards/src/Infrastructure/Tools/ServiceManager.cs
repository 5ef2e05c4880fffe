/*
 * Wraps a fixed set of local Windows services, given by name, and starts, stops or kills them as a
 * group. The constructor opens a ServiceController for each name that resolves, and the instance
 * owns those controllers until Dispose. Each group operation goes through GetInstalledServices,
 * which skips services whose startup type reads Disabled by querying the service configuration
 * through advapi32. StopServicesAndWait and StartServicesAndWait issue the commands and then poll
 * every 250 ms. Each poll refreshes the cached statuses and raises Updated, so a handler can
 * cancel the wait or, when stopping, force-kill service processes whose ids come from WMI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;

namespace Garvanex.Wizards.Infrastructure.Tools
{
    public class ServiceManager : IDisposable
    {
        #region Instance fields
        /// <summary>
        /// Controllers are kept in the order of the given names, and that order decides which
        /// service is commanded first.
        /// </summary>
        private readonly IList<ServiceController> _services = new List<ServiceController>();
        /// <summary>
        /// One second, used by StartService and StopService for their single WaitForStatus call.
        /// </summary>
        private readonly TimeSpan _timeOut = new TimeSpan(0, 0, 1);
        /// <summary>
        /// Makes a second Dispose call a no-op.
        /// </summary>
        private bool _isDisposed;
        #endregion

        #region Constructors and destructors
        public ServiceManager(IList<string> names)
        {
            // Names that are empty, unknown or fail to resolve are dropped silently, so the list
            // can hold fewer controllers than names, or none at all.
            foreach (var svcName in names)
            {
                var sc = GetLocalService(svcName);
                if (sc != null)
                    _services.Add(sc);
            }
        }

        public void Dispose()
        {
            if (_isDisposed)
                return;

            foreach (var service in _services)
            {
                if (service != null)
                    service.Dispose();
            }

            _isDisposed = true;
        }
        #endregion

        #region Instance methods
        #region Public methods
        /// <summary>
        /// A lazy iterator, so the Disabled check runs again on each enumeration and every poll of
        /// the wait loops re-queries the service configuration. If that query throws, the service
        /// is still yielded rather than skipped.
        /// </summary>
        public IEnumerable<ServiceController> GetInstalledServices()
        {
            foreach (var sc in _services)
            {
                if (sc != null)
                {
                    try
                    {
                        var serviceInfo = GetServiceInfo(sc.ServiceName);
                        if (serviceInfo.startType == StartupType.Disabled)
                            continue;
                    }
                    catch
                    {
                    }

                    yield return sc;
                }
            }
        }

        public void StopServices()
        {
            foreach (var service in GetInstalledServices())
                StopService(service);
        }

        public void Refresh()
        {
            // ServiceController caches Status until Refresh, so the wait loops call this to make
            // their next status check see current values.
            foreach (var service in GetInstalledServices())
                service.Refresh();
        }

        public void KillServices()
        {
            foreach (var service in GetInstalledServices())
                KillService(service);
        }

        public void StartServices()
        {
            foreach (var service in GetInstalledServices())
                StartService(service);
        }

        /// <summary>
        /// Start errors are ignored and the wait is only one second; StartServicesAndWait does the real
        /// waiting, and its callers ignore this result.
        /// </summary>
        bool StartService(ServiceController serviceController)
        {
            try
            {
                // Refreshes first so the Running check uses the current status rather than a
                // cached value.
                serviceController.Refresh();

                if (serviceController.Status == ServiceControllerStatus.Running)
                    return true;

                serviceController.Start();
            }
            catch (Exception)
            {
            }

            try
            {
                // WaitForStatus throws a timeout exception after one second, and the catch below
                // turns that into false.
                serviceController.WaitForStatus(ServiceControllerStatus.Running, _timeOut);
                return serviceController.Status == ServiceControllerStatus.Running;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors StartService; errors from Stop are ignored and the one-second wait is short,
        /// with StopServicesAndWait polling afterwards.
        /// </summary>
        bool StopService(ServiceController serviceController)
        {
            try
            {
                serviceController.Refresh();

                // A service that is already stopped returns true without Stop being called.
                if (serviceController.Status == ServiceControllerStatus.Stopped)
                    return true;

                serviceController.Stop();
            }
            catch (Exception)
            {
            }

            try
            {
                serviceController.WaitForStatus(ServiceControllerStatus.Stopped, _timeOut);
                return serviceController.Status == ServiceControllerStatus.Stopped;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void KillService(ServiceController serviceController)
        {
            // Refreshes first so that only services not yet Stopped get their process killed.
            serviceController.Refresh();

            if (serviceController.Status == ServiceControllerStatus.Stopped)
                return;

            KillServiceProcess(serviceController.ServiceName);
        }

        void KillServiceProcess(string serviceName)
        {
            try
            {
                // GetProcessId returns 0 both for a stopped service and for a failed lookup, and
                // either case ends here without killing anything. Errors from Kill are swallowed.
                var servicePid = GetProcessId(serviceName);
                if (servicePid == 0)
                    return;

                using (var service = Process.GetProcessById(servicePid))
                    service.Kill();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Static methods
        static public ServiceController GetLocalService(string name)
        {
            try
            {
                // Null, empty or whitespace names give null without creating a controller.
                if (string.IsNullOrWhiteSpace(name))
                    return null;

                // The constructor does not contact the service. Reading ServiceName below makes
                // the controller look the service up, and that throws when the service does not
                // exist.
                var svcCtrl = new ServiceController(name);
                try
                {
                    // Only an exact, case-sensitive match with the given name returns the
                    // controller; otherwise the method returns null.
                    if (svcCtrl.ServiceName == name)
                        return svcCtrl;
                }
                catch (Exception)
                {
                    svcCtrl.Dispose();
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        static public int GetProcessId(string serviceName)
        {
            try
            {
                // Reads ProcessId from the WMI Win32_Service instance for this name. The value is
                // an unsigned 32-bit number, so it is unboxed as uint before the int cast. A
                // stopped service reports 0, and any failure also returns 0.
                using (var svc = new ManagementObject("Win32_service.Name='" + serviceName + "'"))
                    return (int)(uint)svc.GetPropertyValue("ProcessId");
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised once per poll in both wait loops, with fresh event args each time.
        /// </summary>
        public event EventHandler<UpdatedEventArgs> Updated;
        #endregion

        public bool StopServicesAndWait(int timeout = 0, int forceTimeOut = 0)
        {
            // The stopwatch starts before the stop commands, so their one-second waits per service
            // count against both timeouts.
            var stopwatch = Stopwatch.StartNew();

            StopServices();

            // A timeout of 0 waits without limit; otherwise the loop ends once elapsed time
            // exceeds the timeout. Example with StopAllServices' 120000/60000: polls in the first
            // 60 s only notify, and every poll after that kills the remaining processes until 120
            // s.
            while (GetInstalledServices().Any(x => x.Status != ServiceControllerStatus.Stopped)
                && (timeout == 0 || stopwatch.ElapsedMilliseconds <= timeout))
            {
                // Force is computed before the handler runs, and the handler may change it.
                // Setting it kills processes before forceTimeOut, and clearing it prevents the
                // kill.
                var args = new UpdatedEventArgs { Force = forceTimeOut != 0 && stopwatch.ElapsedMilliseconds > forceTimeOut };
                OnUpdated(args);
                // Cancel stops the polling but still falls through to the final refresh and the
                // result.
                if (args.Cancel)
                    break;

                if (args.Force)
                    KillServices();

                Thread.Sleep(250);

                Refresh();
            }

            // This refresh matters when the loop never ran or was cancelled before its own
            // refresh.
            Refresh();
            // True only if every non-disabled service is Stopped; an empty set also gives true.
            return GetInstalledServices().All(x => x.Status == ServiceControllerStatus.Stopped);
        }

        /// <summary>
        /// Unlike StopServicesAndWait, Cancel is checked only after the sleep and refresh, and there is
        /// no final refresh before the result.
        /// </summary>
        public bool StartServicesAndWait(int timeout = 0)
        {
            var stopwatch = Stopwatch.StartNew();

            StartServices();

            // Uses the same loop condition as stopping but waits for Running, so a service that
            // stays Paused or Stopped keeps the loop going until the timeout.
            while (GetInstalledServices().Any(x => x.Status != ServiceControllerStatus.Running)
                && (timeout == 0 || stopwatch.ElapsedMilliseconds <= timeout))
            {
                var args = new UpdatedEventArgs();
                OnUpdated(args);

                Thread.Sleep(250);

                Refresh();

                if (args.Cancel)
                    break;
            }

            // There is no Refresh here: the statuses come from the last poll or from StartService,
            // and an empty set gives true.
            return GetInstalledServices().All(x => x.Status == ServiceControllerStatus.Running);
        }


        protected virtual void OnUpdated(UpdatedEventArgs e)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a null invocation.
            var evt = Updated;
            if (evt != null)
                evt(this, e);
        }

        /// <summary>
        /// Handlers may set Cancel to end the wait loop early; Force is set by StopServicesAndWait once
        /// forceTimeOut has passed.
        /// </summary>
        public class UpdatedEventArgs : EventArgs
        {
            public bool Force { get; set; }
            public bool Cancel { get; set; }
        }
        #endregion

        // ReSharper disable InconsistentNaming
        #region Native functions
        enum SCManagerAccess : uint
        {
            GENERIC_ALL = 0x10000000,
            GENERIC_ACCESS_READ = 0x80000000,
        }

        enum ServiceAccess
        {
            QUERY_CONFIG = 1,
            CHANGE_CONFIG = 2,
        }

        /// <summary>
        /// OpenSCManager with "." opens the local machine's service control manager, and a null
        /// database name selects the active database.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr OpenSCManager([MarshalAs(UnmanagedType.LPTStr), Localizable(false)] string machineName, [MarshalAs(UnmanagedType.LPTStr)] string databaseName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr OpenService(IntPtr scManager, [MarshalAs(UnmanagedType.LPTStr)] string serviceName, Int32 desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool CloseServiceHandle(IntPtr serviceHandle);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int ChangeServiceConfig(
                        IntPtr service,
                        int serviceType,
                        int startType,
                        int errorControl,
                        [MarshalAs(UnmanagedType.LPTStr)] string binaryPathName,
                        [MarshalAs(UnmanagedType.LPTStr)] string loadOrderGroup,
                        IntPtr tagID,
                        [MarshalAs(UnmanagedType.LPTStr)] string dependencies,
                        [MarshalAs(UnmanagedType.LPTStr)] string startName,
                        [MarshalAs(UnmanagedType.LPTStr)] string password,
                        [MarshalAs(UnmanagedType.LPTStr)] string displayName);

        /// <summary>
        /// The values match the Win32 service start types, so the raw startType from
        /// QueryServiceConfig casts directly.
        /// </summary>
        enum StartupType
        {
            BootStart = 0,
            SystemStart = 1,
            Automatic = 2,
            Manual = 3,
            Disabled = 4
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern int QueryServiceConfig(
            IntPtr service,
            IntPtr queryServiceConfig,
            int bufferSize,
            ref int bytesNeeded);

        /// <summary>
        /// Reads a service's configuration with two QueryServiceConfig calls and copies it into a
        /// managed ServiceInfo. Failures throw Win32Exception, which picks up the last Win32 error
        /// because the imports set SetLastError; GetInstalledServices catches these exceptions.
        /// </summary>
        static ServiceInfo GetServiceInfo(String serviceName)
        {
            // A null or empty name throws rather than returning a default.
            if (String.IsNullOrEmpty(serviceName))
                throw new NullReferenceException();

            // get service handle
            var scmHandle = OpenSCManager(".", null, (uint)SCManagerAccess.GENERIC_ACCESS_READ);
            if (scmHandle == IntPtr.Zero)
                throw new Win32Exception();
            var serviceHandle = IntPtr.Zero;
            try
            {
                serviceHandle = OpenService(scmHandle, serviceName, (int)ServiceAccess.QUERY_CONFIG);
                if (serviceHandle == IntPtr.Zero)
                    throw new Win32Exception();

                // get memory size
                int bytesNeededForQueryServiceConfig = 5;
                // The first call passes no buffer and a size of 0 only to learn the required size.
                // That call is expected to fail, so it is treated as an error only when it also
                // reports a size of 0.
                int result = QueryServiceConfig(serviceHandle, IntPtr.Zero, 0, ref bytesNeededForQueryServiceConfig);
                if (result == 0 && bytesNeededForQueryServiceConfig == 0)
                    throw new Win32Exception();

                // get info
                IntPtr infoBlob = Marshal.AllocCoTaskMem(bytesNeededForQueryServiceConfig);
                // The second call fills the buffer, and the string fields of the result point into
                // this same block.
                result = QueryServiceConfig(serviceHandle, infoBlob, bytesNeededForQueryServiceConfig, ref bytesNeededForQueryServiceConfig);
                if (result == 0)
                    throw new Win32Exception();
                // The field order in QueryServiceConfigStruct must match the native
                // QUERY_SERVICE_CONFIG layout for this copy to read the right values.
                var serviceInfo = (QueryServiceConfigStruct)Marshal.PtrToStructure(infoBlob, typeof(QueryServiceConfigStruct));

                // The strings are copied out of the blob here, before it is freed below; reading
                // them after the free would touch released memory.
                var retserviceInfo = new ServiceInfo()
                {
                    binaryPathName = Marshal.PtrToStringAuto(serviceInfo.binaryPathName),
                    dependencies = Marshal.PtrToStringAuto(serviceInfo.dependencies),
                    displayName = Marshal.PtrToStringAuto(serviceInfo.displayName),
                    loadOrderGroup = Marshal.PtrToStringAuto(serviceInfo.loadOrderGroup),
                    startName = Marshal.PtrToStringAuto(serviceInfo.startName),
                    errorControl = serviceInfo.errorControl,
                    serviceType = serviceInfo.serviceType,
                    startType = (StartupType)serviceInfo.startType,
                    tagID = serviceInfo.tagID
                };

                // free memory
                Marshal.FreeCoTaskMem(infoBlob);
                return retserviceInfo;
            }
            finally
            {
                // The finally closes both handles on every path, the service handle only if it was
                // opened.
                if (serviceHandle != IntPtr.Zero)
                    CloseServiceHandle(serviceHandle);
                CloseServiceHandle(scmHandle);
            }
        }

        /// <summary>
        /// Managed copy of the configuration with the strings already marshalled; within this class
        /// only startType is read.
        /// </summary>
        struct ServiceInfo
        {
            public String binaryPathName;
            public String dependencies;
            public String displayName;
            public Int32 errorControl;
            public String loadOrderGroup;
            public Int32 serviceType;
            public String startName;
            public StartupType startType;
            public Int32 tagID;
        }

        /// <summary>
        /// Relies on the default sequential layout of C# structs to keep the integers and string
        /// pointers in the native order.
        /// </summary>
        struct QueryServiceConfigStruct
        {
            public readonly Int32 serviceType;

            public readonly Int32 startType;

            public readonly Int32 errorControl;

            public IntPtr binaryPathName;
            public IntPtr loadOrderGroup;

            public readonly Int32 tagID;

            public IntPtr dependencies;
            public IntPtr startName;
            public IntPtr displayName;
        }
        #endregion
        // ReSharper restore InconsistentNaming
    }
}
