/*
 * Runs admin-session work against a server and adds small helpers for server roles, license and
 * package names, and cached device lookups. Execute reuses the current session when the target is
 * the connected server and otherwise opens a temporary connection; TryExecute and the void
 * overload are built on it. The device helpers read from the current session's cache.
 */
using System;

using CentralServer;
using Quanelin;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Exceptions;

namespace Garvanex.Shell.Helpers
{
    public static class ServerHelpers
    {
        /// <summary>
        /// Returns false in two cases: the call threw (exception holds it) or the result equals
        /// default(TResult) (exception stays null). For example, an int result of 0 or a bool
        /// result of false reports false with no exception.
        /// </summary>
        public static bool TryExecute<TResult>(int serverId, Func<AdminSession, TResult> func, out TResult result, out Exception exception)
        {
            try
            {
                result = Execute(serverId, func);
                exception = null;
                return (!Equals(result, default(TResult)));
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            result = default(TResult);
            return false;
        }

        /// <summary>The same for a call that returns nothing.</summary>
        public static void Execute(int serverId, Action<AdminSession> action)
        {
            // The action is wrapped as a function returning null, so it follows the same route as
            // a call that returns a value.
            Execute<object>(serverId, x => { action(x); return null; });
        }

        /// <summary>
        /// Exceptions thrown by func are not caught here and reach the caller.
        /// </summary>
        public static TResult Execute<TResult>(int serverId, Func<AdminSession, TResult> func)
        {
            if (Globals.CurrentSession.Server.Id == serverId)
            {
                return Globals.CurrentSession.DataManager.Do(func);
            }

            // The connection is disposed when the block ends, whether the call succeeds or throws.
            using (var connection = Globals.OpenConnection(serverId))
            {
                // A failed connection becomes a GarvanexException carrying the message for that error
                // code.
                if (connection.Result != CSErrors.Success)
                {
                    throw new GarvanexException(CSException.GetErrorMessage(connection.Result));
                }

                return connection.DataManager.Do(func);
            }
        }

        /// <summary>
        /// Secondary is handled as an exclusive role: setting it replaces all roles with Secondary,
        /// and clearing it leaves only Local. Other roles are added or removed bit by bit. Returns
        /// whether Roles changed; for example, calling it with Secondary and true on a server that
        /// is already Secondary returns false.
        /// </summary>
        public static bool SetRole(this Server server, ServerRoles serverRoles, bool isSet)
        {
            var oldRoles = server.Roles;

            if (serverRoles == ServerRoles.Secondary)
            {
                server.Roles = (isSet) ? ServerRoles.Secondary : ServerRoles.Local;
            }
            else
            {
                if (isSet)
                {
                    server.Roles |= serverRoles;
                }
                else
                {
                    server.Roles &= ~serverRoles;
                }
            }

            return (server.Roles != oldRoles);
        }

        /// <summary>
        /// When several roles are combined in the argument, all of them must be set for this to
        /// return true.
        /// </summary>
        public static bool HasRole(this Server server, ServerRoles serverRoles)
        {
            return server.Roles.HasFlag(serverRoles);
        }


        /// <summary>
        /// Any license type beyond the four listed throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetLicenseEditionName(this License license)
        {
            switch (license.Type)
            {
                case LicenseTypes.Unknown:
                    return Properties.Resources.LicenseTypes_Unknown;
                case LicenseTypes.Free:
                    return UiGlobals.ToUi("[LicenseTypesFreeName]");
                case LicenseTypes.Standalone:
                    return UiGlobals.ToUi("[LicenseTypesStandaloneName]");
                case LicenseTypes.Global:
                    return UiGlobals.ToUi("[LicenseTypesGlobalName]");
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps each installation package to its fixed name; an undefined value throws and reports
        /// the value it received.
        /// </summary>
        public static string GetPackageName(InstallationPackages package)
        {
            switch (package)
            {
                case InstallationPackages.ConsoleX86:
                    return "Console_x86";
                case InstallationPackages.ConsoleX64:
                    return "Console_x64";
                case InstallationPackages.MonitorX86:
                    return "Monitor_x86";
                case InstallationPackages.MonitorX64:
                    return "Monitor_x64";
                case InstallationPackages.RecordingX86:
                    return "Recording_x86";
                case InstallationPackages.RecordingX64:
                    return "Recording_x64";
                default:
                    throw new ArgumentOutOfRangeException("package", package, null);
            }
        }

        public static Device GetDevice(this DeviceChannel channel)
        {
            // A ParentId of 0 means there is no parent device, so null is returned without a cache
            // lookup.
            if (channel.ParentId == 0)
            {
                return null;
            }

            return Globals.CurrentSession.DataReader.GetCachedItem<Device>(channel.ParentId);
        }

        public static DeviceModel GetDeviceModel(this Device device)
        {
            return Globals.CurrentSession.DataReader.GetCachedItem<DeviceModel>(device.ModelId);
        }
    }
}
