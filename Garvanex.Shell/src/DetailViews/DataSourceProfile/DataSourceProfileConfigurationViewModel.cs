/*
 * Edits how a data-source profile parses incoming data: the character set, the line separator and
 * a set of rule editors, all held in DataProfileEditor. Sample bytes can be loaded into that
 * editor from a file, or received live from a data source over a server connection, and the Test
 * command runs PosDataParser over them. Load(resource, response) copies the profile's config into
 * the editor, and Save builds a fresh config from it through GetConfig. A live session starts in
 * ExecuteLoadFromDataProfileCommand, which creates _receiver and ActiveConnection.
 * DataReceiverHandlerDataReceived then appends each chunk and raises DataUpdated, and
 * ExecuteStopCommand or a lost connection tears the session down. IsReceivingData lets either the
 * load commands or the stop command run, never both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CentralServer;
using CentralServer.ServerConnection;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The parameterless Load override reads _resource, so Load(resource, response) must have run
    /// before it.
    /// </summary>
    [View(typeof(DataSourceProfileConfigurationPageView))]
    public class DataSourceProfileConfigurationViewModel : PageViewModel, ISaveLoadUpdateRequest
    {
        /// <summary>
        /// Created once and reused for every receiver this page creates; its DataReceived event is
        /// the only route by which live bytes reach the editor.
        /// </summary>
        private readonly DataSourceDataReceiverHandler _dataReceiverHandler;
        /// <summary>
        /// Ids of the data sources added to the current _receiver; ExecuteStopCommand drains this
        /// list, removing each id from the receiver before disposing it.
        /// </summary>
        private readonly List<int> _dataSources;
        private DataSourceProfileViewModel _parent;
        /// <summary>
        /// Set to zero when a receive session starts and grown by the length of each received
        /// chunk.
        /// </summary>
        private long _receivedBytesInLastSession;
        /// <summary>
        /// Non-null only between ExecuteLoadFromDataProfileCommand and ExecuteStopCommand.
        /// </summary>
        private DataSourceDataReceiver _receiver;
        private CentralServer.DataSourceProfile _resource;
        /// <summary>
        /// Shared through GarvanexConnection.RefCounter; this page disconnects and disposes it only
        /// when its removed reference was the last one.
        /// </summary>
        private GarvanexConnection ActiveConnection;

        public DataSourceProfileConfigurationViewModel(DataSourceProfileViewModel parent)
        {
            Validation = ValidationType.None | ValidationType.OnChanges;

            _dataSources = new List<int>();
            _dataReceiverHandler = new DataSourceDataReceiverHandler();
            _dataReceiverHandler.DataReceived += DataReceiverHandlerDataReceived;
            _parent = parent;

            // Seeding the system default code page means a new profile already passes the CodePage
            // != 0 rule registered below.
            DataProfileEditor = new DataProfileEditor { CodePage = Encoding.Default.CodePage };
            RegisterSubModel(() => DataProfileEditor);

            var loadFromDataProfile = new HardCommand(ExecuteLoadFromDataProfileCommand, CanExecuteLoadFromDataProfileCommand);
            LoadFromDataProfileCommand = loadFromDataProfile;
            RegisterCommand(loadFromDataProfile);

            var loadFromFile = new HardCommand(ExecuteLoadFromFileCommand, CanExecuteLoadFromFileCommand);
            LoadFromFileCommand = loadFromFile;
            RegisterCommand(loadFromFile);

            // The stop command's can-execute is the reverse of the two load commands', so starting
            // or stopping a session switches which of them is available.
            var stop = new HardCommand(ExecuteStopCommand, CanExecuteStopCommand);
            StopCommand = stop;
            RegisterCommand(stop);

            var clear = new HardCommand(ExecuteClearCommand, CanExecuteClearCommand);
            ClearCommand = clear;
            RegisterCommand(clear);

            var testCommand = new HardCommand(ExecuteTestCommand, CanExecuteTestCommand);
            TestCommand = testCommand;
            RegisterCommand(testCommand);

            // A code page of 0 and a null or empty line ending are both rejected; this is the only
            // check on these two fields.
            DataProfileEditor.AddValidationRule(() => DataProfileEditor.CodePage, () => this, (x) => x.DataProfileEditor.CodePage != 0, (x) => String.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            DataProfileEditor.AddValidationRule(() => DataProfileEditor.LineEnding, () => this, (x) => !String.IsNullOrEmpty(x.DataProfileEditor.LineEnding), (x) => String.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // Only the transaction start text is required; the end and data-id texts may stay
            // empty and are then checked only when marked as regular expressions.
            DataProfileEditor.TransactionStartRuleEditor.AddValidationRule(() => DataProfileEditor.TransactionStartRuleEditor.Text, () => this, (x) => !String.IsNullOrEmpty(x.DataProfileEditor.TransactionStartRuleEditor.Text), (x) => String.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // The predicate fills this captured variable through its out parameter and the message
            // lambda reads it later, so the message is only meaningful after the predicate has
            // run. The two rules below follow the same pattern.
            string transactionStartRegExpValidationMessage = null;
            DataProfileEditor.TransactionStartRuleEditor.AddValidationRule(() => DataProfileEditor.TransactionStartRuleEditor.Text, () => this, x => !DataProfileEditor.TransactionStartRuleEditor.IsRegExp || ValidateRegexp(DataProfileEditor.TransactionStartRuleEditor.Text, DataProfileEditor.TransactionStartRuleEditor.IsCaseSensitive, out transactionStartRegExpValidationMessage), x => String.Format(transactionStartRegExpValidationMessage));

            string transactionEndRegExpValidationMessage = null;
            DataProfileEditor.TransactionEndRuleEditor.AddValidationRule(() => DataProfileEditor.TransactionEndRuleEditor.Text, () => this, x => !DataProfileEditor.TransactionEndRuleEditor.IsRegExp || ValidateRegexp(DataProfileEditor.TransactionEndRuleEditor.Text, DataProfileEditor.TransactionEndRuleEditor.IsCaseSensitive, out transactionEndRegExpValidationMessage), x => String.Format(transactionEndRegExpValidationMessage));

            string dataIdRegExpValidationMessage = null;
            DataProfileEditor.DataIdRuleEditor.AddValidationRule(() => DataProfileEditor.DataIdRuleEditor.Text, () => this, x => !DataProfileEditor.DataIdRuleEditor.IsRegExp || ValidateRegexp(DataProfileEditor.DataIdRuleEditor.Text, DataProfileEditor.DataIdRuleEditor.IsCaseSensitive, out dataIdRegExpValidationMessage), x => String.Format(dataIdRegExpValidationMessage));

            string transactionEndValidationMessage = null;
            // A second rule on the end text compares it with the start text; see
            // ValidateTransactionEnd.
            DataProfileEditor.TransactionEndRuleEditor.AddValidationRule(() => DataProfileEditor.TransactionEndRuleEditor.Text, () => this, x => ValidateTransactionEnd(out transactionEndValidationMessage), x => String.Format(transactionEndValidationMessage));
            // The page counts as changed for as long as IsNew is true, which Load() sets when the
            // resource Id is negative.
            RegisterGetIsChangedDelegate(() => IsNew);
        }

        /// <summary>
        /// Yields a source for each registered submodel key, followed by every source that submodel
        /// reports itself, so nested editors are included depth-first.
        /// </summary>
        public override IEnumerable<DataObjectSource> GetDataObjectSources()
        {
            foreach (var item in Submodels)
            {
                yield return new DataObjectSource(this, item.Key);
                foreach (var subitem in item.Value.GetDataObjectSources())
                    yield return subitem;
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.Value)]
        public DataProfileEditor DataProfileEditor { get; private set; }

        public ICommand LoadFromDataProfileCommand { get; private set; }
        public ICommand LoadFromFileCommand { get; private set; }
        public ICommand StopCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsReceivingData { get; private set; }
        public string Text { get { return DataProfileEditor.Text; } }
        public ICommand TestCommand { get; private set; }

        /// <summary>
        /// Throws InvalidCastException if resource is not a DataSourceProfile. Old rule editors are
        /// reset before the loop, so editors whose rule is absent from the config do not keep stale
        /// values.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.DataSourceProfile)resource;
            var config = _resource.GetConfigAsPos();

            DataProfileEditor.CodePage = config.CharacterSet;
            DataProfileEditor.LineEnding = config.LineSeparator;

            // Removing rule editors
            DataProfileEditor.ResetRuleEditors();

            foreach (var rule in (config).Rules)
            {
                // Rules for which GetRuleEditor returns null are skipped and do not reach the
                // editor.
                var ruleEditor = DataProfileEditor.GetRuleEditor(rule);
                if (ruleEditor != null)
                {
                    // This changes the rule object itself: a rule with Flags = Save becomes Save |
                    // RegExp, so its editor presents it as a regular expression.
                    if (rule.Flags.HasFlag(PosConfigRuleFlags.Save))
                        rule.Flags |= PosConfigRuleFlags.RegExp;
                    ruleEditor.SetRule(rule);
                }
            }
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var dataSourceProfile = (CentralServer.DataSourceProfile)resource;
            var config = GetConfig();
            dataSourceProfile.SetPosConfig(config);
        }

        /// <summary>
        /// Builds a new config from the editor's current state; editors whose GetRule returns null
        /// add no rule. It is used by both Save and ProcessData, so the test dialog parses exactly
        /// what would be saved.
        /// </summary>
        private DataSourceProfilePosConfig GetConfig()
        {
            var config = new DataSourceProfilePosConfig { CharacterSet = DataProfileEditor.CodePage, LineSeparator = DataProfileEditor.LineEnding };
            foreach (var editor in DataProfileEditor.Editors)
            {
                var rule = editor.Value.GetRule();
                if (rule != null)
                    config.Rules.Add(rule);
            }
            return config;
        }

        private bool CanExecuteTestCommand()
        {
            return true;
        }

        /// <summary>
        /// Parses the current sample data with the current, possibly unsaved settings and shows the
        /// resulting PosData list in a TestView.
        /// </summary>
        private void ExecuteTestCommand()
        {
            var list = ProcessData();
            
            var model = new TestViewModel();
            model.SetData(list);

            var view = new TestView { ViewModel = model };

            DialogUtils.ShowDialogView(view, false, FormStartPosition.CenterParent, null, FormWindowState.Normal);
        }

        private IList<PosData> ProcessData()
        {
            var config = GetConfig();

            // The using block disposes the parser after ProcessData returns its list.
            using (var parser = new PosDataParser(config))
                return parser.ProcessData(DataProfileEditor.Data);
        }

        /// <summary>
        /// Validates regexp. Return valid state and translated error message
        /// </summary>
        private bool ValidateRegexp(string regExp, bool caseSensitive, out string errorMessage)
        {
            var sw = Stopwatch.StartNew();
            // RegExp is always set and IgnoreCase is added only when caseSensitive is false; for
            // example, caseSensitive = false gives RegExp | IgnoreCase.
            var flags = PosConfigRuleFlags.None;
            flags |= PosConfigRuleFlags.RegExp;

            if (!caseSensitive)
                flags |= PosConfigRuleFlags.IgnoreCase;

            var rule = new DataSourceProfilePosConfig.Rule
            {
                Flags = flags,
                Text = regExp
            };

            string dummy;
            // A false result and any exception from ValidateRule both end in the catch, so the
            // user sees one generic translated message, and the parser's own text in dummy is
            // discarded.
            try
            {
                if (!PosDataParser.ValidateRule(rule, out dummy)) 
                    throw new Exception();
            }
            catch
            {
                errorMessage = Resources.DataSourceProfileConfigurationViewModel_ValidateRegexp_ErrorInRegexp;
                return false;
            }
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Only the combination of the transaction start and end rules is checked here; each rule's
        /// own text is checked by the rules registered in the constructor.
        /// </summary>
        private bool ValidateTransactionEnd(out string transactionStartValidationMessage)
        {
            // Plain-text case: a null or empty text on either side passes, because a missing start
            // text is reported by its own required-field rule.
            if (!DataProfileEditor.TransactionStartRuleEditor.IsRegExp && !DataProfileEditor.TransactionEndRuleEditor.IsRegExp)
            {
                if (DataProfileEditor.TransactionStartRuleEditor.Text == null || DataProfileEditor.TransactionEndRuleEditor.Text == null)
                {
                    transactionStartValidationMessage = null;
                    return true;
                }
                if (DataProfileEditor.TransactionStartRuleEditor.Text == ""  || DataProfileEditor.TransactionEndRuleEditor.Text == "")
                {
                    transactionStartValidationMessage = null;
                    return true;
                }
                // Start "ABC" with end "B" fails here. Identical texts such as "AB" and "AB" also
                // fail here, since a string contains itself.
                if (DataProfileEditor.TransactionStartRuleEditor.Text.Contains(DataProfileEditor.TransactionEndRuleEditor.Text))
                {
                    transactionStartValidationMessage = string.Format(Resources.DataSourceProfileConfigurationViewModel_Validate_TransactionStart_Contains_TransactionEnd, DataProfileEditor.TransactionStartRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)), DataProfileEditor.TransactionEndRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)));
                    return false;
                }
                // End "XABCX" with start "ABC" fails here, because the end text contains the whole
                // start text.
                if (DataProfileEditor.TransactionEndRuleEditor.Text.Contains(DataProfileEditor.TransactionStartRuleEditor.Text))
                {
                    transactionStartValidationMessage = string.Format(Resources.DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Is_Part_Of_TransactionStart, DataProfileEditor.TransactionStartRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)), DataProfileEditor.TransactionEndRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)));
                    return false;
                }
            }

            // Regex case: two identical patterns fail only when their case sensitivity also
            // matches, so the same pattern with different case flags passes. A mix of one regex
            // and one plain rule is never rejected.
            if (DataProfileEditor.TransactionStartRuleEditor.IsRegExp && DataProfileEditor.TransactionEndRuleEditor.IsRegExp && DataProfileEditor.TransactionStartRuleEditor.Text.Equals(DataProfileEditor.TransactionEndRuleEditor.Text))
            {
                if (DataProfileEditor.TransactionStartRuleEditor.IsCaseSensitive.Equals(DataProfileEditor.TransactionEndRuleEditor.IsCaseSensitive))
                {
                    transactionStartValidationMessage = string.Format(Resources.DataSourceProfileConfigurationViewModel_Validate_TransactionEnd_Equals_TransactionStart, DataProfileEditor.TransactionStartRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)), DataProfileEditor.TransactionEndRuleEditor.GetFieldName(ReflectionHelpers.GetPropertyName((RuleEditor x) => x.Text)));
                    return false;
                }
            }
            transactionStartValidationMessage = null;
            return true;
        }

        private bool CanExecuteClearCommand()
        {
            return true;
        }

        /// <summary>
        /// Allowed even while receiving; the next received chunk is then appended to the empty
        /// array.
        /// </summary>
        private void ExecuteClearCommand()
        {
            DataProfileEditor.Data = new byte[]{};
        }

        private bool CanExecuteLoadFromFileCommand()
        {
            return !IsReceivingData;
        }

        /// <summary>
        /// The file's contents replace the sample data rather than being appended to it. Nothing
        /// happens if the dialog is not confirmed with OK.
        /// </summary>
        private void ExecuteLoadFromFileCommand()
        {
            var fileDialog = new OpenFileDialog
            {
                Title = Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Select_file,
                InitialDirectory = Convert.ToString(Environment.SpecialFolder.Personal),
                Filter = Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files,
                FilterIndex = 1
            };
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;

            var filePath = fileDialog.FileName;
            DataProfileEditor.Data = File.ReadAllBytes(filePath);

            UpdateState();
        }

        private bool CanExecuteStopCommand()
        {
            return IsReceivingData;
        }

        /// <summary>
        /// The can-execute check ensures IsReceivingData is true, so _receiver is set when this
        /// runs. The ids are removed front to back until the list is empty.
        /// </summary>
        private void ExecuteStopCommand()
        {
            while (_dataSources.Count > 0)
            {
                _receiver.RemoveDataSource(_dataSources[0]);
                _dataSources.RemoveAt(0);
            }
            _receiver.Dispose();
            _receiver = null;

            if (ActiveConnection != null)
            {
                ActiveConnection.StateChanged -= ActiveActiveConnectionStateChanged;
                // When other references to the connection remain, it stays open and the field
                // keeps pointing at it, but its StateChanged handler has already been removed.
                if (GarvanexConnection.RefCounter.RemoveReference(ActiveConnection) == 0)
                {
                    ActiveConnection.Disconnect();
                    ActiveConnection.Dispose();
                    ActiveConnection = null;
                }
            }
            IsReceivingData = false;
            UpdateState();
        }

        private bool CanExecuteLoadFromDataProfileCommand()
        {
            return !IsReceivingData;
        }

        /// <summary>
        /// Returns without changes if no data source is selected. Each session watches exactly one
        /// data source, whose id is recorded in _dataSources so the stop command can remove it.
        /// </summary>
        private void ExecuteLoadFromDataProfileCommand()
        {
            IResource value = new Resource { Id = 0 };
            if (!Common.Utils.SelectDataSource(ref value, false))
                return;

            var dataSource = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.DataSource>(value.Id);
            ActiveConnection = Globals.OpenConnection(dataSource.ServerId);
            ActiveConnection.StateChanged += ActiveActiveConnectionStateChanged;

            var dataManager = ActiveConnection.DataManager;
            _receiver = dataManager.ConfigurationManager.CreateDataSourceDataReceiver(_dataReceiverHandler);
            // The byte counter restarts for each session, while DataProfileEditor.Data keeps any
            // bytes already loaded, so new data is appended to them.
            _receivedBytesInLastSession = 0;
            _receiver.AddDataSource(dataSource.Id);
            _dataSources.Add(dataSource.Id);

            IsReceivingData = true;
            UpdateState();
        }

        private void ActiveActiveConnectionStateChanged(object sender, EventArgs e)
        {
            // A disconnect during a session runs the stop command, which releases the receiver and
            // this page's reference to the connection.
            if ((!ActiveConnection.IsConnected) && IsReceivingData)
            {
                StopCommand.Execute(null);
            }
        }

        private void DataReceiverHandlerDataReceived(object sender, DataSourceDataReceiverHandler.DataReceivedEventArgs e)
        {
            _receivedBytesInLastSession += e.Data.LongLength;

            // The old bytes and the new chunk are copied into a new array. For example, 10
            // existing bytes and a 4-byte chunk give a 14-byte array with the chunk at offset 10.
            var dstData = new byte[DataProfileEditor.Data.Length + e.Data.Length];
            Buffer.BlockCopy(DataProfileEditor.Data, 0, dstData, 0, DataProfileEditor.Data.Length);
            Buffer.BlockCopy(e.Data, 0, dstData, DataProfileEditor.Data.Length, e.Data.Length);
            DataProfileEditor.Data = dstData;

            // Listeners get only the decoded text of the new chunk and its length in bytes, not
            // the whole buffer.
            OnTextAppended(new DataUpdatedArgs(DataProfileEditor.ProcessText(e.Data), e.Data.Length));
        }

        public event EventHandler<DataUpdatedArgs> DataUpdated;

        protected virtual void OnTextAppended(DataUpdatedArgs e)
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot lead to a call on null.
            var handler = DataUpdated;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Text is the decoded text of one received chunk, and Length is that chunk's size in
        /// bytes, which can differ from Text.Length.
        /// </summary>
        public class DataUpdatedArgs : EventArgs
        {
            public DataUpdatedArgs(string text, int length)
            {
                Text = text;
                Length = length;
            }

            public string Text { get; private set; }
            public int Length { get; private set; }
        }

        public override void Load()
        {
            // A negative Id marks a resource that has not been saved yet. Change tracking is reset
            // after that, so the values just loaded count as unchanged.
            IsNew = _resource.Id < 0;
            ResetChanges();
            UpdateState();
        }
    }
}
