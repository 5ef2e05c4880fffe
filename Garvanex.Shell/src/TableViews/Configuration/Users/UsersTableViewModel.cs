/*
 * Builds the users configuration table: a row for every user, user group and LDAP user group the
 * session's data reader returns, plus count filters and the toolbar actions. The constructor adds
 * the filters first and then runs UpdateFilters once, so the LDAP filter is in place whenever the
 * AdLdap feature is on. Each create action opens a new resource under the current context's parent
 * group and hands the result to ProcessResult. GetResourceData supplies the rows.
 * CanExecuteDeleteSelectedCommand keeps system objects, the signed-in user and external users from
 * being deleted.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
	using System.Collections.Generic;
	using System.Linq;
	using CentralServer;
	using Data;
	using Infrastructure.Annotations;
	using Properties;


	[Id( "{FE4119DB-B75F-42B8-9C89-16D2050AAAF7}" )]
	public class UsersTableViewModel : ConfigurationResourceTableViewModel<UsersTableItem>
	{
		public UsersTableViewModel()
		{
			Filters.Add(
				new TableFilter<UsersTableItem>
				{
					GetIsVisible = x=>x.ItemType == ResourceType.UserGroup || x.ItemType == ResourceType.UserGroup,
					ComposeText = count=>string.Format( Resources.UsersTableViewModel_Filters_UserGroup_Format, count )
				}
			);

			// The LDAP group filter depends only on the AdLdap feature, while the matching create
			// action below also needs the session to be outside organization mode.
			if(Globals.CurrentSession.Features.Contains( Feature.AdLdap ))
			{
				Filters.Add(
					new TableFilter<UsersTableItem>
					{
						GetIsVisible = x=>x.ItemType == ResourceType.UserLdapGroup,
						ComposeText = count=>string.Format( Resources.UsersTableViewModel_Filters_LdapUserGroup_Format, count )
					}
				);
			}

			// Users are split by IsExternal into two filters, so each user is counted by exactly
			// one of them.
			Filters.Add(
				new TableFilter<UsersTableItem>
				{
					GetIsVisible = x=>x.ItemType == ResourceType.User && x.IsExternal == false,
					ComposeText = count=>string.Format( Resources.UsersTableViewModel_Filters_User_Format, count )
				}
			);

			Filters.Add(
				new TableFilter<UsersTableItem>
				{
					GetIsVisible = x=>x.ItemType == ResourceType.User && x.IsExternal == true,
					ComposeText = count=>string.Format( Resources.UsersTableViewModel_Filters_ExternalUser_Format, count )
				}
			);

			UpdateFilters();

			// Creating a user is the default action; the group and LDAP group actions are
			// secondary create actions.
			Actions.Add(
				new UserAction( ExecuteCreateUserCommand, text: ServerModelHelpers.GetCsObjectInfo( CSObjectTypes.User ).NewItemCommandTitle )
				{
					ActionType = UserActionType.Create,
					IsDefault = true
				}
			);

			Actions.Add(
				new UserAction( ExecuteCreateGroupCommand, text: ServerModelHelpers.GetCsObjectInfo( CSObjectTypes.UserGroup ).NewItemCommandTitle )
				{
					ActionType = UserActionType.Create
				}
			);

			if(Globals.CurrentSession.Features.Contains( Feature.AdLdap ) && !Globals.CurrentSession.IsOrganizationMode)
			{
				Actions.Add(
					new UserAction( ExecuteCreateLdapGroupCommand, text: ServerModelHelpers.GetCsObjectInfo( CSObjectTypes.UserLdapGroup ).NewItemCommandTitle )
					{
						ActionType = UserActionType.Create
					}
				);
			}

			// The shared edit, assign, remove-from-group and delete actions are added after the
			// create actions, so they follow them in the Actions list.
			AddDefaultEditAction();
			AddAssignGroupAction( ResourceType.User );
			AddRemoveFromGroupAction();
			AddDefaultDeleteAction();
		}


		private void ExecuteCreateLdapGroupCommand()
		{
			// The new LDAP group starts in the table context's parent group, which can be null
			// when the context has none.
			var r = Common.Utils.CreateResource<UserGroupLdap>(
				new DetailViews.ResourceContext { ParentGroup = Context.ParentGroup }
			);

			ProcessResult( r );
		}


		protected void ExecuteCreateUserCommand()
		{
			var r = Common.Utils.CreateResource<User>(
				new DetailViews.ResourceContext { ParentGroup = Context.ParentGroup }
			);

			ProcessResult( r );
		}


		protected void ExecuteCreateGroupCommand()
		{
			var r = Common.Utils.CreateResource<UserGroup>(
				new DetailViews.ResourceContext { ParentGroup = Context.ParentGroup }
			);

			ProcessResult( r );
		}


		public override IList<UsersTableItem> GetResourceData()
		{
			// The request covers four object types, but rows are built only from the User,
			// UserGroup and UserGroupLdap entity maps.
			var users = Globals.CurrentSession.DataReader.GetData(
				new List<CSObjectTypes> {
					CSObjectTypes.User,
					CSObjectTypes.UserGroup,
					CSObjectTypes.UserLdapGroup,
					CSObjectTypes.UserGroupReadOnly
				}
			);

			// A null result from the reader is passed on as null instead of an empty list.
			if(users == null)
			{
				return null;
			}

			var u = users.GetEntityMap<User>();
			var g = users.GetEntityMap<UserGroup>();
			var l = users.GetEntityMap<UserGroupLdap>();
			var r = new List<UsersTableItem>();

			// Rows are appended in a fixed order: users first, then groups, then LDAP groups, each
			// in its entity map's enumeration order.
			r.AddRange( u.Select( x => new UsersTableItem( x.Value ) ) );
			r.AddRange( g.Select( x => new UsersTableItem( x.Value ) ) );
			r.AddRange( l.Select( x => new UsersTableItem( x.Value ) ) );
			return r;
		}


		protected override bool CanExecuteDeleteSelectedCommand()
		{
			// The selection is rebuilt from Items on every call, so each check below sees the rows
			// as they are right now.
			var selected = Items.Where( x => x.IsSelected ).ToList();

			if(SelectedCount != 0)
			{
				// Any one disqualifying row blocks the whole batch. For example, two ordinary
				// users selected together with the signed-in user's own row returns false.
				if(!selected.Any( x => x.Resource.IsSystemObject ))
				{
					if(selected.All( x => x.Id != Globals.CurrentSession.UserId ))
					{
						return !selected.Any( x => x.IsExternal == true );
					}
				}
			}

			return false;
		}
	}
}
