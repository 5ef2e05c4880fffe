/*
 * Hosts a WiX Burn managed bootstrapper: the constructor attaches handlers to the engine's detect,
 * plan, apply, cache, execute and error events, and those handlers log each event and maintain a
 * Package and Feature model in _packages. Run calls the Initialize hook, applies command-line
 * overrides to engine variables, optionally opens a progress-notification channel, then posts Work
 * onto a Windows Forms message loop and finally passes the resulting exit code to Engine.Quit.
 * Work runs Detect, Plan and Apply through a BootstrapperSynchronousManager, either headlessly or
 * behind the wizard view model. Detect handlers build the model from WixData metadata,
 * DetectPackageComplete chooses each feature's PlannedState, and PlanMsiFeature hands that state
 * back to the engine. The progress, cache, register and execute handlers answer Cancel once
 * RequestCancel sets the shared flag, and the Begin handlers for detect, plan and apply clear it.
 */
using Garvanex;
using Garvanex.Controls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Localization;
using Garvanex.Infrastructure.Security;
using Garvanex.Infrastructure.Services;
using Garvanex.Infrastructure.Setup;
using Garvanex.Infrastructure.Utililities;
using Install.Bootstrapper.Properties;
using Install.Bootstrapper.SetupWizard;
using Install.Bootstrapper.Wix;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Install.Bootstrapper
{
    /// <summary>
    /// Derived classes supply the wizard view model, the optional progress channel, extra
    /// initialization and a completion hook, and they fill the lookup maps that the detect handlers
    /// read.
    /// </summary>
    public abstract class DvrBootstrapperApplication : Microsoft.Tools.WindowsInstallerXml.Bootstrapper.BootstrapperApplication
    {
        /// <summary>
        /// Id of the one detected package that gets a display name, IsInstallable and a package
        /// test list in DetectPackageBegin. Initialize resets it, so a derived Initialize that
        /// assigns it before calling the base method loses the value.
        /// </summary>
        public string PackageId;

        /// <summary>
        /// Maps a WiX feature id to an ITestList type; DetectMsiFeature copies the match onto
        /// Feature.TestListType, and RunTests can later instantiate it.
        /// </summary>
        protected Dictionary<string, Type> KnownFeatureTests;

        /// <summary>
        /// Maps a package or feature id to a value passed through UiGlobals.ToUi; when an id has no
        /// entry, the WixData display name or title is used instead.
        /// </summary>
        protected Dictionary<string, string> KnownNames;

        /// <summary>
        /// Maps a package id to an ITestList type; it is consulted only for the package whose id
        /// equals PackageId.
        /// </summary>
        protected Dictionary<string, Type> KnownPackageTests;

        /// <summary>
        /// Appended to once per DetectPackageBegin and never cleared. Later handlers look packages
        /// up with Single or SingleOrDefault, so each id must appear exactly once.
        /// </summary>
        private readonly List<Package> _packages = new List<Package>();

        /// <summary>
        /// Set by RequestCancel and cleared by DetectBegin, PlanBegin and ApplyBegin; the progress,
        /// cache, register and execute handlers turn it into Result.Cancel.
        /// </summary>
        private bool _cancelRequested;

        /// <summary>
        /// Created only when INSTALLMODE is 1 and a derived class returns a factory; Run closes it
        /// after the message loop ends.
        /// </summary>
        private ChannelFactory<IProgressNotificationService> _channelFactory;

        /// <summary>
        /// Volatile because the engine's event handlers write the phase while other threads may
        /// read CurrentPhase.
        /// </summary>
        private volatile Phase _currentPhase;

        /// <summary>
        /// Channel proxy created from _channelFactory; while it is null, NotifyProgress does
        /// nothing.
        /// </summary>
        private IProgressNotificationService _progressNotificationService;

        /// <summary>
        /// Created in Work on the UI thread. Run's finally block reads its Phase to decide whether
        /// to copy the log files.
        /// </summary>
        private SetupWizardViewModel _viewModel;

        /// <summary>
        /// Overrides accepted by ParseArgs, keyed by variable name, holding a string, long, Version
        /// or SecureString value that matches the variable's type.
        /// </summary>
        public Dictionary<string, object> Variables;

        /// <summary>
        /// WixData is read before any handler is attached, because the detect handlers and
        /// ParseArgs look up package, feature and variable metadata in it.
        /// </summary>
        public DvrBootstrapperApplication()
        {
            this.WixData = Install.Bootstrapper.Wix.WixData.Read();
            // The handlers are attached here so they are in place before Work starts Detect.
            this.DetectBegin += new EventHandler<DetectBeginEventArgs>(this.Bootstrapper_DetectBegin);
            this.DetectPackageBegin += new EventHandler<DetectPackageBeginEventArgs>(this.Bootstrapper_DetectPackageBegin);
            this.DetectPackageComplete += new EventHandler<DetectPackageCompleteEventArgs>(this.Bootstrapper_DetectPackageComplete);
            this.DetectMsiFeature += new EventHandler<DetectMsiFeatureEventArgs>(this.Bootstrapper_DetectMsiFeature);
            this.DetectComplete += new EventHandler<DetectCompleteEventArgs>(this.Bootstrapper_DetectComplete);
            this.DetectForwardCompatibleBundle += new EventHandler<DetectForwardCompatibleBundleEventArgs>(this.Bootstrapper_DetectForwardCompatibleBundle);
            this.DetectPriorBundle += new EventHandler<DetectPriorBundleEventArgs>(this.Bootstrapper_DetectPriorBundle);
            this.DetectRelatedBundle += new EventHandler<DetectRelatedBundleEventArgs>(this.Bootstrapper_DetectRelatedBundle);
            this.DetectRelatedMsiPackage += new EventHandler<DetectRelatedMsiPackageEventArgs>(this.Bootstrapper_DetectRelatedMsiPackage);
            this.DetectUpdate += new EventHandler<DetectUpdateEventArgs>(this.Bootstrapper_DetectUpdate);
            this.DetectUpdateBegin += new EventHandler<DetectUpdateBeginEventArgs>(this.Bootstrapper_DetectUpdateBegin);
            this.DetectUpdateComplete += new EventHandler<DetectUpdateCompleteEventArgs>(this.Bootstrapper_DetectUpdateComplete);
            this.PlanBegin += new EventHandler<PlanBeginEventArgs>(this.Bootstrapper_PlanBegin);
            this.PlanComplete += new EventHandler<PlanCompleteEventArgs>(this.Bootstrapper_PlanComplete);
            this.PlanPackageBegin += new EventHandler<PlanPackageBeginEventArgs>(this.Bootstrapper_PlanPackageBegin);
            this.PlanPackageComplete += new EventHandler<PlanPackageCompleteEventArgs>(this.Bootstrapper_PlanPackageComplete);
            this.PlanMsiFeature += new EventHandler<PlanMsiFeatureEventArgs>(this.Bootstrapper_PlanMsiFeature);
            this.PlanRelatedBundle += new EventHandler<PlanRelatedBundleEventArgs>(this.Bootstrapper_PlanRelatedBundle);
            this.PlanCompatiblePackage += new EventHandler<PlanCompatiblePackageEventArgs>(this.Bootstrapper_PlanCompatiblePackage);
            this.ApplyBegin += new EventHandler<ApplyBeginEventArgs>(this.Bootstrapper_ApplyBegin);
            this.ApplyComplete += new EventHandler<ApplyCompleteEventArgs>(this.Bootstrapper_ApplyComplete);
            this.Progress += new EventHandler<ProgressEventArgs>(this.Bootstrapper_Progress);
            this.ExecuteBegin += new EventHandler<ExecuteBeginEventArgs>(this.Bootstrapper_ExecuteBegin);
            this.ExecuteProgress += new EventHandler<ExecuteProgressEventArgs>(this.Bootstrapper_ExecuteProgress);
            this.ExecuteComplete += new EventHandler<ExecuteCompleteEventArgs>(this.Bootstrapper_ExecuteComplete);
            this.ExecutePackageBegin += new EventHandler<ExecutePackageBeginEventArgs>(this.Bootstrapper_ExecutePackageBegin);
            this.ExecuteComplete += new EventHandler<ExecuteCompleteEventArgs>(this.Bootstrapper_ExecuteComplete);
            this.CacheAcquireProgress += new EventHandler<CacheAcquireProgressEventArgs>(this.Bootstrapper_CacheAcquireProgress);
            this.CacheAcquireBegin += new EventHandler<CacheAcquireBeginEventArgs>(this.Bootstrapper_CacheAcquireBegin);
            this.CacheAcquireComplete += new EventHandler<CacheAcquireCompleteEventArgs>(this.Bootstrapper_CacheAcquireComplete);
            this.CacheVerifyBegin += new EventHandler<CacheVerifyBeginEventArgs>(this.Bootstrapper_CacheVerifyBegin);
            this.CacheVerifyComplete += new EventHandler<CacheVerifyCompleteEventArgs>(this.Bootstrapper_CacheVerifyComplete);
            this.RegisterBegin += new EventHandler<RegisterBeginEventArgs>(this.Bootstrapper_RegisterBegin);
            this.RegisterComplete += new EventHandler<RegisterCompleteEventArgs>(this.Bootstrapper_RegisterComplete);
            this.UnregisterBegin += new EventHandler<UnregisterBeginEventArgs>(this.Bootstrapper_UnregisterBegin);
            this.UnregisterComplete += new EventHandler<UnregisterCompleteEventArgs>(this.Bootstrapper_UnregisterComplete);
            this.ExecuteMsiMessage += new EventHandler<ExecuteMsiMessageEventArgs>(this.Bootstrapper_ExecuteMsiMessage);
            this.ExecuteFilesInUse += new EventHandler<ExecuteFilesInUseEventArgs>(this.Bootstrapper_ExecuteFilesInUse);
            this.Error += new EventHandler<Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs>(this.Bootstrapper_Error);
            this.RestartRequired += new EventHandler<RestartRequiredEventArgs>(this.Bootstrapper_RestartRequired);
        }

        /// <summary>
        /// Bundle metadata loaded once in the constructor. It supplies package display names,
        /// feature titles, sizes and attributes, log variable names and the list of overridable
        /// variables.
        /// </summary>
        public WixData WixData { get; private set; }

        /// <summary>
        /// Detect, Plan or Apply while the matching engine phase runs, and None after each phase's
        /// Complete event.
        /// </summary>
        public Phase CurrentPhase
        {
            get { return _currentPhase; }
            private set { _currentPhase = value; }
        }

        /// <summary>
        /// Total size of the features planned as Local that the user cannot deselect. For example,
        /// with A Local 100 bytes not editable, B Local 50 bytes editable and C Absent 30 bytes,
        /// this gives 100 and BytesRequired gives 150.
        /// </summary>
        public long MinimumBytesRequired
        {
            get
            {
                // Features with Source, Advertised or Absent planned states add nothing, and a
                // package with no features contributes 0.
                return this._packages.Sum((Package p) => (
                    from x in p.Features
                    where x.PlannedState == FeatureState.Local && !x.IsEditable
                    select x).Sum((Feature x) => x.Size));
            }
        }
        
        /// <summary>
        /// Total size of every feature planned as Local, whether or not the user can change it.
        /// </summary>
        public long BytesRequired
        {
            get
            {
                return this._packages.Sum((Package p) => 
                    (from x in p.Features
                        where x.PlannedState == FeatureState.Local
                        select x).Sum((Feature x) => x.Size));
            }
        }

        /// <summary>
        /// Returns the live list, so callers see features added during detect and can change
        /// PlannedState before Plan reads it.
        /// </summary>
        public IList<Package> Packages
        {
            get { return this._packages; }
        }

        /// <summary>
        /// Builds the tag-to-text table used by the UI from three engine variables plus every
        /// string resource of Oem.ResourceManager, then expands it and publishes it through
        /// UiGlobals.Strings. Work calls it before the view model exists.
        /// </summary>
        public void RefreshStrings()
        {
            Dictionary<string, string> strings = new Dictionary<string, string>
            {
                { UiGlobals.Tag("ProductVersion"), Engine.VersionVariables["WixBundleVersion"].ToString() },
                { UiGlobals.Tag("ProductShortVersion"), Engine.VersionVariables["WixBundleVersion"].ToString(3) },
                { UiGlobals.Tag("FullProductName"), Engine.StringVariables["FULLPRODUCTNAME"] }
            };
            // The invariant-culture set is used only to enumerate resource keys; each value is
            // then fetched with GetString, which resolves it for the current UI culture.
            var customResourceSet =Oem.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
            // Non-string resources such as images are dropped. Because the dictionary ignores
            // case, two resource keys that differ only in case make ToDictionary throw.
            var assemblyStrings = customResourceSet.ToDictionary()
                .Where(x => x.Value is string)
                .ToDictionary(x => UiGlobals.Tag(x.Key), x => Oem.ResourceManager.GetString(x.Key), StringComparer.OrdinalIgnoreCase);
            
            strings.AddFrom(assemblyStrings);
            UiGlobals.ExpandStrings(strings);
            // Published only after expansion, so UI lookups never see the unexpanded table.
            UiGlobals.Strings = strings;
        }

        /// <summary>
        /// Only raises the flag; the engine stops at the next progress, cache, register or execute
        /// callback. The next DetectBegin, PlanBegin or ApplyBegin clears the flag, so a request
        /// made before one of those phases starts is discarded.
        /// </summary>
        public void RequestCancel()
        {
            _cancelRequested = true;
        }

        /// <summary>
        /// The compiler fills callerMermberName with the calling member, so a call from
        /// Bootstrapper_ExecuteComplete logs "Bootstrapper_ExecuteComplete: Status=0". An explicit
        /// null logs the text without a prefix.
        /// </summary>
        public void Log(string text, LogLevel logLevel = LogLevel.Standard, [CallerMemberName] string callerMermberName = null)
        {
            string param = (callerMermberName == null) ? text : string.Format("{0}: {1}", callerMermberName, text);
            base.Engine.Log(logLevel, param);
        }
        
        /// <summary>
        /// The default null means no progress channel is opened even when INSTALLMODE is 1.
        /// </summary>
        protected virtual ChannelFactory<IProgressNotificationService> GetChannelFactory()
        {
            return null;
        }

        /// <summary>
        /// Whatever path it takes, the finally block copies the logs when appropriate and always
        /// passes status to Engine.Quit. An exception anywhere in the try block, including one from
        /// Initialize or ParseArgs, ends with status 1627.
        /// </summary>
        protected override void Run()
        {
            SynchronizationContext current;
            // This is the failure code returned if Work never assigns a result.
            int status = 1627;
            
            try
            {
                // Runs before ParseArgs and Work, so the lookup maps and PackageId exist before
                // any detect handler reads them.
                this.Initialize();
                base.Engine.Log(LogLevel.Verbose, "Running DvrBootstrapperApplication");
                base.Engine.Log(LogLevel.Verbose, string.Format("PrivateBinPathProbe={0}", AppDomain.CurrentDomain.SetupInformation.PrivateBinPathProbe));
                
                // Overrides are applied before INSTALLMODE is read, so an override of that
                // variable decides whether the progress channel is created.
                this.Variables = this.ParseArgs();
                if (base.Engine.NumericVariables["INSTALLMODE"] == 1L)
                {
                    try
                    {
                        // Any failure here is only logged at verbose level, and setup continues
                        // without progress notifications.
                        this._channelFactory = this.GetChannelFactory();
                        if (this._channelFactory != null)
                        {
                            this._progressNotificationService = this._channelFactory.CreateChannel();
                            base.Engine.Log(LogLevel.Verbose, "Initialized ProgressNotificationService");
                        }
                    }
                    catch
                    {
                        base.Engine.Log(LogLevel.Verbose, "Failed to initialize ProgressNotificationService");
                    }
                }

                // This is the uninstall that a newer bundle runs without UI during its upgrade.
                // Work takes the same condition to run that uninstall without the wizard.
                if (base.Command.Action == LaunchAction.Uninstall && base.Command.Display == Display.Embedded && base.Command.Relation == RelationType.Upgrade)
                {
                    // We need to auto select these features to match the upgraded features
                    Helpers.TrySetValue(base.Engine.NumericVariables, "KEEPLICENSE", 1L);
                    Helpers.TrySetValue(base.Engine.NumericVariables, "KEEPCONFIGURATION", 1L);
                }

                // With this context installed, the posted delegate and every continuation after an
                // await in Work run on this thread, which is the one that pumps messages in
                // Application.Run.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                current = SynchronizationContext.Current;
                // The async lambda becomes a void-returning callback. status is captured by the
                // closure and is set before ExitThread ends the loop, so Run reads the final
                // value.
                current.Post(async delegate
                {
                    try
                    {
                        status = await this.Work();
                    }
                    finally
                    {
                        // Ends the message loop below even if Work throws, so Run can continue to
                        // cleanup and Quit.
                        Application.ExitThread();
                    }
                }, null);

                // The posted work runs on the message loop; it sets the status and exits the loop when done.
                Application.Run();
                
                // close the log channel when the wizard is done
                try
                {
                    if (this._channelFactory != null)
                    {
                        // Close is attempted only in states where it can succeed gracefully; a
                        // timeout falls back to Abort, and any other error is ignored by the
                        // surrounding catch.
                        if (this._channelFactory.State == CommunicationState.Opened || this._channelFactory.State == CommunicationState.Opening)
                        {
                            try
                            {
                                this._channelFactory.Close();
                            }
                            catch (TimeoutException)
                            {
                                this._channelFactory.Abort();
                            }
                        }
                    }
                }
                catch
                {
                }

                // Notify event handlers that workers are done.
                OnCompleted(status);
            }
            catch
            {
                // Absorb any unhandled exceptions and report a failed install.
                status = 1627;
            }
            finally
            {
                // Any exception from log copying is swallowed so that Engine.Quit below always
                // runs.
                try
                {
                    // We don't want to copy logs on an uninstall because the logs go away shortly after the uninstall completes.
                    if (this.Command.Action != LaunchAction.Uninstall && this._viewModel.Phase == Phase.Apply)
                    {
                        this.CopyLogFiles();
                    }
                }
                catch
                {
                }
                // status becomes the bundle's process exit code: 0, 1627, 3010, 1641 or whatever
                // the view model reported.
                base.Engine.Quit(status);
            }
        }

        /// <summary>
        /// Called after the message loop has ended and the progress channel has been closed, but
        /// before logs are copied and Quit runs. It is skipped when an exception escapes earlier in
        /// Run.
        /// </summary>
        protected virtual void OnCompleted(int status)
        {

        }

        /// <summary>
        /// Derived classes must return a view model. With the default null, Work's call to
        /// Initialize throws, the exception is caught and the run ends with 1627.
        /// </summary>
        protected virtual SetupWizardViewModel GetViewModel()
        {
            return null;
        }

        protected SetupWizardViewModel ViewModel
        {
            get { return this._viewModel; }
        }

        /// <summary>
        /// Runs on the UI thread. The engine phases are pushed onto the thread pool with Task.Run
        /// so the message loop keeps pumping, and each await resumes on the UI thread. It chooses
        /// among four paths: unable to install, upgrade-driven uninstall, quiet, or the wizard. It
        /// then turns the view model's state into an exit code, and any exception yields 1627.
        /// </summary>
        private async Task<int> Work()
        {
            // The strings must be ready before the view model initializes and the wizard shows any
            // text.
            this.RefreshStrings();

            try
            {
                BootstrapperSynchronousManager manager;

                // create the wizard (must be done in the UI thread)
                this._viewModel = this.GetViewModel();
                // Initialize sets WizardFlow, which selects the path below.
                this._viewModel.Initialize(this);

                // In this path no Detect runs, and the wizard is shown only when some display is
                // allowed; the status mapping below then usually yields 1627 because Apply never
                // ran.
                if (this._viewModel.WizardFlow == Install.Bootstrapper.SetupWizard.WizardFlow.UnableToInstall)
                {
                    this.Engine.Log(LogLevel.Standard, "Unable to install");
                    if (this.Command.Display != Display.None)
                    {
                        Helpers.StartWizard(this._viewModel);
                    }
                }
                else
                {
                    // Apply is attempted only when the manager's Status after Plan is 0.
                    manager = new BootstrapperSynchronousManager(this);
                    // Detect is awaited before any branch, so _packages and each feature's
                    // PlannedState are complete before planning or the wizard uses them.
                    await Task.Run(new Action(manager.Detect));
                    // make uninstall work just like install, except don't show a UI for it
                    // modify is special, we probably do need a UI, because it can be used for repair/modify
                    if (this.Command.Action == LaunchAction.Uninstall && this.Command.Display == Display.Embedded && this.Command.Relation == RelationType.Upgrade)
                    {
                        this._viewModel.WizardFlow = Install.Bootstrapper.SetupWizard.WizardFlow.Uninstall;
                        // We need to flush the values for Uninstall because they are usually normally flushed in on forward at the end of plan
                        this._viewModel.FlushValues();
                        // During Plan, Bootstrapper_PlanMsiFeature replaces each feature's
                        // requested state with the PlannedState held in the model.
                        await Task.Run(new Action(manager.Plan));
                        if (manager.Status == 0)
                        {
                            await Task.Run(new Action(manager.Apply));
                        }
                    }
                    else if (this.Command.Display == Display.None)
                    {
                        // NONE: just plan, apply, don't show UI
                        if (this._viewModel.WizardFlow != Install.Bootstrapper.SetupWizard.WizardFlow.UnableToInstall)
                        {
                            // As in the upgrade path, no wizard page will flush the values, so
                            // they are pushed here before planning.
                            this._viewModel.FlushValues();
                            await Task.Run(new Action(manager.Plan));
                            if (manager.Status == 0)
                            {
                                await Task.Run(new Action(manager.Apply));
                            }
                        }
                    }
                    else
                    {
                        // show the wizard; PASSIVE moves forward on its own
                        if (this.Command.Display == Display.Passive)
                        {
                            // Passive mode shows the wizard but advances it automatically and
                            // blocks moving back.
                            this._viewModel.IsAutoForward = true;
                            this._viewModel.IsForwardOnly = true;
                            // Auto-forwarding is started before StartWizard, so the wizard begins
                            // moving as soon as it is shown.
                            this._viewModel.AutoForward();
                        }

                        Helpers.StartWizard(this._viewModel);
                    }
                }

                // Exit-code mapping: a status of 0 without reaching Apply becomes 1627. Once in
                // Apply, RestartRequired gives 3010 and RestartInitiated gives 1641, and these
                // replace the view model's status even when it is non-zero. In every other case
                // the view model's status is returned unchanged.
                var status = (int)this._viewModel.Status;
                if (status == 0 && this._viewModel.Phase != Phase.Apply)
                {
                    status = 1627;
                }
                else if (this._viewModel.Phase == Phase.Apply && this._viewModel.ApplyRestart == ApplyRestart.RestartRequired)
                {
                    status = 3010;
                }
                else if (this._viewModel.Phase == Phase.Apply && this._viewModel.ApplyRestart == ApplyRestart.RestartInitiated)
                {
                    status = 1641;
                }
                return status;
            }
            catch (Exception)
            {
                // Any failure in this method, including a missing view model, reports 1627.
                return 1627;
            }
        }

        /// <summary>
        /// The three lookup maps are created only here, and Run calls this before Detect. Overrides
        /// should call the base method first and then fill the maps and PackageId.
        /// </summary>
        protected virtual void Initialize()
        {          
            UiGlobals.DefaultDialogIcon = Resources.install_256x256;
            this.PackageId = "";
            this.KnownNames = new Dictionary<string, string>();
            this.KnownFeatureTests = new Dictionary<string, Type>();
            this.KnownPackageTests = new Dictionary<string, Type>();
        }

        /// <summary>
        /// Starts the program named by the LaunchTarget engine variable. It returns quietly when
        /// the variable is missing, blank, or blank after formatting, and it logs any exception
        /// from formatting or starting the process instead of throwing it.
        /// </summary>
        protected void LaunchTargetApplication(string workingDirectory)
        {
            try
            {
                string text;
                if (!Helpers.TryGetValue(this.Engine.StringVariables, "LaunchTarget", out text))
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(text))
                {
                    return;
                }
                // FormatString expands engine variable references in square brackets, so the
                // target can be built from other variables, such as an installation folder.
                text = this.Engine.FormatString(text);
                if (string.IsNullOrWhiteSpace(text))
                {
                    return;
                }
                this.Log(string.Format("LaunchTarget = {0}", text), LogLevel.Standard);
                string arguments = "";
                // A quiet bundle run passes /quiet to the launched program.
                if (this.Command.Display == Display.None)
                {
                    arguments = "/quiet";
                }
                // The process is started without waiting for it, so setup does not track its exit
                // code.
                ProcessStartInfo psi = new ProcessStartInfo(text, arguments)
                {
                    WorkingDirectory = workingDirectory
                };
                Process.Start(psi);
            }
            catch (Exception e)
            {
                this.Log(e.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Instantiates the given ITestList type with its parameterless constructor and runs its
        /// tests in order. A null type or a type that is not an ITestList yields an empty list.
        /// Tests that throw are logged and left out, so the result holds only tests whose Run
        /// returned.
        /// </summary>
        public IList<ITest> RunTests(Type testLisType)
        {
            var tests = new List<ITest>();
            try
            {
                IList<ITest> testList = null;
                if (testLisType != null)
                {
                    // The as-cast turns a type of the wrong kind into null instead of throwing.
                    ITestList list = Activator.CreateInstance(testLisType) as ITestList;
                    if (list != null)
                    {
                        testList = list.Tests;
                    }
                }
                if (testList != null)
                {
                    foreach (var test in testList)
                    {
                        try
                        {
                            test.Run();
                            tests.Add(test);
                        }
                        catch (Exception e)
                        {
                            this.Log(string.Format("Error running test {0}:  {1} {2} {3}", test.Title, e.HResult, e.Message, e.StackTrace), LogLevel.Error);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while creating or enumerating the list is logged, and any tests that
                // already ran are still returned.
                this.Log(string.Format("Error loading tests {0}:  {1} {2} {3}", testLisType, e.HResult, e.Message, e.StackTrace), LogLevel.Error);
            }
            return tests;
        }

        /// <summary>
        /// Sends the value over the progress channel when it exists. With no channel, which is the
        /// case unless INSTALLMODE was 1 and a factory was supplied, it does nothing. Channel
        /// errors are ignored so that progress reporting cannot fail the install.
        /// </summary>
        public void NotifyProgress(int progress)
        {
            try
            {
                if (_progressNotificationService == null)
                {
                    return;
                }
                _progressNotificationService.NotifyProgress(progress, null);                
            }
            catch
            {

            }
        }
        
        /// <summary>
        /// The update, forward-compatible and prior-bundle detect handlers only log their arguments
        /// and leave the engine's choices unchanged.
        /// </summary>
        private void Bootstrapper_DetectUpdateComplete(object sender, DetectUpdateCompleteEventArgs e)
        {
            this.Log(string.Format("UpdateLocation={0} Status={1}", e.UpdateLocation, e.Status), LogLevel.Standard);
        }

        private void Bootstrapper_DetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
        {
            this.Log(string.Format("UpdateLocation={0}", e.UpdateLocation), LogLevel.Standard);
        }

        private void Bootstrapper_DetectUpdate(object sender, DetectUpdateEventArgs e)
        {
            this.Log(string.Format("Title={0} Version={1} ContentType={2} Size={3} Summary={4}", new object[]
            {
                e.Title,
                e.Version,
                e.ContentType,
                e.Size,
                e.Summary
            }), LogLevel.Standard);
        }

        private void Bootstrapper_DetectForwardCompatibleBundle(object sender, DetectForwardCompatibleBundleEventArgs e)
        {
            this.Log(string.Format("BundleId={0} Version={1} RelationType={2} PerMachine={3} BundleTag={4}", new object[]
            {
                e.BundleId,
                e.Version,
                e.RelationType,
                e.PerMachine,
                e.BundleTag
            }), LogLevel.Standard);
        }
        
        private void Bootstrapper_DetectPriorBundle(object sender, DetectPriorBundleEventArgs e)
        {
            this.Log(string.Format("BundleId={0}", e.BundleId), LogLevel.Standard);
        }

        private void Bootstrapper_UnregisterComplete(object sender, UnregisterCompleteEventArgs e)
        {
            // An empty text still produces a log line made of the caller prefix alone, for example
            // "Bootstrapper_UnregisterComplete: ", which marks that the event occurred.
            this.Log(string.Empty, LogLevel.Standard);
        }

        private void Bootstrapper_UnregisterBegin(object sender, UnregisterBeginEventArgs e)
        {
            this.Log(string.Empty, LogLevel.Standard);
        }

        private void Bootstrapper_RestartRequired(object sender, RestartRequiredEventArgs e)
        {
            this.Log(string.Format("Restart={0}", e.Restart), LogLevel.Standard);
        }

        private void Bootstrapper_PlanCompatiblePackage(object sender, PlanCompatiblePackageEventArgs e)
        {
            this.Log(string.Format("PackageId={0} State={1}", e.PackageId, e.State), LogLevel.Standard);
        }

        /// <summary>
        /// The engine's proposed state is logged first and then replaced.
        /// </summary>
        private void Bootstrapper_PlanRelatedBundle(object sender, PlanRelatedBundleEventArgs e)
        {
            this.Log(string.Format("BundleId={0} State={1}", e.BundleId, e.State), LogLevel.Standard);
            // Every related bundle is planned as Absent, so a related bundle found during detect
            // is scheduled for removal whatever the engine proposed.
            e.State = RequestState.Absent;
        }

        /// <summary>
        /// Records the installed product on the Package created earlier in DetectPackageBegin. For
        /// a major upgrade it also reads the installed product's feature states through Windows
        /// Installer into InstalledFeatures, where DetectPackageComplete looks them up to carry the
        /// user's earlier choices forward.
        /// </summary>
        private void Bootstrapper_DetectRelatedMsiPackage(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            this.Log(string.Format("ProductCode={0} PackageId={1} Version={2} Operation={3} PerMachine={4}", new object[]
            {
                e.ProductCode,
                e.PackageId,
                e.Version,
                e.Operation,
                e.PerMachine
            }), LogLevel.Standard);
            // A related product whose package id was never recorded during detect is logged and
            // skipped.
            Package package = this._packages.SingleOrDefault((Package x) => x.Id == e.PackageId);
            if (package == null)
            {
                this.Log(string.Format("Related package {0} is not recognized - skipping it.", e.PackageId), LogLevel.Standard);
                return;
            }
            package.IsInstalled = true;
            package.InstalledProductCode = e.ProductCode;
            package.InstalledPerMachine = e.PerMachine;
            package.Operation = e.Operation;
            package.InstalledVersion = e.Version;
            if (e.Operation == RelatedOperation.MajorUpgrade)
            {
                // ProductInstallation queries Windows Installer for the product code reported by
                // the engine, independently of the bundle's own data.
                ProductInstallation pi = new ProductInstallation(e.ProductCode);
                // When the product is not actually installed, no InstalledFeatures are added.
                // DetectPackageComplete then falls back to the detected state or the favored state
                // for each feature.
                if (!pi.IsInstalled)
                {
                    this.Log(string.Format("Migrating Package {0}, which is not installed, so marking it and it's features as Absent", e.PackageId), LogLevel.Debug);
                    return;
                }
                this.Log(string.Format("Migrating features for MajorUpgrade of Package {0}", e.PackageId), LogLevel.Standard);
                foreach (FeatureInstallation feature in pi.Features)
                {
                    this.Log(string.Format("Migrating feature {1} of Package {0} with state {2}.", e.PackageId, feature.FeatureName, feature.State), LogLevel.Standard);
                    // Only Id and DetectedState are filled; these entries serve as lookup records
                    // and are never added to package.Features.
                    Feature installedFeature = new Feature
                    {
                        Id = feature.FeatureName,
                        DetectedState = Helpers.ToFeatureState(feature.State)
                    };
                    package.InstalledFeatures.Add(installedFeature);
                }
            }
        }

        private void Bootstrapper_DetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            this.Log(string.Format("ProductCode={0} Version={1} RelationType={2} Operation={3} PerMachine={4} BundleTag={5}", new object[]
            {
                e.ProductCode,
                e.Version,
                e.RelationType,
                e.Operation,
                e.PerMachine,
                e.BundleTag
            }), LogLevel.Standard);
        }

        /// <summary>
        /// The engine supplies Files as flat pairs: a process id at the even index and a name at
        /// the next index. Each pair becomes one line, for example 1234 and app.exe give "app.exe
        /// (Process Id: 1234)", while a name that already contains the id is used as it stands.
        /// Pairs with a blank id are skipped, and no Result is set.
        /// </summary>
        private void Bootstrapper_ExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < e.Files.Count; i += 2)
            {
                if (!string.IsNullOrWhiteSpace(e.Files[i]))
                {
                    list.Add(!e.Files[i + 1].Contains(e.Files[i]) ? string.Format("{0} (Process Id: {1})", e.Files[i + 1], e.Files[i]) : e.Files[i + 1]);
                }
            }
            this.Log(string.Format("PackageId={0} Files={1}", e.PackageId, e.Files != null ? string.Join(Environment.NewLine, list.ToArray()) : string.Empty), LogLevel.Standard);
        }

        private void Bootstrapper_PlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            this.Log(string.Format("PackageId={0} State={1}", e.PackageId, e.State), LogLevel.Standard);
        }

        private void Bootstrapper_PlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            this.Log(string.Format("PackageId={0} Status={1} State={2} Requested={3} Execute={4} Rollback={5}", new object[]
            {
                e.PackageId,
                e.Status,
                e.State,
                e.Requested,
                e.Execute,
                e.Rollback
            }), LogLevel.Standard);
        }

        private void Bootstrapper_ExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            this.Log(string.Format("PackageId={0} MessageType={1} DisplayParameters={2} Message={3}", new object[]
            {
                e.PackageId,
                e.MessageType,
                e.DisplayParameters,
                e.Message
            }), LogLevel.Standard);
        }

        private void Bootstrapper_CacheVerifyComplete(object sender, CacheVerifyCompleteEventArgs e)
        {
            this.Log(string.Format("PackageId={0} PayloadId={1} Status={2}", e.PackageId, e.PayloadId, e.Status), LogLevel.Standard);
        }

        private void Bootstrapper_CacheVerifyBegin(object sender, CacheVerifyBeginEventArgs e)
        {
            this.Log(string.Format("PackageId={0} PayloadId={1}", e.PackageId, e.PayloadId), LogLevel.Standard);
        }

        private void Bootstrapper_Error(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e)
        {
            this.Log(string.Format("Bootstrapper_Error PackageId={0} ErrorType={1} ErrorCode={2} ErrorMessage={3}", new object[]
            {
                e.PackageId,
                e.ErrorType,
                e.ErrorCode,
                e.ErrorMessage
            }), LogLevel.Error);
        }

        private void Bootstrapper_RegisterComplete(object sender, RegisterCompleteEventArgs e)
        {
            this.Log(string.Format("Status={0}", e.Status), LogLevel.Standard);
        }

        /// <summary>
        /// Registration, cache acquisition, package execution and progress callbacks set
        /// Result.Cancel while a cancel is pending, which asks the engine to stop the running
        /// phase.
        /// </summary>
        private void Bootstrapper_RegisterBegin(object sender, RegisterBeginEventArgs e)
        {
            this.Log(string.Empty, LogLevel.Standard);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_CacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            this.Log(string.Format("PackageOrContainerId={0} PayloadId={1}", e.PackageOrContainerId, e.PayloadId), LogLevel.Standard);
        }

        private void Bootstrapper_CacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            this.Log(string.Format("PackageOrContainerId={0} PayloadId={1} Operation={2} Source={3}", new object[]
            {
                e.PackageOrContainerId,
                e.PayloadId,
                e.Operation,
                e.Source
            }), LogLevel.Standard);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_CacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            this.Log(string.Format("PackageOrContainerId={0} PayloadId={1} OverallPercentage={2} Progress={3} Total={4}", new object[]
            {
                e.PackageOrContainerId,
                e.PayloadId,
                e.OverallPercentage,
                e.Progress,
                e.Total
            }), LogLevel.Debug);
            // CacheAcquireProgress and ExecuteProgress log at Debug level and still check the
            // cancel flag on every tick.
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_ExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            this.Log(string.Format("PackageId={0} ShouldExecute={1}", e.PackageId, e.ShouldExecute), LogLevel.Standard);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_ExecuteComplete(object sender, ExecuteCompleteEventArgs e)
        {
            this.Log(string.Format("Status={0}", e.Status), LogLevel.Standard);
        }

        private void Bootstrapper_ExecuteBegin(object sender, ExecuteBeginEventArgs e)
        {
            this.Log(string.Format("PackageCount={0}", e.PackageCount), LogLevel.Standard);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            this.Log(string.Format("PackageId={0} ProgressPercentage={1} OverallPercentage={2}", e.PackageId, e.ProgressPercentage, e.OverallPercentage), LogLevel.Debug);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }

        private void Bootstrapper_Progress(object sender, ProgressEventArgs e)
        {
            this.Log(string.Format("ProgressPercentage={0} OverallPercentage={1}", e.ProgressPercentage, e.OverallPercentage), LogLevel.Standard);
            if (this._cancelRequested)
            {
                e.Result = Result.Cancel;
            }
        }        

        /// <summary>
        /// Every detected package gets a Package with its id. Only the one whose id equals
        /// PackageId and that appears in WixData also gets a name, IsInstallable and a package test
        /// list.
        /// </summary>
        private void Bootstrapper_DetectPackageBegin(object sender, DetectPackageBeginEventArgs e)
        {
            this.Log(string.Format("PackageId={0}", e.PackageId), LogLevel.Standard);
            Package package = new Package
            {
                Id = e.PackageId
            };
            if (e.PackageId == this.PackageId)
            {
                // The name comes from KnownNames through UiGlobals.ToUi when the package id is
                // mapped there; otherwise it is the WixData DisplayName.
                WixPackage wixPackage = this.WixData.WixPackages.FirstOrDefault((WixPackage x) => x.Package == e.PackageId);
                if (wixPackage != null)
                {
                    package.Name = (this.KnownNames.TryGetValue(wixPackage.Package, out string localized) ? UiGlobals.ToUi(localized) : wixPackage.DisplayName);
                    package.IsInstallable = true;
                    Type testListType;
                    if (this.KnownPackageTests.TryGetValue(wixPackage.Package, out testListType))
                    {
                        package.TestListType = testListType;
                    }
                }
            }
            // Added even when unmatched, so later handlers can find every package that the engine
            // reports.
            this._packages.Add(package);
        }

        /// <summary>
        /// Replaces the engine's requested feature state with the model's PlannedState, which
        /// DetectPackageComplete set and the wizard may have changed. It logs the state before and
        /// after the change. Single throws if the package or feature was not recorded during
        /// detect.
        /// </summary>
        private void Bootstrapper_PlanMsiFeature(object sender, PlanMsiFeatureEventArgs e)
        {
            this.Log(string.Format("PackageId={0} FeatureId={1} State={2}", e.PackageId, e.FeatureId, e.State), LogLevel.Standard);
            Package package = this._packages.Single((Package x) => x.Id == e.PackageId);
            Feature feature = package.Features.Single((Feature x) => x.Id == e.FeatureId);
            e.State = feature.PlannedState;
            this.Log(string.Format("PackageId={0} FeatureId={1} State={2}", e.PackageId, e.FeatureId, e.State), LogLevel.Standard);
        }

        /// <summary>
        /// Creates a Feature whose planned state starts equal to its detected state, then fills its
        /// name, size, visibility, editability and test list from the matching WixData feature.
        /// Features without WixData metadata keep only their id and states.
        /// </summary>
        private void Bootstrapper_DetectMsiFeature(object sender, DetectMsiFeatureEventArgs e)
        {
            this.Log(string.Format("PackageId={0} FeatureId={1} State={2}", e.PackageId, e.FeatureId, e.State), LogLevel.Standard);
            Package package = this._packages.Single((Package x) => x.Id == e.PackageId);
            Feature feature = new Feature
            {
                Id = e.FeatureId,
                DetectedState = e.State,
                PlannedState = e.State
            };
            WixFeature wixFeature = this.WixData.WixFeatures.FirstOrDefault((WixFeature x) => x.Package == e.PackageId && x.Feature == e.FeatureId);
            if (wixFeature != null)
            {
                feature.Name = (this.KnownNames.TryGetValue(wixFeature.Feature, out string localized) ? UiGlobals.ToUi(localized) : wixFeature.Title);
                long size;
                // A Size that does not parse leaves Size at its default, so the feature adds
                // nothing meaningful to the byte totals.
                if (long.TryParse(wixFeature.Size, out size))
                {
                    feature.Size = size;
                }
                int display;
                // TryParse leaves 0 on failure, so a missing or unparsable Display value hides the
                // feature just as "0" does.
                int.TryParse(wixFeature.Display, out display);
                feature.IsVisible = (display != 0);
                int attributeBits;
                // An unparsable Attributes value becomes 0, with no flags set, which makes the
                // feature editable.
                int.TryParse(wixFeature.Attributes, out attributeBits);
                WixFeatureAttributes attributes = (WixFeatureAttributes)attributeBits;
                // Features with UiDisallowAbsent cannot be deselected and are counted in
                // MinimumBytesRequired when planned as Local.
                feature.IsEditable = !attributes.HasAnyFlag(WixFeatureAttributes.UiDisallowAbsent);
                Type testListType;
                if (this.KnownFeatureTests.TryGetValue(wixFeature.Feature, out testListType))
                {
                    feature.TestListType = testListType;
                }
            }
            package.Features.Add(feature);
        }

        /// <summary>
        /// Decides the initial PlannedState of each feature in a bundle package that is not already
        /// Present. Features that cannot be absent go Local. Otherwise a known state from an
        /// installed major-upgrade product is carried over. Otherwise an Absent feature follows its
        /// favor flag, defaulting to Local, and any other feature keeps its detected state.
        /// </summary>
        private void Bootstrapper_DetectPackageComplete(object sender, DetectPackageCompleteEventArgs e)
        {
            this.Log(string.Format("PackageId={0} State={1}", e.PackageId, e.State), LogLevel.Standard);
            // Relies on DetectPackageBegin having recorded the package; Single throws otherwise.
            Package package = this._packages.Single((Package x) => x.Id == e.PackageId);
            package.State = e.State;
            // Present packages and packages missing from WixData keep the planned states set in
            // DetectMsiFeature, which equal the detected states.
            if (this.WixData.WixPackages.Any((WixPackage x) => x.Package == e.PackageId) && package.State != PackageState.Present)
            {
                foreach (Feature feature in package.Features)
                {
                    WixFeature wixFeature = this.WixData.WixFeatures.FirstOrDefault((WixFeature x) => x.Package == e.PackageId && x.Feature == feature.Id);
                    if (wixFeature != null)
                    {
                        int allows;
                        int.TryParse(wixFeature.Attributes, out allows);
                        WixFeatureAttributes attributes = (WixFeatureAttributes)allows;
                        if (attributes.HasFlag(WixFeatureAttributes.UiDisallowAbsent))
                        {
                            feature.PlannedState = FeatureState.Local;
                        }
                        else
                        {
                            // package.IsInstalled is set only by DetectRelatedMsiPackage, so this
                            // lookup applies only to packages with a related installed product.
                            if (package.IsInstalled)
                            {
                                Feature installedFeature = package.InstalledFeatures.FirstOrDefault((Feature x) => x.Id == feature.Id);
                                // An Unknown state from the old product is not carried over; the
                                // feature falls through to the rules below.
                                if (installedFeature != null && installedFeature.DetectedState != FeatureState.Unknown)
                                {
                                    feature.PlannedState = installedFeature.DetectedState;
                                    continue;
                                }
                            }
                            // Example: a feature detected as Absent with FavorSource is planned as
                            // Source, while one with no favor flag is planned as Local.
                            if (feature.DetectedState == FeatureState.Absent)
                            {
                                if (attributes.HasFlag(WixFeatureAttributes.FavorLocal))
                                {
                                    feature.PlannedState = FeatureState.Local;
                                }
                                else if (attributes.HasFlag(WixFeatureAttributes.FavorSource))
                                {
                                    feature.PlannedState = FeatureState.Source;
                                }
                                else if (attributes.HasFlag(WixFeatureAttributes.FavorAdvertise))
                                {
                                    feature.PlannedState = FeatureState.Advertised;
                                }
                                else
                                {
                                    feature.PlannedState = FeatureState.Local;
                                }
                            }
                            else
                            {
                                // A feature already detected as Local, Source or Advertised keeps
                                // that state.
                                feature.PlannedState = feature.DetectedState;
                            }
                        }
                    }
                }
            }
        }

        private void Bootstrapper_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            this.Log(string.Format("Status={0} Result={1} Restart={2}", e.Status, e.Result, e.Restart), LogLevel.Standard);
            this.CurrentPhase = Phase.None;
        }

        /// <summary>
        /// Clearing the flag here means a cancel requested before Apply starts does not affect this
        /// Apply.
        /// </summary>
        private void Bootstrapper_ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            this.Log(string.Empty, LogLevel.Standard);
            this._cancelRequested = false;
            this.CurrentPhase = Phase.Apply;
        }

        private void Bootstrapper_DetectBegin(object sender, DetectBeginEventArgs e)
        {
            this.Log(string.Format("PackageCount={0} Installed={1}", e.PackageCount, e.Installed), LogLevel.Standard);
            this._cancelRequested = false;
            this.CurrentPhase = Phase.Detect;
        }

        private void Bootstrapper_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            this.Log(string.Format("Status={0}", e.Status), LogLevel.Standard);
            this.CurrentPhase = Phase.None;
        }

        private void Bootstrapper_PlanBegin(object sender, PlanBeginEventArgs e)
        {
            this.Log(string.Format("PackageCount={0}", e.PackageCount), LogLevel.Standard);
            this._cancelRequested = false;
            this.CurrentPhase = Phase.Plan;
        }

        private void Bootstrapper_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            this.Log(string.Format("Status={0}", e.Status), LogLevel.Standard);
            this.CurrentPhase = Phase.None;
        }

        /// <summary>
        /// Copies every package log, every package rollback log and the bundle log into the folder
        /// named by PROGRAMDATAFOLDER. It stops quietly when that folder is blank or does not
        /// exist. A failure on one file is logged in CopyLogFile and does not stop the others.
        /// </summary>
        private void CopyLogFiles()
        {
            try
            {
                string folder = this.Engine.FormatString(this.Engine.StringVariables["PROGRAMDATAFOLDER"]);
                if (string.IsNullOrWhiteSpace(folder)) return;
                if (!Directory.Exists(folder)) return;
                foreach (WixPackage package in this.WixData.WixPackages)
                {
                    this.CopyLogFile(folder, package.LogPathVariable);
                    this.CopyLogFile(folder, package.RollbackLogPathVariable);
                }
                this.CopyLogFile(folder, "WixBundleLog");
            }
            catch
            {

            }
        }

        /// <summary>
        /// variableName names an engine variable holding a log path, which is formatted before use.
        /// File.Copy does not overwrite, so when a file of the same name already exists in the
        /// destination the IOException is logged and the existing file is kept.
        /// </summary>
        private void CopyLogFile([Localizable(false)] string configurationDirectory, [Localizable(false)] string variableName)
        {
            try
            {
                if (!this.Engine.StringVariables.Contains(variableName)) return;
                string path = this.Engine.StringVariables[variableName];
                path = this.Engine.FormatString(path);
                // Variables that point to no file are skipped without logging, for example when a
                // package was never executed.
                if (string.IsNullOrWhiteSpace(path) || !File.Exists(path)) return;
                string fileName = Path.GetFileName(path);
                string destination = Path.Combine(configurationDirectory, fileName);
                File.Copy(path, destination);
            }
            catch (Exception ex)
            {
                this.Log(string.Format("Exception Message={0} HResult={1} Source={2}", ex.Message, ex.HResult, ex.Source), LogLevel.Error);
            }
        }

        /// <summary>
        /// Applies command-line overrides of the form NAME=value. Only names listed in
        /// WixOverridableVariables are accepted, each value is parsed to the type given by
        /// WixVariables.TypeMap (string by default), and it is written only when the engine already
        /// has a variable of that type. Every accepted value is also returned keyed by name.
        /// </summary>
        private Dictionary<string, object> ParseArgs()
        {
            var args = this.Command.GetCommandLineArgs();
            var vars = new Dictionary<string, object>();

            foreach (var arg in args)
            {
                // Splitting at the first '=' only keeps later '=' characters in the value, so
                // "PATH=a=b" gives the name PATH and the value "a=b".
                string[] pair = arg.Split(new[] { '=' }, 2);
                if (pair.Length > 0)
                {
                    string variable = pair[0];
                    // Names are compared with !=, which is ordinal and case-sensitive, so
                    // "installfolder" does not match "INSTALLFOLDER" and is rejected with a log
                    // entry.
                    if (WixData.WixOverridableVariables.All(x => x.Name != variable))
                    {
                        Log(string.Format("Unable to set non overridable variable {0}", variable));
                    }
                    else
                    {
                        // An argument without '=' gets a null value; a string variable receives
                        // null, and a numeric or version variable fails to parse and is logged.
                        string varValue = pair.Length > 1 ? pair[1] : null;
                        Type type;
                        if (!WixVariables.TypeMap.TryGetValue(variable, out type))
                        {
                            type = typeof(string);
                        }
                        // If the engine has no variable of the mapped type under this name, the
                        // argument falls through every branch below and is ignored without a log
                        // entry.
                        if (type == typeof(string) && base.Engine.StringVariables.Contains(variable))
                        {
                            vars.Add(variable, varValue);
                            TryUpdateVariable(base.Engine.StringVariables, variable, varValue);
                        }
                        else
                        {
                            if (type == typeof(long) && base.Engine.NumericVariables.Contains(variable))
                            {
                                long numValue;
                                if (long.TryParse(varValue, out numValue))
                                {
                                    vars.Add(variable, numValue);
                                    TryUpdateVariable(base.Engine.NumericVariables, variable, numValue);
                                }
                                else
                                {
                                    Log(string.Format("Unable to parse overridable variable value {0}={1}", variable, varValue), LogLevel.Error);
                                }
                            }
                            else
                            {
                                if (type == typeof(Version) && base.Engine.VersionVariables.Contains(variable))
                                {
                                    Version versValue;
                                    if (Version.TryParse(varValue, out versValue))
                                    {
                                        vars.Add(variable, versValue);
                                        TryUpdateVariable(base.Engine.VersionVariables, variable, versValue);
                                    }
                                    else
                                    {
                                        Log(string.Format("Unable to parse overridable variable value {0}={1}", variable, varValue),
                                            LogLevel.Error);
                                    }
                                }
                                // This is a separate check from the Version branch, but the mapped
                                // type can match only one of them, so at most one branch applies.
                                if (type == typeof (SecureString) && Engine.SecureStringVariables.Contains(variable))
                                {
                                    try
                                    {
                                        // The plain text from the command line is converted to a
                                        // SecureString before it is stored in both the engine and
                                        // the returned dictionary.
                                        var secure = CredUiHelper.StringToSecureString(varValue);
                                        vars.Add(variable, secure);
                                        TryUpdateVariable(Engine.SecureStringVariables, variable, (SecureString)secure);
                                    }
                                    catch (Exception e)
                                    {
                                        Log(string.Format("Unable to set overridable variable {0} {1} {2} {3}", variable, e.Message, e.HResult, e.StackTrace), LogLevel.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return vars;
        }

        /// <summary>
        /// Writes a value into any of the engine's typed variable collections and logs the outcome.
        /// A failure is logged and reported as false instead of being thrown.
        /// </summary>
        private bool TryUpdateVariable<T>(Engine.Variables<T> variables, string variable, T value)
        {
            try
            {
                variables[variable] = value;
                // The value is formatted with ToString, so a SecureString logs only its type name
                // and not its contents, while string, numeric and version values are logged as
                // they are.
                Log(string.Format("Set overridable variable ({0}) {1}={2}", typeof(T).Name, variable, value));
                return true;
            }
            catch (Exception e)
            {
                Log(string.Format("Unable to set overridable variable ({0}) {1}={2} {3} {4} {5}", typeof(T).Name, variable, value, e.Message, e.HResult, e.StackTrace), LogLevel.Error);
                return false;
            }
        }
    }
}
