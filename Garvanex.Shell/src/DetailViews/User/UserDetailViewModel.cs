/*
 * Backs the editor for one user account. Load copies a CentralServer.User and its policies into
 * the tracked fields, then resets change tracking so the loaded values count as unchanged. Save
 * writes those fields back into a given user and rebuilds its flags and policy. The constructor
 * registers validation rules that read the same fields, and the password-flag setters keep
 * mutually exclusive flags consistent before calling UpdateState. Load must run before anything
 * reads _resource, such as IsNew, IsExternal or the validation rules that use them.
 */
using System.ComponentModel;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.User
{
  public class UserDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, ITitleProvider
  {
    /// <summary>
    /// The PTZ priority choices, filled once in the constructor with 0 through 10.
    /// </summary>
    private readonly BindingList<ILookupEntry> _ptzPriorities = new BindingList<ILookupEntry>();

    [TrackChanges] private string _email;
    [TrackChanges] private string _fullname;
    [TrackChanges] private bool   _isEnabled;
    [TrackChanges] private bool   _isSetPassword;
    [TrackChanges] private string _login;
    /// <summary>
    /// Null means the user has no own connection limit; Load and Save map null to and from -1 in
    /// the policy.
    /// </summary>
    [TrackChanges] private int? _maximumNumberOfSimultanousConnections;
    [TrackChanges(typeof (ResourceEqualityComparer))] private IResource _organization;
    [TrackChanges] private string _password;
    /// <summary>
    /// Not tracked for changes and never written by Save; it exists only for the match rule on
    /// Password.
    /// </summary>
    private                string _password2;
    [TrackChanges] private bool   _passwordNeverExpires;
    [TrackChanges] private int _ptzPriority;
    private       ICSObject    _resource;
    [TrackChanges] private bool _userCannotChangePassword;
    [TrackChanges] private bool _userMustChangePassword;

    public UserDetailViewModel()
    {
      this.AddValidationRule(() => this.Login, () => this,
                                               x => !string.IsNullOrWhiteSpace(x.Login),
                                               x => Resources.UserDetailViewModel_UserLoginNameField_Error);
      // Only format-checked while the login is editable, so an existing user's login is not
      // rejected for its format.
      this.AddValidationRule(() => this.Login, () => this,
                                               x => !this.IsLoginEditable ||
                                                    ValidationHelpers.IsValidUserName(x.Login),
                                               x => Resources.UserDetailViewModel_UserLoginNameField_Error);
      // A password is required only when one is being set.
      this.AddValidationRule(() => this.Password, () => this,
                                                  x => !this.IsSetPassword || !string.IsNullOrEmpty(x.Password),
                                                  x => Resources.UserDetailViewModel_PasswordField_Error);
      // Null and empty count as equal, so leaving both boxes blank passes.
      this.AddValidationRule(() => this.Password2, () => this,
                                                   x => !this.IsSetPassword || Equals(x.Password??string.Empty, x.Password2??string.Empty ),
                                                   x => Resources.UserDetailViewModel_Password2Field_Error);
      // Email is optional, and external users skip the format check.
      this.AddValidationRule(() => this.Email, () => this,
                                               x => this.IsExternal || string.IsNullOrEmpty(x.Email) ||
                                                    ValidationHelpers.IsValidEmail(x.Email),
                                               x => Resources.UserDetailViewModel_EmailField_Error);
      // The doubled braces leave a literal {FieldName} in the message, giving "'{FieldName}' value
      // must be in range [0 - 1024]."
      this.AddValidationRule(() => this.MaximumNumberOfSimultanousConnections, () => this,
                                                                               x => ValidationHelpers.IsInRange(x.MaximumNumberOfSimultanousConnections, MIN_CONNECTION_NUM,
                                                                                                                MAX_CONNECTION_NUM),
                                                                               x => string.Format("'{{FieldName}}' value must be in range [{0} - {1}].", MIN_CONNECTION_NUM,
                                                                                                  MAX_CONNECTION_NUM));
      this.RegisterCommand(this.ChangeOrganizationCommand = new HardCommand(this.ExecuteChangeOrganizationCommand,
                                                                            this.CanExecuteChangeOrganizationCommand));

      // Eleven entries, each with the same number as value and text.
      for (var i = 0; i <= 10; i++)
      {
        this._ptzPriorities.Add(new LookupEntry<int>(i, i.ToString()));
      }
    }

    #region Properties and commands

    public ICommand ChangeOrganizationCommand { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsNew
    {
      get { return this._resource.IsNew(); }
    }

    public bool IsEditable { get; private set; }

    public bool IsLoginEditable { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsSetPassword
    {
      get { return this._isSetPassword; }
      set { this.SetField2(ref this._isSetPassword, value); }
    }

    [NotifyPropertyChanged(false)]
    public string Login
    {
      get { return this._login; }
      [UsedImplicitly]
      set { this.SetField2(ref this._login, value); }
    }

    [NotifyPropertyChanged(false)]
    public string Fullname
    {
      get { return this._fullname; }
      [UsedImplicitly]
      set { this.SetField2(ref this._fullname, value); }
    }

    [NotifyPropertyChanged(false)]
    public string Email
    {
      get { return this._email; }
      [UsedImplicitly]
      set { this.SetField2(ref this._email, value); }
    }

    [NotifyPropertyChanged(false)]
    public bool IsEnabled
    {
      get { return this._isEnabled; }
      [UsedImplicitly]
      set { this.SetField2(ref this._isEnabled, value); }
    }

    [NotifyPropertyChanged(false)]
    public string Password
    {
      get { return this._password; }
      [UsedImplicitly]
      set { this.SetField2(ref this._password, value); }
    }

    [NotifyPropertyChanged(false)]
    public string Password2
    {
      get { return this._password2; }
      [UsedImplicitly]
      set { this.SetField2(ref this._password2, value); }
    }

    [NotifyPropertyChanged(false)]
    public int PtzPriority
    {
      get { return this._ptzPriority; }
      [UsedImplicitly]
      set { this.SetField2(ref this._ptzPriority, value); }
    }

    [NotifyPropertyChanged(false)]
    public bool UserCannotChangePassword
    {
      get { return this._userCannotChangePassword; }
      set
      {
        // Returns early when the value is unchanged; turning this on clears the must-change field
        // directly, without running that property's setter.
        if (!PropertyChangedNotifier.SetField(ref this._userCannotChangePassword, value))
        {
          return;
        }
        if (value)
        {
          this._userMustChangePassword = false;
        }
        this.UpdateState();
      }
    }

    [NotifyPropertyChanged(false)]
    public bool UserMustChangePassword
    {
      get { return this._userMustChangePassword; }
      [UsedImplicitly]
      set
      {
        if (!PropertyChangedNotifier.SetField(ref this._userMustChangePassword, value))
        {
          return;
        }
        // Mirrors UserCannotChangePassword: the two flags are never both set through these
        // setters.
        if (value)
        {
          this._userCannotChangePassword = false;
        }
        this.UpdateState();
      }
    }

    [NotifyPropertyChanged(false)]
    public bool PasswordNeverExpires
    {
      get { return this._passwordNeverExpires; }
      [UsedImplicitly]
      set
      {
        if (!PropertyChangedNotifier.SetField(ref this._passwordNeverExpires, value))
        {
          return;
        }
        // Clearing never-expires also clears cannot-change; setting it leaves the other flags
        // alone.
        if (!value)
        {
          this._userCannotChangePassword = false;
        }
        this.UpdateState();
      }
    }

    [NotifyPropertyChanged(false)]
    public string OrganizationName
    {
      get
      {
        // No organization shows the empty-organization text instead of a title.
        if (this._organization == null)
        {
          return Resources.UserDetailViewModel_OrganizationName_Empty;
        }
        return this._organization.GetDisplayTitle();
      }
    }

    [NotifyPropertyChanged(false)]
    public Image OrganizationImage
    {
      // An organization id of 0 gives no image; any other id gives the image from
      // ImageHelper.GetImage16.
      get { return this._organization.Get(x => x.Id) == 0 ? null : ImageHelper.GetImage16(this._organization); }
    }

    [NotifyPropertyChanged(false)]
    public bool IsExternal
    {
      // The cast throws InvalidCastException if the loaded resource is not a CentralServer.User.
      get { return ((CentralServer.User) this._resource).IsExternal; }
    }

    public BindingList<ILookupEntry> PtzPriorities
    {
      get { return this._ptzPriorities; }
    }

    [NotifyPropertyChanged(false)]
    public int MaximumNumberOfSimultanousConnections
    {
      // Shows 0 when there is no override, so the bound editor always has a number.
      get { return this._maximumNumberOfSimultanousConnections.HasValue ? this._maximumNumberOfSimultanousConnections.Value : 0; }
      set { this.SetField2(ref this._maximumNumberOfSimultanousConnections, value); }
    }

    [NotifyPropertyChanged(false)]
    public bool OverrideDefaultConnectionLimit
    {
      get { return this._maximumNumberOfSimultanousConnections.HasValue; }
      set
      {
        // Turning the override on keeps a current value or starts at 0; turning it off sets null.
        // For example, 5 with the override off becomes null, and Save stores it as -1.
        this.SetField2(ref this._maximumNumberOfSimultanousConnections, value
                                                                         ? this._maximumNumberOfSimultanousConnections.HasValue
                                                                             ? this._maximumNumberOfSimultanousConnections.Value
                                                                             : 0
                                                                         : (int?) null);
      }
    }

    #endregion Properties and commands

    /// <summary>
    ///   Loads the specified resource.
    /// </summary>
    /// <param name="resource">The resource to load.</param>
    /// <param name="response">The initial object response.</param>
    /// <inheritdoc />
    public void Load(ICSObject resource, ObjectResult response)
    {
      // Fields are set directly rather than through the setters, so the flag setters cannot clear
      // each other's loaded values mid-load.
      this._resource = resource;
      var user = (CentralServer.User) this._resource;
      this._login = user.Title;
      this._email = user.EMail;
      this._isEnabled = user.Enabled;
      this._fullname = user.FullName;
      this._password = string.Empty;
      this._passwordNeverExpires = user.Flags.HasFlag(UserFlags.PasswordNeverExpires);
      this._userCannotChangePassword = user.Flags.HasFlag(UserFlags.CannotChangePassword);
      this._userMustChangePassword = user.Flags.HasFlag(UserFlags.MustChangePassword);
      this._ptzPriority = user.PTZPriority;
      // A new user must get a password; an existing one keeps theirs unless the user opts to set
      // one.
      this._isSetPassword = this.IsNew;
      this._organization = user.OrganizationId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(user.OrganizationId) : null;

      this.IsSetPassword = this.IsNew;
      // External users are never editable; system objects are editable only while new, and the
      // login only for new users.
      this.IsEditable = (this.IsNew || !user.IsSystemObject) && !this.IsExternal;
      this.IsLoginEditable = this.IsEditable && this.IsNew;

      UserPolicies policy = user.GetPolicies();
      // A policy value of -1 means no per-user limit and becomes null here.
      this._maximumNumberOfSimultanousConnections = policy.NumberOfMultipleLogins != -1 ? policy.NumberOfMultipleLogins : (int?) null;

      // Makes the loaded values the baseline for change tracking, then refreshes dependent state.
      this.ResetChanges();
      this.UpdateState();
    }

    /// <summary>
    ///   Saves the specified resource.
    /// </summary>
    /// <param name="resource">The resource to save.</param>
    /// <param name="request">The update request.</param>
    /// <inheritdoc />
    public void Save(ICSObject resource, UpdateRequest request)
    {
      var user = (CentralServer.User) resource;

      user.Title = this._login;
      user.FullName = this._fullname;
      user.EMail = this._email;
      user.Enabled = this._isEnabled;

      user.OrganizationId = this._organization.Get(x => x.Id);
      user.PTZPriority = this._ptzPriority;


      // Flags start from Default each time, so only these three bits are written back and any
      // other bits on the loaded user are dropped.
      UserFlags flags = UserFlags.Default;
      if (this._passwordNeverExpires)
      {
        flags |= UserFlags.PasswordNeverExpires;
      }
      if (this._userCannotChangePassword)
      {
        flags |= UserFlags.CannotChangePassword;
      }
      if (this._userMustChangePassword)
      {
        flags |= UserFlags.MustChangePassword;
      }
      user.Flags = flags;

      // The stored password is changed only when setting a password is chosen.
      if (this._isSetPassword)
      {
        user.Password = this._password;
      }

      UserPolicies policy = user.GetPolicies();
      // No override is stored as -1, matching what Load reads back.
      policy.NumberOfMultipleLogins = this._maximumNumberOfSimultanousConnections ?? -1;
      user.SetPolicies(policy);
    }

    public string Title
    {
      get { return this._login; }
    }

    private bool CanExecuteChangeOrganizationCommand()
    {
      // Only offered for a new user while the session has no current organization.
      return Globals.CurrentSession.CurrentOrganizationId == 0 && this.IsNew;
    }

    private void ExecuteChangeOrganizationCommand()
    {
      IResource organization = null;
      if (Utils.SelectOrganization(ref organization))
      {
        // Choosing id 0 stores a placeholder resource titled with the empty-organization text,
        // while Load stores null for id 0; other ids come from the cached entity.
        this._organization = organization.Id == 0
                               ? new DefaultResource(CSObjectTypes.Organization, ResourceType.OrganizationUnderSever, Resources.UserDetailViewModel_OrganizationTitle_Empty)
                               : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(organization.Id);
        this.UpdateState();
      }
    }

    /// <summary>
    /// Explicit interface member that forwards to the base validation state.
    /// </summary>
    bool IGarvanexPageViewModel.IsValid
    {
      get { return base.IsValid; }
    }

    /// <summary>
    /// Bounds for the connection-limit rule and its message.
    /// </summary>
    private const int MIN_CONNECTION_NUM = 0, MAX_CONNECTION_NUM = 1024;
  }
}
