/*
 * Builds a grid of channel rows by chaining column definitions onto a binder in the constructor.
 * Each column binds to one ChannelsTableItem property and may carry a formatter, a comparer and a
 * sort mode. Some columns are shown or hidden according to the ShowIds setting, the session's
 * organization mode and the set of enabled features. A RowStyle handler then draws rows whose
 * IsEnabled is explicitly false in the disabled text color.
 */
using System;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
	public class ChannelsTableView : TableView<ChannelsTableItem, ChannelsTableViewModel>
	{
		public ChannelsTableView()
		{
			// Sorting and grouping on the image column use the ItemType property through
			// FieldNameSortGroup rather than the image value, so rows of one item kind stay
			// together.
			GridViewBinder.AddColumn(delegate(GridViewBinder c)
			{
				return c.NewColumn(GridColumnType.ImageType, null, 30, (ChannelsTableItem x) => x.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter, null).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Do(delegate(GridColumnBinder x)
					{
						x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType);
					});
			})
				.AddColumn(delegate(GridViewBinder c)
				{
					// Titles sort by the text the grid shows, using the shared default string
					// comparer.
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_TitleColumn_Caption, 200, (ChannelsTableItem x) => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText);
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_IdColumn_Caption, 75, (ChannelsTableItem x) => x.Id).FormatWith(Globals.Formatters.IdFormatter, null).Do(delegate(GridColumnBinder x)
					{
						// The Id column is visible only while the ShowIds user setting is true.
						x.GridColumn.Visible = Settings.Default.ShowIds;
					});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_DeviceNameColumn_Caption, 200, (ChannelsTableItem x) => x.DeviceName).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText).Do(delegate(GridColumnBinder x)
					{
						// Device names are hidden when the session runs in organization mode.
						x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode;
					});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// The raw OrganizationId is turned into a display name, and sorting uses that
					// name rather than the id. The column appears only outside organization mode
					// and only when the Organizations feature is enabled.
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_OrganizationTitleColumn_Caption, 200, (ChannelsTableItem x) => x.OrganizationId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
						.Do(delegate(GridColumnBinder x)
						{
							x.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode && Globals.Features.Contains(Feature.Organizations);
						});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// Unlike the other text columns, server titles sort by the underlying value
					// rather than by display text.
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_ServerTitleColumn_Caption, 200, (ChannelsTableItem x) => x.ServerTitle).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Value).Do(delegate(GridColumnBinder x)
					{
						x.GridColumn.Visible = Globals.Features.Contains(Feature.Servers);
					});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// Host uses the natural string comparer, which differs from the comparer on
					// the other text columns.
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_HostColumn_Caption, 200, (ChannelsTableItem x) => x.Host).CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText);
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					return c.NewColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_PortColumn_Caption, 100, (ChannelsTableItem x) => x.Port).AlignText(DevExpress.Utils.HorzAlignment.Far, true);
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// The boolean is shown as text through the enabled/disabled formatter and
					// aligned left.
					return c.NewColumn(GridColumnType.Boolean, Garvanex.Shell.Properties.Resources.ChannelsTableView_IsEnabledColumn_Caption, 75, (ChannelsTableItem x) => x.IsEnabled).AlignText(DevExpress.Utils.HorzAlignment.Near, true).FormatWith(Globals.Formatters.EnabledDisabledFormatter, null);
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// The replication source id is shown and sorted by its resolved display name,
					// and the column depends on the Replication feature.
					return c.NewTextColumn(Garvanex.Shell.Properties.Resources.ChannelsTableView_ReplicationSourceTitleColumn_Caption, 200, (ChannelsTableItem x) => x.ReplicationSourceId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
						.Do(delegate(GridColumnBinder x)
						{
							x.GridColumn.Visible = Globals.Features.Contains(Feature.Replication);
						});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					return c.NewTextColumn(Garvanex.Shell.Properties.Resources.Table_DataSourceColumn_Caption, 200, (ChannelsTableItem x) => x.DataSourceId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
						.Do(delegate(GridColumnBinder x)
						{
							x.GridColumn.Visible = Globals.Features.Contains(Feature.ExternalData);
						});
				})
				.AddColumn(delegate(GridViewBinder c)
				{
					// The audio source column has no visibility rule of its own, unlike the data
					// source column above.
					return c.NewTextColumn(Garvanex.Shell.Properties.Resources.Table_AudioSourceColumn_Caption, 200, (ChannelsTableItem x) => x.AudioSourceId).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText);
				});
			// Subscribing once in the constructor means every later repaint of the grid passes
			// through the row-style handler.
			_gridView.RowStyle += _gridView_RowStyle;
		}

		private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			// The as-cast with a null check skips handles that return no ChannelsTableItem, such
			// as group rows.
			ChannelsTableItem channelsTableItem = _gridView.GetRow(e.RowHandle) as ChannelsTableItem;
			// IsEnabled is nullable. A null value keeps the default style, so only an explicit
			// false greys the row.
			if (channelsTableItem != null && channelsTableItem.IsEnabled.HasValue)
			{
				if (!channelsTableItem.IsEnabled.Value)
				{
					e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
					// HighPriority lets this row color take precedence over column appearance
					// settings.
					e.HighPriority = true;
				}
			}
		}
	}
}
