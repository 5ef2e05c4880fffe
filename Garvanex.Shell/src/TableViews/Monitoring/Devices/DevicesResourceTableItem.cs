/*
 * Turns a device and its optional server and device statuses into a monitoring row, choosing the
 * server id, status time, an error message and a severity.
 */
using System;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
	public class DevicesResourceTableItem : MonitoringResourceTableItem
	{
		#region Constructors

		/// <summary>
		/// Если server.parentId == 0, то это означает, что устройство не включено в конфигурацию.
		/// Если server.parentId != 0, то это означает, что устройство добавлено в конфигурацию.
		/// И если статусы == null, то устройство установлено, но выведено из конфигурации.
		/// </summary>
		public DevicesResourceTableItem(CentralServer.Device device, CentralServer.ServerStatus serverStatus, CentralServer.DeviceStatus deviceStatus)
			: base(device)
		{
			// Without a server status, the owning server is taken from the device's ParentId.
			ServerId = serverStatus != null ? serverStatus.ResourceId : device.ParentId;

			DeviceModelId = device.ModelId;

			if (serverStatus != null)
			{
				// StatusTime stays null when no server status is given.
				StatusTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.ConvertToNullIfInvalidOrZero(ConversionHelpers.FromAODate(serverStatus.StatusTime)));
			}

			if (deviceStatus != null)
			{
				// Information is filled only for a failed configuration update, with the result
				// text and the result code formatted as hex.
				if (deviceStatus.ConfigurationUpdateResult != CentralServer.CfgUpdResultCode.OK)
				{
					Information = string.Format(Properties.Resources.DevicesTableItem_Not_connected_Format,
						deviceStatus.ConfigurationUpdateResultText,
						deviceStatus.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter));
				}

				TableItemStatus = deviceStatus.ConfigurationUpdateResult == CentralServer.CfgUpdResultCode.OK ? TableItemStatus.Success : TableItemStatus.Critical;
			}
			else
			{
				// With no device status, a device with ParentId 5 is Critical, while ParentId 0
				// gives Unknown.
				TableItemStatus = device.ParentId != 0 ? TableItemStatus.Critical : TableItemStatus.Unknown;
			}
		}

		#endregion

		public int ServerId { get; private set; }

		public int DeviceModelId { get; private set; }

		public DateTime? StatusTime { get; private set; }

		public string Information { get; private set; }
	}
}
