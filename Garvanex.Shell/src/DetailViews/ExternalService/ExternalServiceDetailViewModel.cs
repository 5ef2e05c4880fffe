/*
 * View model behind the external-service detail page, editing the service's title and its parent
 * group. Load casts the object to ExternalService, copies the title, resolves the group, then
 * resets change tracking so the loaded values become the baseline. Save copies the title and the
 * group's Id back onto the object. The group's display name and image are computed from
 * ExternalServiceGroup. The select command swaps the group only when the selection dialog reports
 * success.
 */
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
  /// <summary>
  /// The ViewModel for ExternalService
  /// </summary>
  public class ExternalServiceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, IChangeable, ITitleProvider
  {
    private ICSObject _resource;
    private string _title;

    private IResource _externalServiceGroup;

    /// <inheritdoc />
    public ExternalServiceDetailViewModel()
    {
      // A null, empty or whitespace-only Title fails this rule and yields the localized title
      // error message.
      AddValidationRule(() => Title, () => this,
        x => !string.IsNullOrWhiteSpace(x.Title),
        x => Resources.ExternalServiceDetailViewModel_TitleField_Error);

      RegisterProperty((ExternalServiceDetailViewModel x) => x.ExternalServiceGroupName);
      RegisterProperty((ExternalServiceDetailViewModel x) => x.ExternalServiceGroupImage);

      RegisterCommand(SelectExternalServiceGroupCommand = new HardCommand(ExecuteSelectExternalServiceGroupCommand, CanExecuteSelectExternalServiceGroupCommand));


      TrackChanges(() => _title);
      // Groups are compared with ResourceEqualityComparer rather than by reference, so a different
      // instance of the same resource is not treated as a change.
      TrackChanges(() => _externalServiceGroup, ResourceEqualityComparer.Default);
    }


    private bool CanExecuteSelectExternalServiceGroupCommand()
    {
      return true;
    }

    private void ExecuteSelectExternalServiceGroupCommand()
    {
      var externalServiceGroup = ExternalServiceGroup;
      // The current group is passed by ref as a local copy and is assigned back only on success,
      // so a cancelled selection leaves the group untouched.
      if (Utils.SelectExternalServiceGroup(ref externalServiceGroup))
      {
        ExternalServiceGroup = externalServiceGroup;
      }
    }

    /// <summary>
    /// Gets or sets the Title
    /// </summary>
    public string Title
    {
      get { return _title; }
      [UsedImplicitly]
      set { SetProperty2(ref _title, value, "Title"); }
    }

    /// <inheritdoc />
    public void Load(ICSObject resource, CentralServer.ObjectResult response)
    {
      _resource = resource;
      var extService = (CentralServer.ExternalService)_resource;
      // The fields are set directly rather than through the setters, and ResetChanges below then
      // treats them as unchanged.
      _title = extService.Title;
      // A ParentId of 0 means no group, so a placeholder with Id 0 and an "empty" title stands in
      // for it.
      _externalServiceGroup = extService.ParentId == 0 ?
        new DefaultResource(CSObjectTypes.Unknown, ResourceType.Unknown, Resources.ExternalServiceDetailViewModel_GroupTitle_Empty, 0) :
        Globals.CurrentSession.DataReader.GetCachedEntity<CentralServer.Resource>(extService.ParentId);

      ResetChanges();

      UpdateState();
    }

    /// <inheritdoc />
    public void Save(ICSObject resource, UpdateRequest request)
    {
      var extService = (CentralServer.ExternalService)resource;
      extService.Title = _title;
      // The Id 0 placeholder maps back to a ParentId of 0.
      extService.ParentId = _externalServiceGroup.Id;      
    }


    /// <summary>
    /// Gets the SelectExternalServiceGroupCommand.
    /// </summary>
    public ICommand SelectExternalServiceGroupCommand { get; private set; }

    /// <summary>
    /// Gets or sets the external service group.
    /// </summary>
    public IResource ExternalServiceGroup
    {

      get { return _externalServiceGroup; }
      set { SetProperty2(ref _externalServiceGroup, value, "ExternalServiceGroup"); }
    }

    /// <summary>
    /// Gets the display name of the external service group.
    /// </summary>
    public string ExternalServiceGroupName
    {
      get { return ExternalServiceGroup == null ? null : CsObjectHelpers.GetDisplayTitle(ExternalServiceGroup); }
    }

    /// <summary>
    /// Gets the image of the external service group.
    /// </summary>
    public Image ExternalServiceGroupImage
    {
      // The Id 0 placeholder gets no image, and a null group also gives null through the ?.
      // operator.
      get { return ExternalServiceGroup?.Id == 0 ? null : ExternalServiceGroup?.GetImage16(); }
    }


    bool IGarvanexPageViewModel.IsValid
    {
      get { return base.IsValid; }
    }

  }
}
