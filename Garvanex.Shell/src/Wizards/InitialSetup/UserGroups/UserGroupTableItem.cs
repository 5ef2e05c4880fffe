/*
 * Wraps one user group entity as a validatable grid row for the wizard. The title reads from and
 * writes to the wrapped entity, and both CsObject interface views return that same instance. IsNew
 * marks a row that has not been saved into the data set yet.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
	using CentralServer;
	using Garvanex.Data.Local;
	using Infrastructure.Annotations;
	using Garvanex.Views.Grids;


	public class UserGroupTableItem : ValidatableGridItem, ICsObjectRow<UserGroup>, IResourceTableItem
	{
		private readonly UserGroup _userGroup;


		public UserGroupTableItem(
			UserGroup userGroup
		)
			: base( null )
		{
			// The wrapped entity is shared, not copied, so every edit made through this row
			// changes it directly.
			_userGroup = userGroup;
		}


		public bool IsNew
		{
			get; set;
		}


		public UserGroup UserGroup
		{
			get { return _userGroup; }
		}


		UserGroup ICsObjectRow<UserGroup>.CsObject
		{
			get { return _userGroup; }
		}


		public ImageType ImageType
		{
			get { return ImageType.UserGroup; }
		}


		public string Title
		{
			get { return UserGroup.Title; }
			[UsedImplicitly]
			set { SetProperty( () => _userGroup.Title, x => _userGroup.Title = x, value ); }
		}


		ICSObject ICsObjectRow.CsObject
		{
			get { return _userGroup; }
		}
	}
}
