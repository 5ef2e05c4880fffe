/*
 * Sets up the grid columns for a table of shared channel items and greys out the rows of disabled
 * channels. The constructor registers six columns in display order through the fluent binder. Each
 * column reads a row-item property through a lambda and renders it with a shared formatter. It
 * then hooks the grid's row style event so that styling is decided for each row as the grid
 * paints.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Infrastructure;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Utililities;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
	public class SharedChannelsTableView : TableView<SharedChannelsTableItem, SharedChannelsTableViewModel>
	{
		public SharedChannelsTableView()
		{
			// The image column sorts and groups by the object type field rather than by the image
			// itself, and it is left out of search. The id column is visible only if the ShowIds
			// setting is on when the view is built.
			GridViewBinder
				.AddColumn(c =>
				           c.NewColumn<SharedChannelsTableItem, ImageType>(
				           	GridColumnType.ImageColumn, null, 30, x => x.ImageType)
				            	.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
				            	.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
				            	.SetFixedWidth()
				            	.Search(false)
				            	.Do(x => x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<VersionableCsObjectTableItem, CSObjectTypes>(i => i.ObjectType)))
				.AddColumn(c =>
				           c.NewColumn<VersionableCsObjectTableItem, int>(Resources.SharedChannelsTableView_IdColumn_Caption, 75, x => x.Id)
				            	.FormatWith(Globals.Formatters.IdFormatter)
				            	.Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
				.AddColumn(c =>
				           c.NewTextColumn<SharedChannelsTableItem, int>(
				           	Resources.SharedChannelsTableView_SourceColumn_Caption, 200, x => x.SharedChannel.SourceId)
				            	.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
				            	.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
				.AddColumn(c =>
				           c.NewTextColumn <SharedChannelsTableItem, SharedChannelTypes>(
				           	Resources.SharedChannelsTableView_TypeColumn_Caption, 100, x => x.SharedChannel.Type)
				            	.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(c =>
				           c.NewTextColumn<SharedChannelsTableItem, StreamType>(
				           	Resources.SharedChannelsTableView_StreamTypeColumn_Caption, 100, x => x.StreamType)
				            	.FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
				.AddColumn(c =>
				           c.NewColumn<SharedChannelsTableItem, bool>(
				           	GridColumnType.GridEditColumn, Resources.SharedChannelsTableView_IsEnabledColumn_Caption, 75, x => x.SharedChannel.Enabled)
				            	.AlignText(HorzAlignment.Center, true)
				            	.FormatWith(Globals.Formatters.EnabledDisabledFormatter));

			// Without this subscription, disabled channels would look the same as enabled ones.
			_gridView.RowStyle += _gridView_RowStyle;
		}
		
		/// <summary>
		/// Only rows whose channel is disabled are restyled; every other row keeps the default
		/// appearance.
		/// </summary>
		private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			// The type pattern skips any handle whose row is not a SharedChannelsTableItem,
			// including a null result from GetRow.
			if (_gridView.GetRow(e.RowHandle) is SharedChannelsTableItem item)
			{
				if (!item.SharedChannel.Enabled)
				{
					e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                    // Raising the priority lets this color take precedence over the grid's other
                    // row appearance settings.
                    e.HighPriority = true;
				}
			}
		}
	}
}
