/*
 * Wraps a User as an editable grid row. The visible properties read from the wrapped object and
 * write to it through SetProperty, and both CsObject views return that same User.
 */
using CentralServer;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
  public class UserTableItem : ValidatableGridItem, ICsObjectRow<User>, IResourceTableItem
  {
    private readonly User _user;

    public UserTableItem(User user) : base(null) {
      _user = user;
    }

    /// <summary>
    /// A plain flag with no backing field in User; nothing here reads it.
    /// </summary>
    public bool IsNew { get; set; }

    public User User
    {
      get { return _user; }
    }

    public string FullName
    {
      get { return _user.FullName; }
      [UsedImplicitly]
      set { SetProperty(() => _user.FullName, x => _user.FullName = x, value); }
    }

    public bool IsEnabled
    {
      get { return _user.Enabled; }
      [UsedImplicitly]
      set { SetProperty(() => _user.Enabled, x => _user.Enabled = x, value); }
    }

    public string Email
    {
      get { return _user.EMail; }
      [UsedImplicitly]
      set { SetProperty(() => _user.EMail, x => _user.EMail = x, value); }
    }

    /// <summary>
    /// Write-only in practice: a read always gives null, so the stored value is never shown, and a
    /// write goes straight to the User without SetProperty.
    /// </summary>
    [UsedImplicitly]
    public string Password
    {
      get { return null; }
      set { _user.Password = value; }
    }

    User ICsObjectRow<User>.CsObject { get { return _user; }}
    ICSObject ICsObjectRow.CsObject { get { return _user; }}

    /// <summary>
    /// Every row uses the same fixed icon type.
    /// </summary>
    public ImageType ImageType { get { return ImageType.User; } }

    public string Title {
      get {
        return _user.Title;
      }
      [UsedImplicitly]
	  set {
        SetProperty(() => _user.Title, x => _user.Title = x, value);                                                   
      }                                                                                                     
    }                                                                                                       
  }
}
