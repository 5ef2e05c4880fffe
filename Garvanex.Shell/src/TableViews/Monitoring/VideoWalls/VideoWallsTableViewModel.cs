/*
 * Builds the rows of the video-wall monitoring table. It reads video-wall and resource-list
 * entities from the current session and fetches the live user session statuses. It keeps only
 * sessions connected as video walls and makes one row per screen of each such session, carrying
 * the screen's index. The constructor refreshes the filters and enables the view only when the
 * video-wall feature is licensed.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Controls;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls
{
    public class VideoWallsTableViewModel : MonitoringResourceTableViewModel<VideoWallsResourceTableItem>
    {
        public VideoWallsTableViewModel()
        {
            UpdateFilters();

            IsEnabled = Globals.Features.Contains(Feature.VideoWalls);
        }

        public override IList<VideoWallsResourceTableItem> GetResourceData()
        {
            var dataset = Globals.CurrentSession.DataReader
                                 .GetData(new System.Collections.Generic.List<CentralServer.CSObjectTypes>
                                 {
                                     CentralServer.CSObjectTypes.VideoWall,
                                     CentralServer.CSObjectTypes.ResourceList
                                 });
            // A missing dataset yields null rather than an empty list.
            if (dataset == null)
            {
                return null;
            }

            var entityMap = dataset.GetEntityMap<VideoWall>();
            var resourceList = dataset.GetEntityMap<Resource>();

            var items = new System.Collections.Generic.List<VideoWallsResourceTableItem>();

            var tmm = Globals.CurrentSession.DataManager.Do(x => x.GetUserSessionStatus());

            // A null status list counts as no sessions, so the method returns an empty list.
            if (null != tmm)
            {
                foreach (var consumer in tmm.Where(x => x.ConnectionType == UserConnectionTypes.VideoWall))
                {
                    foreach (var mm in consumer.VideoWallScreens)
                    {
                        VideoWall resource;
                        // An unknown wall ID still yields a row, titled with the default
                        // video-wall title.
                        if (!entityMap.TryGetValue(mm.VideoWallId, out resource))
                        {
                            resource = new VideoWall {Title = Resources.VideoWalls_Title_Default};
                        }

                        // The screen index comes from the screen entry, so two screens of one wall
                        // give two rows that differ by index.
                        var listItem = new VideoWallsResourceTableItem(resource, mm.Index, consumer, resourceList);
                        items.Add(listItem);
                    }
                }
            }

            // Rows are ordered by item type, then by title.
            var tmpListItems = items.OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title)
                .ToList();

            return tmpListItems;
        }
    }
}
