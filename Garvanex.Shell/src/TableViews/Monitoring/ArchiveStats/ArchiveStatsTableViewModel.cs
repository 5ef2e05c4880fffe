/*
 * Supplies the archive statistics table. GetData loads channel objects, fetches archive statistics
 * from the servers and merges them into one row per statistics channel id. OnData then turns the
 * loaded rows into a notification badge. A single "View" action opens a detail dialog for the
 * current row, and the table view's double-click triggers it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using CentralServer;
using System.Windows.Forms;
using CentralServer.ArchiveStatistic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats 
{
  public class ArchiveStatsTableViewModel : TableViewModel<ArchiveStatsTableItem> 
  {
    public ArchiveStatsTableViewModel()
    {
      // The Tag "View" is the key that ArchiveStatsTableView searches for on double-click.
      Actions.Add(new UserAction(ExecuteShowDetailsCommand, CanExecuteShowDetailsCommand, Resources.AuditJournalTableViewModel_Action_View) { ActionType = UserActionType.Other, Tag = "View" });

      SupportsNotification = true;
    }

    private bool CanExecuteShowDetailsCommand()
    {
      // The action is enabled only with exactly one row selected and a current item, so the detail
      // view model always gets a single row.
      return SelectedCount == 1 && Current != null;
    }

    private void ExecuteShowDetailsCommand()
    {
      var detailViewModel = new ArchiveStatsEntryDetailViewModel { TableItem = Current };
      var detailsDialogViewModel = new ArchiveStatsEntryDetailDialogViewModel(detailViewModel);
      DialogUtils.ShowDialogView(
        new ArchiveStatsEntryDetailView { ViewModel = detailsDialogViewModel }
        , false);
    }

    protected override void OnData() 
    {
      if (IsError) 
      {
        // On a load error the badge shows "!" instead of a count.
        Notification = "!";
        return;
      }

      var count = Items.Count(x => x.TableItemStatus == TableItemStatus.Critical);
      // For example, three Critical rows give the badge "3". No Critical rows clear the badge with
      // null.
      Notification = count > 0 ? count.ToString() : null;
    }

    protected override IList<ArchiveStatsTableItem> GetData() 
    {
      var dataSet = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
      {
        CSObjectTypes.Channel,
        CSObjectTypes.DeviceChannel,
        CSObjectTypes.Device,
        CSObjectTypes.ServerChannelStatus
      });

      // A null data set makes GetData return null rather than an empty list.
      if (dataSet == null)
        return null;

      var channels = dataSet.GetEntityMap<DeviceChannel>();
      var items = new List<ArchiveStatsTableItem>();

      // Keys are the SourceGuid in "D" format, upper-cased. Statistics ids are upper-cased before
      // lookup, so letter case does not matter. If several channels share a SourceGuid, the first
      // one is kept.
      var guidsToChannel = channels.Values
        .GroupBy(x => x.SourceGuid.ToString("D").ToUpperInvariant())
        .ToDictionary(x => x.Key, x => x.First());

      var servers = Globals.CurrentSession.DataManager.Do(x => x.GetArhiveStatistic(0));

      if (servers != null) 
      {
        var data = new Dictionary<string, AggregatedChannelData>();

        AggregatedChannelData channelData;

        foreach (var server in servers)
        foreach(var storage in server.Storages)
        foreach (var channel in storage.Channels) 
        {
          // The same channel id can appear under several servers and storages. The first
          // occurrence creates the aggregate and later ones add to it. If no configured channel
          // matches, the aggregate gets a null channel and keeps the title from the statistics.
          if (!data.TryGetValue(channel.Id, out channelData))
          {
            CentralServer.DeviceChannel objectsChannel;
            guidsToChannel.TryGetValue(channel.Id.ToUpperInvariant(), out objectsChannel);
            channelData = new AggregatedChannelData(channel.Id, objectsChannel, channel.Title);
            data.Add(channel.Id, channelData);
          }

          foreach (var stream in channel.Streams) 
          {
            var beginTime = ConversionHelpers.FromAODate(stream.BeginTime);
            // Invalid or zero times are skipped so they cannot distort the range. The range keeps
            // the earliest begin and latest end across streams. For example, streams 09:00–11:00
            // and 10:00–12:00 give 09:00–12:00.
            if (!ConversionHelpers.IsInvalidOrZero(beginTime))
            {
              if (!channelData.BeginTime.HasValue || beginTime < channelData.BeginTime)
              {
                channelData.BeginTime = beginTime;
              }
            }

            var endTime = ConversionHelpers.FromAODate(stream.EndTime);
            if (!ConversionHelpers.IsInvalidOrZero(endTime))
            {
              if (!channelData.EndTime.HasValue || endTime > channelData.EndTime)
              {
                channelData.EndTime = endTime;
              }
            }

            // Only positive values are summed, so a stream with zero or negative count or size
            // leaves the totals unchanged.
            if (stream.SampleCount > 0)
              channelData.SampleCount += stream.SampleCount;

            if (stream.DataSize > 0)
              channelData.DataSize += stream.DataSize;
          }
        }

        // Each row receives the full server list along with its aggregate.
        items.AddRange(data.Select(x => new ArchiveStatsTableItem(x.Value, servers)));
      }

      // When no statistics come back the result is an empty list rather than null. Rows are
      // ordered by Guid.
      return items.OrderBy(x => x.Guid).ToList();
    }
  }
}
