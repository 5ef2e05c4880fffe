/*
 * Builds the device monitoring grid. The constructor chains column definitions on GridViewBinder,
 * and the chain order is the left-to-right order of the columns. Each column binds one
 * DevicesResourceTableItem property to a caption, width, formatter and, for text-like columns, the
 * shared default string comparer. The view holds no state beyond the columns it sets up once.
 */
using System;
using System.Linq.Expressions;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Repository;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Heplers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
	/// <summary>
	/// Pairs the DevicesResourceTableItem row type with DevicesTableViewModel through TableView's
	/// type arguments; this class itself only defines the columns.
	/// </summary>
	public class DevicesTableView : TableView<DevicesResourceTableItem, DevicesTableViewModel>
	{
		/// <summary>
		/// Every column is added here, once, so visibility choices made in this constructor hold
		/// for the life of the view.
		/// </summary>
		public DevicesTableView()
		{
			// The server and model columns bind integer ids (ServerId, DeviceModelId) and show
			// display names through their formatters. Status shows the enum's display name, and
			// status time uses the general date-time formatter. Title, server, model and
			// Information share the default string comparer.
			GridViewBinder
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, ImageType>(GridColumnType.BooleanCheckBox,
						null,
						30,
						x => x.ImageType)
					.FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth()
					.Search(false)
					.Do(x =>
					{
						// The icon column sorts and groups by ItemType rather than by the image
						// value.
						x.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName((ResourceTableItem i) => i.ItemType);
					}))
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, int>(Resources.DevicesTableView_Monitoring_IdColumn_Caption, 75, x => x.Id)
					.FormatWith(Globals.Formatters.IdFormatter)
					.Do(x =>
					{
						// The Id column appears only when the ShowIds setting is on, and is read
						// once when the view is built.
						x.GridColumn.Visible = Settings.Default.ShowIds;
					}))
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, string>(Resources.DevicesTableView_Monitoring_TitleColumn_Caption, 200, x => x.Title)
					.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, int>(Resources.DevicesTableView_Monitoring_ServerTitleColumn_Caption, 200, x => x.ServerId)
					.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
					.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, TableItemStatus>(Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.TableItemStatus)
					.FormatWith(FormaterCollection.EnumDisplayNameFormatter))
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, int>(Resources.DevicesTableView_Monitoring_DevicesModelColumn_Caption, 200, x => x.DeviceModelId)
					.FormatWith(Globals.Formatters.DeviceModelDisplayNameFormatter)
					.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, DateTime?>(Resources.DevicesTableView_Monitoring_StatusTimeColumn_Caption, 100, x => x.StatusTime)
					.FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, string>(Resources.DevicesTableView_Monitoring_Informtion_Caption, 200, x => x.Information)
					.CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer));
		}
	}
}
