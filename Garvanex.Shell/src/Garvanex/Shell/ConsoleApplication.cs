/*
 * Runs the client's session loop: each pass resets global state, creates a connection, and repeats
 * the login dialog until the server accepts the user or the user gives up. It then starts a
 * session, caches relation types, time zones and device models, may run a setup wizard, and shows
 * the main form inside a message loop. The session's Connected and Disconnected events drive a
 * reconnecting dialog that can close the session. A finally block unhooks the handlers and
 * disposes the session and connection, and the loop repeats while Globals.ShowLogin is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Login;
using Garvanex.Shell.Views.PasswordChange;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Garvanex.Views;

using CentralServer;
using CentralServer.ServerConnection;

using Microsoft.Win32;

namespace Garvanex.Shell {
  /// <summary>
  /// Keeps the progress dialog and a state flag in fields so that Login and connection_StateChanged
  /// can share them during a connect attempt.
  /// </summary>
  public class ConsoleApplication {
    #region Public Properties

    /// <summary>
    /// When true, the first pass connects to localhost as admin instead of the saved server and
    /// user, and always runs the setup wizard; Start clears it once loading has finished, so later
    /// passes use the saved settings.
    /// </summary>
    public bool IsFirstRun { get; set; }

    #endregion

    #region Public Methods
    /// <summary>
    /// Blocks until the user stops logging in; each pass owns one connection and one session, and
    /// finally releases both even when an exception ends the pass as a warning.
    /// </summary>
    public void Start() {
      do {
        Globals.Reset();

        GarvanexConnection garvanexConnection = null;
        try {
          garvanexConnection = IsFirstRun
            ? GarvanexConnection.CreateConnection("localhost", "admin", "", false)
            : GarvanexConnection.CreateConnection(Settings.Default.LoginServer, Settings.Default.LoginUser, "", false);

          // False means the user cancelled login or accepted a client upgrade; break leaves the
          // loop, but finally still runs first and releases the connection.
          if (!Login(garvanexConnection))
            break;

          // Auto-reconnect is switched on only after a successful login, so it never applies to
          // failed attempts.
          garvanexConnection.AutoReconnect = true;

          Globals.StartSession(garvanexConnection);
          // These handlers are removed in finally before the session is disposed, so a session
          // from an earlier pass no longer calls into this object.
          Globals.CurrentSession.Connected += CurrentSession_Connected;
          Globals.CurrentSession.Disconnected += CurrentSession_Disconnected;

          // Cache relation types.
          var relationTypes = Globals.CurrentSession.DataManager.Do(
            x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
          if (_isDebug) {
            foreach (var relationType in relationTypes) {
            }
          }
          // Stored in a static helper, so the cached relation types are shared with the rest of
          // the application for the session.
          ServerModelHelpers.RelationTypes = relationTypes;

          // The time zone refresh runs on a pool thread while device models are read on this
          // thread; task.Wait joins the two, and a failure in the task rethrows here and reaches
          // the catch below.
          var task = Task.Factory.StartNew(
            () => Globals.CurrentSession.DataReader.Refresh(
              new List<CSObjectTypes> { CSObjectTypes.TimeZone }));
          Globals.CurrentSession.DataReader.ReadDeviceModels();

          // The session can be closed while loading, for example when the reconnect dialog is
          // declined; throwing sends control to the catch and then to cleanup.
          if (Globals.IsSessionClosed) {
            throw new GarvanexException(Resources.ConsoleApplication_SessionIsClosed);
          }
          task.Wait();

          // doStart becomes false only when the wizard reports that it started the client itself.
          // Outside first run, the wizard opens only if no cached resource is a device or camera,
          // and never when _isDebug is set.
          var doStart = true;
          if (IsFirstRun)
            doStart = StartQuickSetupWizard();
          else if (_isDebug == false) {
            var resources = Globals.CurrentSession.DataReader.GetCachedData<Resource>();
            if (resources.Values.Any(x => x.Type == ResourceType.Device || x.Type == ResourceType.Camera) == false)
              doStart = StartQuickSetupWizard();
          }

          if (Globals.IsSessionClosed) {
            throw new GarvanexException(Resources.ConsoleApplication_SessionIsClosed);
          }

          IsFirstRun = false;

          // Both actions are posted and run only once Application.Run pumps messages. The session
          // is copied to a local so the update check keeps this pass's session. The modal main
          // form's finally calls ExitThread, which makes Application.Run return.
          if (doStart) {
            var session = Globals.CurrentSession;
            Garvanex.Infrastructure.Bindings.Helpers.Post(Globals.SynchronizationContext, () => CheckForUpdates(session));

            Garvanex.Infrastructure.Bindings.Helpers.Post(
              Globals.SynchronizationContext, 
              () => {
                try {
                  using (var form = new MainFormView()) {
                    form.ShowDialog();
                  }
                }
                finally {
                  Application.ExitThread();
                }
              });
            Application.Run();
          }
        }
          #region Catches
        catch (Exception ex) {
          // Any failure while connecting, loading or showing the UI becomes a warning with the
          // exception's message, and the loop goes on to check ShowLogin.
          DialogUtils.ShowWarning(ex.Message);
        }
          #endregion
        finally {
          if (Globals.CurrentSession != null) {
            Globals.CurrentSession.Connected -= CurrentSession_Connected;
            Globals.CurrentSession.Disconnected -= CurrentSession_Disconnected;
            Globals.CurrentSession.Dispose();
          }

          // The reference is released first, then the connection is disconnected if still
          // connected, and then disposed.
          if (garvanexConnection != null) {
            GarvanexConnection.RefCounter.RemoveReference(garvanexConnection);

            if (garvanexConnection.IsConnected)
              garvanexConnection.Disconnect();
            garvanexConnection.Dispose();
          }

          // Collects, waits for finalizers, and collects again, so objects released by finalizers
          // are reclaimed before the next login pass.
          GC.Collect();
          GC.WaitForPendingFinalizers();
          GC.Collect();
        }
      } while (Globals.ShowLogin);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Runs only for an admin on a management server. Any exception ends the check without a
    /// message. Both the server's version and the fetched version go through Misc.NewVersion with 3
    /// before they are compared.
    /// </summary>
    async Task CheckForUpdates(GarvanexSession session) {
      try {
        if (session.IsAdmin && session.Server.Roles.HasFlag(ServerRoles.ManagementServer)) {
          // The GUID in "D" format, upper-cased with the invariant culture, is the key stored in
          // notification entries, so lookups match regardless of culture.
          var serverGuid = session.Server.ServerGuid.ToString("D").ToUpper(CultureInfo.InvariantCulture);
          // An entry for this server with a null Version records the "never check" choice made
          // below.
          if (UpdateNotificationSettings.UpdateNotifications.Any(x => x.Guid == serverGuid && x.Version == null))
            return;
          var serverInfo = session.Connection.GetServerVersionInfo();
          var jsonVersion = Misc.NewVersion(serverInfo.ProductVersion, 3);

          var latestVersionLocation = UiGlobals.ToUi("[ProductWebLatestVersionLocation]");
          var latestVersionInfoUrl = UiGlobals.ToUi("[ProductWebLatestVersionInfoURL]");
          // If ToUi returns the bracketed token itself, the check stops; for the info URL, the
          // same result leaves the dialog's detail text null.
          if (latestVersionLocation == "[ProductWebLatestVersionLocation]")
            return;

          string latestVersionString;
          latestVersionString = await Garvanex.Infrastructure.Web.Helpers.ReadContent(latestVersionLocation);

          Version latestVersion;
          if (Version.TryParse(latestVersionString, out latestVersion) == false)
            return;
          latestVersion = Misc.NewVersion(latestVersion, 3);
          latestVersionString = latestVersion.ToString();

          // An entry with this exact version records an earlier "skip this update" choice for this
          // server.
          if (UpdateNotificationSettings.UpdateNotifications.Any(x => x.Guid == serverGuid && x.Version == latestVersionString))
            return;
          // No dialog when the server is already current, e.g. 5.3.0 against a latest of 5.3.0; a
          // latest of 5.4.0 goes on to the prompt.
          if (jsonVersion >= latestVersion)
            return;

          var latestVersionInfo = latestVersionInfoUrl == "[ProductWebLatestVersionInfoURL]"
            ? null
            : string.Format(Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat,
              DxHtmlTools.Link(latestVersionInfoUrl));

          // The standard buttons are relabelled: Abort means skip this version, Retry means remind
          // later (the default), and Ignore means never check; only Abort and Ignore save an
          // entry.
          var result = DialogUtils.ShowMessageBox(
            Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableCaption,
            string.Format(Resources.ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat, jsonVersion,
              latestVersion),
            latestVersionInfo,
            MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2,
            buttonTexts: new Dictionary<DialogResult, string> {
              { DialogResult.Abort, Resources.ConsoleApplication_CheckForUpdates_Skip_this_update },
              { DialogResult.Retry, Resources.ConsoleApplication_CheckForUpdates_Remind_me_later },
              { DialogResult.Ignore, Resources.ConsoleApplication_CheckForUpdates_Never_check_for_updates }
            });

          if (result == DialogResult.Retry)
            return;
          if (result == DialogResult.Abort) {
            UpdateNotificationSettings.UpdateNotifications
              .Add(new UpdateNotification { Guid = serverGuid, Version = latestVersionString });
            UpdateNotificationSettings.Save();
            return;
          }
          if (result == DialogResult.Ignore) {
            UpdateNotificationSettings.UpdateNotifications
              .Add(new UpdateNotification { Guid = serverGuid, Version = null });
            UpdateNotificationSettings.Save();
            return;
          }
        }
      }
      catch {
      }
    }

    /// <summary>
    /// A connection.Result value that makes Login show the password change dialog and retry,
    /// instead of showing an error.
    /// </summary>
    const int ChangePasswordRequiredResult = -2130313169;

    /// <summary>
    /// Loops until the connection is up with a data manager and configuration manager, or the user
    /// cancels. The password carries over between attempts to prefill the dialog, and the server
    /// and user are saved on every attempt before connecting.
    /// </summary>
    bool Login(GarvanexConnection connection) {
      var password = string.Empty;
      while (true) {
        var loginData = Utils.GetLoginData(connection.Host, connection.User, password);
        if (!loginData)
          return false;
        password = loginData.Password;

        Settings.Default.LoginUser = loginData.Username;
        Settings.Default.LoginServer = loginData.Host;
        Settings.Default.Save();
        if (connection.IsConnecting || connection.IsConnected)
          connection.Disconnect();
        connection.Host = loginData.Host;
        connection.User = loginData.Username;
        connection.Password = loginData.Password;

        var vm = new MarqueeProgressViewModel {
          Caption = Resources.ReconnectingViewModel_Caption,
          MarqueeText = Resources.ReconnectingViewModel_Caption
        };
        var view = new MarqueeProgressView {
          ViewModel = vm
        };

        // _stateChanged is reset before subscribing, so only a change from this Connect counts.
        // The modal progress dialog closes when connection_StateChanged posts Close, and DoEvents
        // lets pending messages run first.
        using (_viewDialog = DialogUtils.CreateDialog(view)) {
          _viewDialog.MaximizeBox = false;
          _stateChanged = false;
          connection.StateChanged += connection_StateChanged;
          connection.Connect();
          Application.DoEvents();
          DialogUtils.ShowDialog(_viewDialog);
        }

        // After a cancel, the flag is reset and Abort is called; the loop then pumps messages
        // every 50 ms until the handler sets the flag, and only after that is the handler removed.
        if (vm.IsCancelled) {
          _stateChanged = false;
          connection.Abort();
        }
        while (!_stateChanged) {
          Application.DoEvents();
          Thread.Sleep(50);
        }
        connection.StateChanged -= connection_StateChanged;

        #region Upgrading Message

        // If the server offers upgrade data and the user agrees, the client disconnects, opens the
        // https URL made from host and package path, and returns false so Start ends.
        if (connection.IsConnected) {
          var data = connection.GetClientUpgradeData();
          if (data != null) {
            var web = new Uri("https://" + data.Host + data.PackageUrl);
            var result = DialogUtils.ShowQuestion(
              string.Format(Resources.ConsoleApplication_Login_UpgradeMessage.ToUi(), data.PackageVersion),
              null, Resources.ConsoleApplication_Login_UpgradeMessageCaption);
            if (result == DialogResult.Yes) {
              if (connection.IsConnecting || connection.IsConnected)
                connection.Disconnect();
              Process.Start(web.ToString());
              return false;
            }
          }
        }

        #endregion

        // The new password, or null when a change is not allowed, prefills the next login dialog;
        // the loop retries without showing a warning.
        if (connection.Result == ChangePasswordRequiredResult) {
          ChangePassword(connection.Modules.Client, out password);
          // retry login.
          if (connection.IsConnecting || connection.IsConnected)
            connection.Disconnect();
        }
        else {
          // A nonzero Result shows the server's error text, otherwise a generic failure message;
          // no warning is shown after a user cancel, and the login dialog appears again.
          if (!connection.IsConnected || connection.Result != 0 || connection.DataManager == null
              || connection.DataManager.ConfigurationManager == null) {
            var errorMessage = connection.Result != 0 ? CSException.GetErrorMessage(connection.Result) : Resources.ConsoleApplication_Login_Connection_Failed;
            if (connection.IsConnecting || connection.IsConnected)
              connection.Disconnect();
            if (!vm.IsCancelled)
              DialogUtils.ShowWarning(errorMessage);
          }

          if (connection.IsConnected & connection.Result == 0 && connection.DataManager != null
              && connection.DataManager.ConfigurationManager != null)
            break;
        }
      } 

      return true;
    }

    /// <summary>
    /// pass is set on every path: null when policy forbids a change, otherwise the view model's
    /// NewPassword1 whether or not the dialog succeeded; the return value is the dialog's success.
    /// </summary>
    public bool ChangePassword(global::CentralServer.CentralServerClient client, [Out] out string pass) {
      var vm = new ChangePasswordDialogViewModel(client);
      if (!vm.CanChangePassword) {
        DialogUtils.ShowWarning("Password change is not allowed.",
          "Security policy does not allow password change for this user.", "Unable to change password");
        pass = null;
        return false;
      }

      var form = new ChangePasswordView { ViewModel = vm };
      var result = DialogUtils.ShowDialogView(form);
      pass = vm.NewPassword1;
      return result.IsSuccess;
    }

    /// <summary>
    /// Volatile because the StateChanged handler writes the flag while Login's wait loop reads it.
    /// </summary>
    volatile bool _stateChanged;
    ViewDialog _viewDialog;
    /// <summary>
    /// The flag is set first, so the wait loop ends even if closing fails; Close goes through
    /// BeginInvoke only when the dialog has a handle, and exceptions such as one from a disposed
    /// dialog are ignored.
    /// </summary>
    void connection_StateChanged(object sender, EventArgs e) {
      _stateChanged = true;
      try {
        if (_viewDialog.IsHandleCreated)
          _viewDialog.BeginInvoke((System.Action)(() => _viewDialog.Close()));
      }
      catch { }
    }

    /// <summary>
    /// Returns true, meaning show the main form, in organization mode or when the license type has
    /// no wizard; otherwise it runs the matching wizard modally and returns false when the wizard
    /// started the client.
    /// </summary>
    public bool StartQuickSetupWizard() {
      if (Globals.CurrentSession.IsOrganizationMode) {
        return true;
      }

      WizardViewModel vm;
      switch (Globals.License.Type) {
        case LicenseTypes.Free:
          vm = new FreeFullHdWizardViewModel();
          break;
        case LicenseTypes.SmallBusiness:
          vm = new SmallBusinessWizardViewModel();
          break;
        case LicenseTypes.Enterprise:
          vm = new EnterpriseWizardViewModel();
          break;
        default:
          return true;
      }
      vm.Start();
      var view = new WizardView { ViewModel = vm };
      using (var viewDialog = DialogUtils.CreateDialog(view, true))
        DialogUtils.ShowDialog(viewDialog);

      var result = (WizardViewModelResult)vm.Result;
      return !result.IsClientStarted;
    }

    public DialogSettings DialogSettings { get; set; }

    public UpdateNotificationSettings UpdateNotificationSettings { get; set; }

    /// <summary>
    /// With Conditional("DEBUG"), calls to this method are compiled only in debug builds; it sets
    /// _isDebug, which makes Start skip the device check.
    /// </summary>
    [Conditional("DEBUG")]
    static void CheckDebug() {
      _isDebug = true;
    }

    /// <summary>
    /// Non-null only while a reconnect dialog is open, so repeated Disconnected events open a
    /// single dialog.
    /// </summary>
    static bool _isDebug;
    ReconnectingViewModel _reconnectingViewModel;
    /// <summary>
    /// Posted to the UI context; if the reconnect dialog ends with a false Result, the current
    /// session is closed, and the field is cleared so a later disconnect can open a new dialog.
    /// </summary>
    void CurrentSession_Disconnected(object sender, EventArgs e) {
      Garvanex.Infrastructure.Bindings.Helpers.Post(Globals.SynchronizationContext, () => {
        if (_reconnectingViewModel == null) {
          _reconnectingViewModel = new ReconnectingViewModel(Globals.CurrentSession.Connection);
          var view = new ReconnectingView { ViewModel = _reconnectingViewModel };
          using (var viewDialog = DialogUtils.CreateDialog(view)) {
            viewDialog.MaximizeBox = false;
            DialogUtils.ShowDialog(viewDialog);
          }
          if (!_reconnectingViewModel.Result)
            Globals.CloseCurrentSession();
          _reconnectingViewModel = null;
        }
      });
    }

    /// <summary>
    /// Closes an open reconnect dialog with true, so the Disconnected handler keeps the session.
    /// </summary>
    void CurrentSession_Connected(object sender, EventArgs e) {
      Garvanex.Infrastructure.Bindings.Helpers.Post(Globals.SynchronizationContext, () => {
        if (_reconnectingViewModel != null) _reconnectingViewModel.Close(true);
      });
    }

    #endregion
  }
}
