/*
 * Converts serialized data contract storage into the upgrade library's visual layout and video
 * wall objects and returns them as strings produced by Converter.Convert, behind the COM interface
 * the class implements. Both methods first set the out result to an empty string, deserialize the
 * input into a DataContractsStorage and pull the top-level record from it. When that record is
 * missing they return with the empty string. ConvertLayout copies the geometry of every view port
 * but attaches a resource and extras only to view ports of the given server, while
 * ConvertVideoWall copies every screen without filtering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using UpgradeHelpers.V68;
using ManagedUpgradeHelpers.V68.DataContracts;
using Quanelin.Serialization;

namespace ManagedUpgradeHelpers.V68
{
    [Guid("C3527D02-0EB9-4FFB-95FC-5169DAE25776")]
    public class DataContractsConverter : DVRServerCentral.IDBUbgrade68_DataContractsConverter
    {
        #region methods
        public void ConvertLayout(string serverGuid, string data, out string result)
        {
            // Assigned first so every early return still hands the caller an empty string.
            result = string.Empty;

            DataContractsStorage storage = Serializer.Deserialize<DataContractsStorage>(data);
            // Null means the storage holds no layout record; the caller then receives an empty
            // string instead of an exception.
            var layoutDataContract = storage.Get<LayoutDataContract>();
            if (layoutDataContract == null)
            {
                return;
            }

            // Only the grid size comes from the layout record; its Type, Identifier, Title,
            // ServerIdentifier and CustomData are not carried over.
            var visualLayout = new VisualLayout()
            {
                RowCount = layoutDataContract.RowCount,
                ColumnCount = layoutDataContract.ColumnCount,
            };
            // Parsed only after a layout is found; a null or malformed server string makes the
            // Guid constructor throw.
            Guid serverId = new Guid(System.Convert.ToString(serverGuid));

            foreach (var viewPortDataContract in layoutDataContract.ViewPorts)
            {
                // System.Windows.Rect rejects a negative Width or Height with an
                // ArgumentException, which aborts the whole conversion.
                var layoutViewPort = new LayoutViewPort()
                {
                    Rect = new System.Windows.Rect(viewPortDataContract.X, viewPortDataContract.Y, viewPortDataContract.Width, viewPortDataContract.Height),
                };
                visualLayout.LayoutViewPorts.Add(layoutViewPort);

                // Every view port is added before this check, so cells of other servers keep their
                // place and size but get no ObjectId or extras; for example, 4 view ports with 1
                // from another server give 4 cells, 3 of them with an ObjectId.
                if (viewPortDataContract.ServerIdentifier != serverId)
                    continue;

                layoutViewPort.ObjectId = viewPortDataContract.ResourceIdentifier;

                // Each extra is looked up separately and applied only when present, so a view port
                // can carry any subset of them.
                var viewPortExt = viewPortDataContract.CustomData.Get<ViewPortExtendedDataContract>();
                if (viewPortExt != null)
                {
                    layoutViewPort.IsLocked = viewPortExt.IsLocked;
                }

                var maintainARatio = viewPortDataContract.CustomData.Get<MaintainAspectRatioDataContract>();
                if (maintainARatio != null)
                {
                    layoutViewPort.SetMaintainAspectRatio(new ViewPortParameters.MaintainAspectRatio()
                    {
                        Mode = maintainARatio.Mode
                    });
                }

                var digitalPtzController = viewPortDataContract.CustomData.Get<DigitalPtzControllerDataContract>();
                if (digitalPtzController != null)
                {
                    layoutViewPort.SetDigitalPtzPosition(new ViewPortParameters.DigitalPtzPosition()
                    {
                        Pan = digitalPtzController.Pan,
                        Tilt = digitalPtzController.Tilt,
                        Zoom = digitalPtzController.Zoom,
                        Mode = digitalPtzController.Mode
                    });
                }

                var mapViewPort = viewPortDataContract.CustomData.Get<MapViewPortDataContract>();
                if (mapViewPort != null)
                {
                    layoutViewPort.SetMapPosition(new ViewPortParameters.MapPosition()
                    {
                        X = mapViewPort.X,
                        Y = mapViewPort.Y,
                        Width = mapViewPort.Width,
                        Height = mapViewPort.Height
                    });
                }

                var userButtons = viewPortDataContract.CustomData.Get<UserButtonsDataContract>();
                if (userButtons != null)
                {
                    var ubList = new List<ViewPortParameters.UserButton>();
                    foreach (var ubDataContract in userButtons.UserButtons)
                    {
                        // Buttons are filtered by server again, one by one: 3 buttons of which 2
                        // belong to another server leave a list of 1.
                        if (ubDataContract.ServerIdentifier != serverId)
                            continue;
                        ubList.Add(new ViewPortParameters.UserButton()
                        {
                            Id = ubDataContract.Identifier
                        });
                    }

                    // An empty list is never set, so a view port whose buttons all belong to other
                    // servers gets no user button parameter at all.
                    if (ubList.Count > 0)
                    {
                        layoutViewPort.SetUserButtons(ubList);
                    }
                }

                var liveViewModelPreset = viewPortDataContract.CustomData.Get<LiveViewModelPresetDataContract>();
                if (liveViewModelPreset != null)
                {
                    layoutViewPort.SetPtzPreset(new ViewPortParameters.PtzPreset
                    {
                        Preset = liveViewModelPreset.PresetIdentifier
                    });
                }
            }


            result = Converter.Convert(visualLayout);
        }

        public void ConvertVideoWall(string data, out string result)
        {
            result = string.Empty;

            DataContractsStorage storage = Serializer.Deserialize<DataContractsStorage>(data);
            // Same empty-result rule as for layouts when the storage holds no wall record.
            var vw = storage.Get<VideoWallDataContract>();
            if (vw == null)
            {
                return;
            }

            var videoWall = new VideoWall()
            {
                RowCount = vw.RowCount,
                ColumnCount = vw.ColumnCount,
            };
            // Screens are not filtered by server and their CustomData is ignored; each one becomes
            // a VideoWallScreen in input order.
            foreach (var wndDataContract in vw.Screens)
            {
                var videoWallScreen = new VideoWallScreen()
                {
                    Id = wndDataContract.Identifier,
                    Title = wndDataContract.Title,
                    Rect = new System.Windows.Rect(wndDataContract.X, wndDataContract.Y, wndDataContract.Width, wndDataContract.Height),
                };
                videoWall.Screens.Add(videoWallScreen);
            }

            result = Converter.Convert(videoWall);
        }
        #endregion
    }
}
