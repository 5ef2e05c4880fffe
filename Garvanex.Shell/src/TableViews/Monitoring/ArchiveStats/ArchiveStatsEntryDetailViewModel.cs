/*
 * Builds the detail rows for one archive statistics table item by flattening its source data into
 * one grid item per stream. Only channels whose Id equals the item's Guid contribute rows. Caption
 * exposes the channel title of that item.
 */
using System;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using Garvanex.Views.Grids;
using CentralServer;
using CentralServer.ArchiveStatistic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsEntryDetailViewModel : GridViewModel<ArchiveStatsEntryGridItem>
    {
        private ArchiveStatsTableItem _tableItem;
        public ArchiveStatsTableItem TableItem
        {
            get { return _tableItem; }
            set { 
                 _tableItem = value;
                 // List-changed events stay suspended for the whole clear-and-refill and are
                 // released when the using block ends.
                 using (this.Items.SuspendListChangedEvents())
                 {
                     this.Items.Clear();
                     // Example: two servers, each with one storage holding a matching channel with
                     // three streams, give six rows. A null value is stored first and then throws
                     // NullReferenceException here.
                     foreach (var server in _tableItem.SourceData)
                     {
                         foreach (var storage in server.Storages)
                         {
                             foreach (var channel in storage.Channels.Where(x => x.Id == _tableItem.Guid))
                             {
                                 foreach (var stream in channel.Streams)
                                 {
                                     var item = new ArchiveStatsEntryGridItem(server, storage, channel, stream);
                                     Items.Add(item);
                                 }
                             }
                         }
                     }
                 }
            }
        }

        public string Caption
        {
            // Throws NullReferenceException if TableItem has never been set.
            get { return _tableItem.ChannelTitle; }
        }

        public ArchiveStatsEntryDetailViewModel()
            : base(null)
        {
        }
    }
}
