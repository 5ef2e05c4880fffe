/*
 * Drives a server setup wizard dialog. It loads the product type, network adapters and any
 * existing local server configuration. It exposes bindable fields, validated only on the setup
 * step. On Setup it stops services, initializes, updates or reinitializes the server database on a
 * thread-pool task, then restarts services. Continuations on the UI context handle the result and
 * restore the step on cancel. _activeTask, _tokenSource and _stepInfo are shared between the
 * command handlers and those continuations, and Initialize must run before any command because it
 * sets the product flags and the change baseline.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Wizards.Properties;
using CentralServer;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Wizards.Infrastructure.Tools;

namespace Garvanex.Wizards.ServerSetupWizard
{
  public class ServerSetupWizardViewModel : DialogViewModel
  {
    /// <summary>
    /// Cleared and refilled by Initialize while list-change events are suspended, so bound lists
    /// get no per-item notifications.
    /// </summary>
    private readonly BindingList<Adapter> _adapters = new BindingList<Adapter>();

    /// <summary>
    /// Built once from every ConnectionType enum value.
    /// </summary>
    public readonly BindingList<ILookupEntry> ConnectionTypes =
      new BindingList<ILookupEntry>(EnumHelpers.GetEnumValues<ConnectionType>()
                                               .ToLookupEntries()
                                               .Cast<ILookupEntry>()
                                               .ToList());

    /// <summary>
    /// Set while a setup run is pending; CanExecuteSetupCommand blocks a second run until it
    /// completes, and FinalizeTask clears it.
    /// </summary>
    private Task _activeTask;
    private Adapter _adapter;
    private ConnectionType _connectionType;
    private string _internetIp;
    private string _name;
    private int _port;
    /// <summary>
    /// Step and StepKind captured before a run, so FinalizeTask can put them back when the chain is
    /// cancelled.
    /// </summary>
    private StepInfo _stepInfo;
    /// <summary>
    /// Created per run and passed only to the continuations, never to the background work. While it
    /// is non-null, Cancel cancels it; once it is null, Cancel reloads the wizard instead.
    /// </summary>
    private CancellationTokenSource _tokenSource;
    private bool _isReset;

    /// <summary>
    /// Set by Initialize from the product type; false only for LocalSiteServer, which also skips
    /// name validation and the name update.
    /// </summary>
    public bool HasName { get; private set; }

    /// <summary>
    /// True only for GlobalScanningServer; gates the host name rule.
    /// </summary>
    public bool HasConnection { get; private set; }

    public int Port
    {
      get { return _port; }
      [UsedImplicitly]
      set { SetProperty2(ref _port, value, "Port"); }
    }

    public string Name
    {
      get { return _name; }
      [UsedImplicitly]
      set { SetProperty2(ref _name, value, "Name"); }
    }

    public string InternetIp
    {
      get { return _internetIp; }
      [UsedImplicitly]
      set { SetProperty2(ref _internetIp, value, "InternetIp"); }
    }

    /// <summary>
    /// True only for a LocalSiteServer that already has a local configuration.
    /// </summary>
    public bool IsResettable { get; private set; }

    public bool IsReset
    {
      get { return _isReset; }
      [UsedImplicitly]
      set { SetProperty2(ref _isReset, value, "IsReset"); }
    }

    public CentralServer.ProductTypes ProductType { get; private set; }

    /// <summary>
    /// True when a local server configuration was found; chooses update or first initialization in
    /// ConfigureServer.
    /// </summary>
    public bool IsConfigured { get; private set; }

    /// <summary>
    /// Starts at 1 in Initialize and is raised by one per AdvanceStep.
    /// </summary>
    public int Step { get; private set; }

    public ServerSetupWizardStepViewKind StepKind { get; private set; }

    public ICommand CancelCommand { get; private set; }

    public ICommand ExitCommand { get; private set; }

    public ICommand SetupCommand { get; private set; }

    public string FailureReason { get; private set; }


    public ConnectionType ConnectionType
    {
      get { return _connectionType; }

      set { SetProperty2(ref _connectionType, value, "ConnectionType"); }
    }

    public BindingList<Adapter> Adapters
    {
      get { return _adapters; }
    }

    public Adapter Adapter
    {
      get { return _adapter; }
      [UsedImplicitly]
      set { SetProperty2(ref _adapter, value, "Adapter"); }
    }

    /// <summary>
    /// Commands and properties are registered before the validation rules and change tracking, and
    /// Initialize runs last so loaded values become the change baseline.
    /// </summary>
    public ServerSetupWizardViewModel()
    {
      ICommand setupCommand = new HardCommand(ExecuteSetupCommand, CanExecuteSetupCommand);
      SetupCommand = (HardCommand)setupCommand;
      RegisterCommand(setupCommand);

      ICommand cancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
      CancelCommand = (HardCommand)cancelCommand;
      RegisterCommand(cancelCommand);

      ICommand exitCommand = new HardCommand(ExecuteExitCommand);
      ExitCommand = (HardCommand)exitCommand;
      RegisterCommand(exitCommand);

      RegisterProperty((ServerSetupWizardViewModel x) => x.StepKind);
      RegisterProperty((ServerSetupWizardViewModel x) => x.FailureReason);
      RegisterProperty((ServerSetupWizardViewModel x) => x.Step);
      RegisterProperty((ServerSetupWizardViewModel x) => x.ProductType);
      RegisterProperty((ServerSetupWizardViewModel x) => x.IsConfigured);
      RegisterProperty((ServerSetupWizardViewModel x) => x.HasName);
      RegisterProperty((ServerSetupWizardViewModel x) => x.HasConnection);
      RegisterProperty((ServerSetupWizardViewModel x) => x.IsResettable);

      AddValidationRule
        (
          () => Name,
          () => this,
          x => x.StepKind != ServerSetupWizardStepViewKind.ServerSetup || !HasName
               || !string.IsNullOrWhiteSpace(x.Name),
          _ => Resources.ServerSetupWizardViewModel_ValidationRule_Name_Empty
        );

      // Zero is rejected explicitly even if IsValidPort accepts it.
      AddValidationRule
        (
          () => Port,
          () => this,
          x => x.StepKind != ServerSetupWizardStepViewKind.ServerSetup ||
               (x.Port.IsValidPort()
                && x.Port != 0),
          _ => Resources.ServerSetupWizardViewModel_ValidationRule_Port_OutOfRange
        );

      // A host name is required only on first setup of a product with a connection, and only when
      // Lan/Internet is the chosen type (the type whose page shows the field and whose setup uses it).
      AddValidationRule
        (
          () => InternetIp,
          () => this,
          x => x.StepKind != ServerSetupWizardStepViewKind.ServerSetup || IsConfigured || !HasConnection ||
               ConnectionType != ConnectionType.LanInternet
               || x.InternetIp != null && x.InternetIp.IsValidHostName(),
          _ => Resources.ServerSetupWizardViewModel_ValidationRule_InternetIp_IsInvalid
        );

      // These fields feed GetHasChanges; ResetChanges at the end of Initialize makes the loaded
      // values the baseline.
      TrackChanges(() => _name);
      TrackChanges(() => _port);
      TrackChanges(() => _connectionType);
      TrackChanges(() => _internetIp);
      TrackChanges(() => _adapter);
      TrackChanges(() => _isReset);
      Initialize();
    }

    private bool CanExecuteSetupCommand()
    {
      return _activeTask == null || _activeTask.IsCompleted;
    }

    /// <summary>
    /// Validates, confirms a reset, then either configures the server (first setup or changed
    /// fields) or only restarts services and closes.
    /// </summary>
    private void ExecuteSetupCommand()
    {
      if (!Validate())
      {
        RaiseValidationError();
        return;
      }

      // The confirmation is asked only when reset is ticked; any answer other than Yes aborts
      // before anything is trimmed or started.
      if (IsReset && DialogUtils.ShowConfirmation
                       (Resources.ServerSetupWizardViewModel_ConfirmReset_Question,
                        Resources.ServerSetupWizardViewModel_ConfirmReset_Info,
                        Resources.ServerSetupWizardViewModel_ConfirmReset_Caption)
                    != DialogResult.Yes)
      {
        return;
      }

      if (HasName) Name = Name.Trim();

      if (!IsConfigured || GetHasChanges())
      {
        // Initial server configuration or runtime port change
        if (ServerHelpers.CheckServer())
        {
          MemorizeStepInfo(ref _stepInfo);
          _tokenSource = new CancellationTokenSource();
          // ProcessResult is skipped if the token is cancelled first, which leaves its
          // continuation cancelled; FinalizeTask has no token, so it runs in either case.
          _activeTask = Task.Factory
                            .StartNew(ConfigureServer)
                            .ContinueWith(ProcessResult, _tokenSource.Token, TaskContinuationOptions.None,
                                          TaskScheduler.FromCurrentSynchronizationContext())
                            .ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext());
          // Moving to ServerSetupCompleting makes CanExecuteCancelCommand false, so this branch
          // cannot be cancelled from the Cancel command.
          AdvanceStep(ServerSetupWizardStepViewKind.ServerSetupCompleting);
        }
      }
      else
      {
        // Apply and close
        MemorizeStepInfo(ref _stepInfo);
        _tokenSource = new CancellationTokenSource();
        // StepKind is not advanced here, so Cancel stays enabled; the exit continuation runs only
        // when the FinalizeTask continuation ran to completion and the token was not cancelled.
        _activeTask = Task.Factory.StartNew(ServerHelpers.TryStartAllServices)
                          .ContinueWith(ProcessResult, _tokenSource.Token, TaskContinuationOptions.None,
                                        TaskScheduler.FromCurrentSynchronizationContext())
                          .ContinueWith(FinalizeTask, TaskScheduler.FromCurrentSynchronizationContext())
                          .ContinueWith(x => ExecuteExitCommand(), _tokenSource.Token,
                                        TaskContinuationOptions.OnlyOnRanToCompletion,
                                        TaskScheduler.FromCurrentSynchronizationContext());
      }

      UpdateState();
    }

    /// <summary>
    /// Runs on the UI context. Disposing and clearing the token source first makes a later Cancel
    /// reload the wizard rather than touch a disposed source.
    /// </summary>
    private void ProcessResult(Task task)
    {
      _tokenSource.Dispose
        ();
      _tokenSource = null;

      if (task.IsFaulted)
      {
        // Inner exceptions are flattened and their messages joined by new lines, so faults with
        // messages "A" and "B" give "A", a new line, then "B" inside the failure format.
        var message = task.Exception != null
                        ? string.Join(Environment.NewLine, task.Exception.Flatten().InnerExceptions.Select(e => e.Message))
                        : string.Empty;
        FailureReason = string.Format(Resources.ServerSetupWizardViewModel_ProcessResult_Failure_Format, message);
        AdvanceStep(ServerSetupWizardStepViewKind.ServerSetupFailed);
        UpdateState();
      }
      else
      {
        AdvanceStep(ServerSetupWizardStepViewKind.SererSetupCompleted);
      }
    }

    /// <summary>
    /// Services are stopped before any change and restarted in finally. A failure still propagates,
    /// faulting the task so ProcessResult shows it.
    /// </summary>
    public void ConfigureServer()
    {
      try
      {
        ServerHelpers.StopAllServices();
        // A reset needs all three flags, so it applies only to an already configured
        // LocalSiteServer with reset ticked.
        if (IsConfigured && IsResettable && IsReset)
        {
          ReinitializeServer();
        }
        else if (IsConfigured)
        {
          UpdateServerConfig();
        }
        else
        {
          InitializeServer();
        }
      }
      finally
      {
        ServerHelpers.TryStartAllServices();
      }
    }

    private void ReinitializeServer()
    {
      InformationHelper.ReInitializeServerDatabase(Guid.NewGuid(), _port, _name, true, true);
    }

    private void InitializeServer()
    {
      InformationHelper.InitializeServerDatabase(Guid.NewGuid(), _port, _name);
      // For the global product the connection is saved as "<name> network". Internet uses the
      // adapter's plain address as the global address with no master address; other types use the
      // adapter's address/prefix as the master address.
      if (ProductType == ProductTypes.GlobalScanningServer)
      {
        string masterCynotecIp;
        string globalCynotecIp;
        if (ConnectionType == ConnectionType.Internet)
        {
          masterCynotecIp = null;
          globalCynotecIp = Adapter.NetworkAdapterInformation.IpAddress;
        }
        else
        {
          masterCynotecIp = Adapter.IpAddressWithMask;
          // The host name field is shown and checked only for Lan/Internet; Lan only has no internet address.
          globalCynotecIp = ConnectionType == ConnectionType.LanInternet ? InternetIp : null;
        }
        InformationHelper.SaveConnection(string.Format("{0} network", _name),
                                         masterCynotecIp, globalCynotecIp, _port, 8080, _port, 8080);
      }
      else if (ProductType == ProductTypes.LocalScanningServer)
      {
        // The local scanning product saves a connection with no name, no master address and an
        // empty global address.
        InformationHelper.SaveConnection(null, null, string.Empty, _port, 8080, _port, 8080);
      }
    }

    /// <summary>
    /// Product type is re-read from the server rather than taken from ProductType; the connection
    /// port is updated only for the two scanning products.
    /// </summary>
    private void UpdateServerConfig()
    {
      if (HasName) InformationHelper.SetServerName(_name);
      InformationHelper.SetServerPort(_port);
      var productType = InformationHelper.GetServerProductType();
      if (productType == ProductTypes.GlobalScanningServer || productType == ProductTypes.LocalScanningServer)
        InformationHelper.UpdateConnectionCynotecPort(_port);
    }

    /// <summary>
    /// Clears the active task so Setup is enabled again. Only a cancelled chain restores the step
    /// captured before the run.
    /// </summary>
    private void FinalizeTask(Task task)
    {
      _activeTask = null;
      if (_tokenSource != null) _tokenSource.Dispose();
      _tokenSource = null;

      if (task.IsCanceled)
      {
        Step = _stepInfo.Step;
        StepKind = _stepInfo.StepKind;
      }

      UpdateState();
    }

    /// <summary>
    /// With a run in flight this cancels its continuations; otherwise it reloads everything from
    /// the server, dropping unsaved edits.
    /// </summary>
    private void ExecuteCancelCommand()
    {
      if (_tokenSource != null)
      {
        _tokenSource.Cancel();
      }
      else
      {
        Initialize();
      }
    }

    /// <summary>
    /// Resets Step to 1 and rebuilds all state. Any load failure, including an unknown product
    /// type, lands on the ServerSetupFailed step with a message.
    /// </summary>
    private void Initialize()
    {
      Caption = Resources.ServerSetupWizardViewModel_Caption;
      Step = 1;

      try
      {
        using (_adapters.SuspendListChangedEvents())
        {
          _adapters.Clear();
          var adapters = InformationHelper.GetNetworkAdapters();
          foreach (var adapter in adapters)
          {
            if (adapter.IpAddress != "0.0.0.0")
            {
              _adapters.Add(Adapter.FromNetworkAdapterInformation(adapter));
            }
          }
        }

        // The first adapter with an address/prefix string becomes the default selection; it is
        // null if there is none.
        Adapter = Adapters.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.IpAddressWithMask));

        ProductType = InformationHelper.GetServerProductType();

        var serverLocalConfig = InformationHelper.GetServerLocalConfig();
        if (serverLocalConfig != null)
        {
          IsConfigured = true;
          // Fields are assigned directly, without SetProperty2; ResetChanges below takes them as
          // the baseline, so loaded values are not counted as edits.
          _port = serverLocalConfig.Port;
          _name = serverLocalConfig.Name;
        }
        else
        {
          IsConfigured = false;
          // Without a local configuration the port defaults to 60554 and the name comes from the
          // product's localized default.
          _port = 60554;
          _name = GetDefaultServerName();
        }

        switch (ProductType)
        {
          case ProductTypes.LocalSiteServer:
            HasName = false;
            HasConnection = false;
            IsResettable = IsConfigured;
            break;
          case ProductTypes.GlobalScanningServer:
            HasName = true;
            HasConnection = true;
            IsResettable = false;
            break;
          case ProductTypes.LocalScanningServer:
            HasName = true;
            HasConnection = false;
            IsResettable = false;
            break;
          default:
            throw new Exception("Unable to determine product type.");
        }

        StepKind = ServerSetupWizardStepViewKind.ServerSetup;
        ResetChanges();
      }
      catch (CSException ex)
      {
        // CSException errors are shown through the message mapped from their error code; other
        // exceptions show their own message.
        StepKind = ServerSetupWizardStepViewKind.ServerSetupFailed;
        FailureReason = CSException.GetErrorMessage(ex.ErrorCode);
      }
      catch (Exception ex)
      {
        StepKind = ServerSetupWizardStepViewKind.ServerSetupFailed;
        FailureReason = ex.Message;
      }

      UpdateState();
    }

    private string GetDefaultServerName()
    {
      var productType = InformationHelper.GetServerProductType();
      if (productType == ProductTypes.GlobalScanningServer)
      {
        return UiGlobals.ToUi("[DefaultGlobalServerName]");
      }
      return UiGlobals.ToUi("[DefaultServerName]");
    }

    /// <summary>
    /// Cancel is disabled only while the configure step is running.
    /// </summary>
    private bool CanExecuteCancelCommand()
    {
      return StepKind != ServerSetupWizardStepViewKind.ServerSetupCompleting;
    }

    private void ExecuteExitCommand()
    {
      Close(false);
    }

    /// <summary>
    /// The target is a struct field, so it is passed by ref; otherwise only a copy would be
    /// written.
    /// </summary>
    private void MemorizeStepInfo(ref StepInfo stepInfo)
    {
      stepInfo.Step = Step;
      stepInfo.StepKind = StepKind;
    }

    /// <summary>
    /// A successful configure goes from step 1, ServerSetup, to step 2, ServerSetupCompleting, then
    /// to step 3, SererSetupCompleted.
    /// </summary>
    private void AdvanceStep(ServerSetupWizardStepViewKind stepViewKind)
    {
      StepKind = stepViewKind;
      Step++;
    }

    private struct StepInfo
    {
      public int Step { get; set; }

      public ServerSetupWizardStepViewKind StepKind { get; set; }
    }
  }

  /// <summary>
  /// Wraps one network adapter with the strings shown in the edit box and the drop-down list;
  /// EditValue returns the instance itself for binding.
  /// </summary>
  public class Adapter
  {
    public NetworkAdapterInformation NetworkAdapterInformation { get; private set; }
    public string IpAddressWithMask { get; private set; }

    public string EditName { get; private set; }
    public string ListName { get; private set; }

    private Adapter()
    {
    }

    [UsedImplicitly]
    public Adapter EditValue
    {
      get { return this; }
    }

    /// <summary>
    /// A placeholder with display names only; NetworkAdapterInformation and IpAddressWithMask stay
    /// null.
    /// </summary>
    public static Adapter NoNetwork()
    {
      return new Adapter { EditName = Resources.Adapter_Default, ListName = Resources.Adapter_Default };
    }

    public static Adapter FromNetworkAdapterInformation(NetworkAdapterInformation adapter)
    {
      return new Adapter
        {
          NetworkAdapterInformation = adapter,
          EditName = string.Format("{0}/{1}", adapter.IpAddress, CalculateBitCount(adapter.IpAddressMask)),
          ListName = string.Format("{0} {1} [{2}]", adapter.Title, adapter.IpAddress, adapter.IpAddressMask),
          IpAddressWithMask = string.Format("{0}/{1}", adapter.IpAddress, CalculateBitCount(adapter.IpAddressMask))
        };
    }

    private static int CalculateBitCount(string mask)
    {
      var bitCount = 0;
      foreach (var o in mask.Split('.'))
      {
        for (var value = byte.Parse(o); value != 0; value >>= 1)
        {
          bitCount += value & 1;
        }
      }
      return bitCount;
    }
  }
}
