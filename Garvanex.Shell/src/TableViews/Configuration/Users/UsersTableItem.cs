/*
 * Describes the rows and columns of the users configuration table. UsersTableItem wraps a user, a
 * user group or an LDAP user group, and its user-only properties return null for any row that is
 * not a user. UsersTableView binds those properties, together with each row's image, title, id and
 * organization, to grid columns.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
	
	public class UsersTableItem : ResourceTableItem
	{
		public UsersTableItem (UserGroup userGroup)
			: base (userGroup)
		{
		}

		public UsersTableItem (User user)
			: base (user)
		{
		}

		public UsersTableItem (UserGroupLdap user)
			: base (user)
		{
		}

		/// <summary>
		/// Each of these properties checks the resource type first, so group rows show empty cells
		/// in the user columns.
		/// </summary>
		public String FullName
		{
			get
			{
				if (this.Resource.Type != ResourceType.User)
				{
					return null;
				}
				return (this.Resource as User).FullName;
			}
		}

		/// <summary>
		/// Null rather than false for non-user rows.
		/// </summary>
		public Boolean? IsEnabled
		{
			get
			{
				if (this.Resource.Type != ResourceType.User)
				{
					return null;
				}
				return (this.Resource as User).Enabled;
			}
		}

		public String Email
		{
			get
			{
				if (this.Resource.Type != ResourceType.User)
				{
					return null;
				}
				return (this.Resource as User).EMail;
			}
		}

		public Boolean? IsExternal
		{
			get
			{
				if (this.Resource.Type != ResourceType.User)
				{
					return null;
				}
				return (this.Resource as User).IsExternal;
			}
		}
	}

	/// <summary>
	/// Represents users table control
	/// </summary>
	public class UsersTableView : TableView<UsersTableItem ,UsersTableViewModel>
	{
		public UsersTableView()
		{
			// The image column sorts and groups by ItemType rather than by its picture. The id
			// column is shown only when the ShowIds setting is on. The organization column formats
			// OrganizationId as a display name, sorts by that text, and is hidden in organization
			// mode or when the Organizations feature is missing. IsEnabled is null for group rows,
			// so their yes/no cell stays empty.
			this.GridViewBinder
				.AddColumn(x => x
					.NewColumn<UsersTableItem, ImageType> (GridColumnType.Image, null, 30, y => y.ImageType)
					.FormatWith (Globals.Formatters.ImageTypeToHtmlStringFormatter)
					.AllowHtmlDraw (UiGlobals.ImageStore16.ImageCollection)
					.SetFixedWidth ()
					.Search (false)
					.Do (c => c.GridColumn.FieldNameSortGroup = ReflectionHelpers.GetPropertyName<ResourceTableItem, ResourceType> (i => i.ItemType))
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, String> (Properties.Resources.UsersTableView_TitleColumn_Caption, 200, y => y.Title)
					.CompareWith (UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, int> (Properties.Resources.UsersTableView_IdColumn_Caption, 75, y => y.Id)
					.FormatWith (Globals.Formatters.IdFormatter)
					.Do (c => c.GridColumn.Visible = Properties.Settings.Default.ShowIds)
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, String> (Properties.Resources.UsersTableView_FullNameColumn_Caption, 200, y => y.FullName)
					.CompareWith (UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, System.Nullable<int>> (Properties.Resources.UsersTableView_OrganizationTitleColumn_Caption, 200, y => y.OrganizationId)
                    .FormatWith (Globals.Formatters.ResourceDisplayNameFormatter)
					.CompareWith (UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					.Do (c => c.GridColumn.Visible = !Globals.CurrentSession.IsOrganizationMode && Globals.Features.Contains (Feature.Organizations))
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, Boolean?> (GridColumnType.Boolean, Properties.Resources.UsersTableView_IsEnabledColumn_Caption, 50, y => y.IsEnabled)
					.AlignText (HorzAlignment.Near, true)
					.FormatWith (Globals.Formatters.YesNoFormatter)
					)
				.AddColumn(x => x
					.NewColumn<UsersTableItem, String> (Properties.Resources.UsersTableView_EmailColumn_Caption, 100, y => y.Email)
					.CompareWith (UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					)
				;
		}
	}
}
