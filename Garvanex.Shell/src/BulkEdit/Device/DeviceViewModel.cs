/*
 * Drives bulk editing of a set of devices as two pages, a details page and a network page, each
 * linked to a navigation bar item in one shared group. Load clones the devices and reduces them to
 * one DeviceBulkData holding only the values they all share, and it shows the network item only
 * when some device has the Network flag. Save starts a fresh SaveBulkData and then calls
 * base.Save; the details page's Save writes ParentId into it when that value changed. Apply asks
 * for confirmation, writes SaveBulkData onto the clones and sends one update request for all of
 * them, so it depends on Load and Save having run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Services;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.BulkEdit;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Views;
using Garvanex.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    #region DeviceViewModel

    public class DeviceViewModel : MultiPageViewModel
    {
        #region Instance Fields

        /// <summary>
        /// Holds the cloned devices from the latest Load and is replaced on every Load;
        /// CreateUpdateRequest reads it, so Apply needs a prior Load.
        /// </summary>
        private DeviceBulkDataHelper _bulkDataHelper;

        #endregion

        #region Constructors

        public DeviceViewModel()
        {
            Groups.Add(new NavBarGroupViewModel
                {
                    Image = ImageHelper.GetImage16(ImageType.BulkEdit),
                    Text = "Bulk edit"
                });

            Items.Add(new NavBarItemViewModel
                {
                    Image = ImageHelper.GetImage16(ImageType.Device),
                    Text = Resources.DeviceView_DeviceView_Details,
                    Group = Groups[0],
                    Value = 0
                });
            // Each page gets the nav item at the same index, so Items[0] opens the details page
            // and Items[1] the network page; Load relies on Items[1] being the network item.
            Pages.Add(DeviceDetailViewModel = new DeviceDetailViewModel(this) { NavBarItem = Items[0] });

            Items.Add(new NavBarItemViewModel
                {
                    Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Network,
                    Image = ImageHelper.GetImage16(ImageType.Network),
                    Group = Groups[0],
                    Value = 1
                });
            Pages.Add(NetworkPageDetailViewModel = new NetworkPageDetailViewModel(this) { NavBarItem = Items[1] });

            RegisterSubModel(() => DeviceDetailViewModel);
            RegisterSubModel(() => NetworkPageDetailViewModel);
        }
        #endregion

        #region Properties

        public DeviceDetailViewModel DeviceDetailViewModel { get; private set; }

        public NetworkPageDetailViewModel NetworkPageDetailViewModel { get; private set; }

        /// <summary>
        /// Common values read from the selection at Load; a null field means the devices differ in
        /// that value.
        /// </summary>
        public DeviceBulkData BulkData { get; private set; }
        
        /// <summary>
        /// Values the pages chose to change; in UpdateObjects a null field means the value is left
        /// as it is on each device.
        /// </summary>
        public DeviceBulkData SaveBulkData { get; private set; }
        #endregion

        #region Methods

        public void Load(IList<CentralServer.Device> devices)
        {
            _bulkDataHelper = new DeviceBulkDataHelper(devices);
            BulkData = _bulkDataHelper.Read();

            ((NavBarItemViewModel)Items[1]).IsVisible = BulkData.IsNetwork;

            Load();
        }

        public override void Save()
        {
            // A new object is built on each Save so values from an earlier Save don't carry over.
            // IsNetwork is copied so UpdateObjects writes network fields only when the selection
            // contains network devices.
            SaveBulkData = new DeviceBulkData { IsNetwork = BulkData.IsNetwork};
            base.Save();
        }

        public override bool Apply()
        {
            try
            {
                // Any answer other than Yes cancels with false before anything is built or sent.
                if (Infrastructure.Bindings.DialogUtils.ShowConfirmation("Are you sure you want to apply the changes to multiple selection?",
                                                                         "The changes will be applied to multiple selection.", 
                                                                         "Bulk edit",
                                                                         MessageBoxIcon.Question,
                                                                         "{F6BCF80C-3427-47F5-BAC9-E74F5A6E240A}") !=
                   DialogResult.Yes)
                    return false;

                var request = CreateUpdateRequest();

                var updateResult = Utils.UpdateObjects(request);

                // A missing result or any error code other than NoError counts as failure;
                // exceptions from building or sending the request are shown as an error message
                // and also return false.
                if (updateResult == null || updateResult.ErrorCode != ViewErrorCodes.NoError) return false;
            }
            catch (System.Exception ex)
            {
                Infrastructure.Bindings.DialogUtils.ShowError(ex.Message);
                return false;
            }

            return true;
        }

        protected virtual UpdateRequest CreateUpdateRequest()
        {
            // SaveBulkData is applied to the clones first, so each request object carries the
            // edited values.
            _bulkDataHelper.UpdateObjects(SaveBulkData);

            var request = new UpdateRequest();

            foreach (CentralServer.Device device in _bulkDataHelper.Devices)
                request.UpdateRequestObjects.Add(device.ToUpdateRequestObject());

            return request;
        }
        #endregion

        #region DeviceBulkDataHelper

        /// <summary>
        /// Keeps the caller's device list and a list of clones; reading and updating both work on
        /// the clones.
        /// </summary>
        private class DeviceBulkDataHelper
        {
            #region Instance Fields

            private readonly IList<CentralServer.Device> _source;
            private List<CentralServer.Device> _clone;

            #endregion

            #region Constructors

            public DeviceBulkDataHelper(IList<CentralServer.Device> devices)
            {
                _source = devices;
                Reset();
            }
            #endregion

            #region Properties

            public IList<CentralServer.Device> Devices
            {
                get { return _clone; }
            }
            #endregion

            #region Methods

            public void Reset()
            {
                // Builds the list from each device's Clone result, so edits in UpdateObjects go to
                // those objects rather than to the entries of the source list.
                _clone = new List<CentralServer.Device>(_source.Select(device => (CentralServer.Device)device.Clone()));
            }

            public DeviceBulkData Read()
            {
                // With an empty selection only Count is filled in.
                var result = new DeviceBulkData { Count = _clone.Count };

                if (_clone.Count == 0)
                    return result;

                var firstDevice = _clone.First();

                // A value is kept only when every device has the same one; model ids 5, 5 and 7
                // give a null ModelId, while parent ids 2, 2 and 2 give ParentId 2.
                result.ModelId = _clone.All(x => x.ModelId == firstDevice.ModelId)
                    ? (int?)firstDevice.ModelId
                    : null;

                result.ParentId = _clone.All(x => x.ParentId == firstDevice.ParentId)
                    ? (int?)firstDevice.ParentId
                    : null;

                // True when at least one device lacks the RequireHostParentOrNoParent flag, the
                // same test UpdateObjects uses to decide which devices get a new parent.
                result.CanChangeParentId =
                    _clone.Any(
                        x =>
                        !x.ConfigFlags.HasAnyFlag(
                            CentralServer.DeviceModelCapabilities.RequireHostParentOrNoParent));

                // Host, port and username are compared only among devices with the Network flag;
                // other devices don't affect those values.
                var networkDevices = _clone.Where(x => x.ConfigFlags.HasAnyFlag(CentralServer.DeviceModelCapabilities.Network)).ToList();

                if (!networkDevices.Any())
                    return result;

                result.IsNetwork = true;

                var firstNetworkDevice = networkDevices.First();

                result.Host = networkDevices.All(x => x.Host == firstNetworkDevice.Host)
                                  ? firstNetworkDevice.Host
                                  : null;
                result.Port = networkDevices.All(x => x.Port == firstNetworkDevice.Port)
                                  ? (int?)firstNetworkDevice.Port
                                  : null;
                result.Username = networkDevices.All(x => x.Username == firstNetworkDevice.Username)
                                      ? firstNetworkDevice.Username
                                      : null;

                return result;
            }

            public void UpdateObjects(DeviceBulkData data)
            {
                foreach (var device in _clone)
                {
                    // A null ParentId means no change, and devices with the
                    // RequireHostParentOrNoParent flag are skipped even when a parent is chosen.
                    if (data.ParentId != null && !device.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.RequireHostParentOrNoParent))
                        device.ParentId = data.ParentId.Value;

                    // Network fields go only to devices with the Network flag, and each field only
                    // when it is set, so a null Password leaves existing passwords untouched.
                    if (data.IsNetwork && device.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.Network))
                    {
                        if (data.Host != null) device.Host = data.Host;
                        if (data.Port != null) device.Port = data.Port.Value;
                        if (data.Username != null) device.Username = data.Username;
                        if (data.Password != null) device.Password = data.Password;
                    }
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
