/*
 * Holds a sample of raw bytes from a data source and decodes it to Text with the selected code
 * page. It also edits the three rules that mark transaction start, transaction end and the data
 * id. Setting Data or CodePage to a new value re-decodes Text and then calls UpdateState. The
 * three RuleEditor sub-models are registered for change tracking and indexed in Editors by their
 * flag, and GetRuleEditor and ResetRuleEditors walk that index. Commands copy a selected string
 * into the start or end rule as plain text, or pick the line ending that occurs most often in
 * Text.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Infrastructure.Utililities;

    using CentralServer;
    using Garvanex.Infrastructure.Extensions;

    public class DataProfileEditor : ChangeableViewModel
    {
        [TrackChanges(TrackChangesDetectionOptions.DirectSubModel)]
        public RuleEditor TransactionStartRuleEditor { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.DirectSubModel)]
        public RuleEditor TransactionEndRuleEditor { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.DirectSubModel)]
        public RuleEditor DataIdRuleEditor { get; private set; }

        /// <summary>
        /// Maps each rule type flag to its editor; it is filled once in the constructor and is the
        /// table GetRuleEditor and ResetRuleEditors iterate.
        /// </summary>
        public readonly IDictionary<PosConfigRuleFlags, RuleEditor> Editors;

        /// <summary>
        /// Each key is the literal separator string and each value its display name; CR+LF is
        /// listed before LF and CR, which decides ties in ExecuteDetectLineEndingCommand.
        /// </summary>
        public readonly IList<ILookupEntry> LineEndings;

        public ICommand DetectLineEndingCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public int CodePage
        {
            get
            {
                return _codePage;
            }

            set
            {
                // Text is derived from _bytes and the code page, so it is refreshed only when
                // SetField reports a real change; a code page that Encoding.GetEncoding does not
                // know makes this setter throw.
                if (SetField(ref _codePage, value))
                {
                    Text = ProcessText(_bytes);
                    UpdateState();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public byte[] Data
        {
            get
            {
                return _bytes;
            }

            set
            {
                // Same refresh as for CodePage; assigning a null array makes Encoding.GetString
                // throw.
                if (SetField(ref _bytes, value))
                {
                    Text = ProcessText(_bytes);
                    UpdateState();
                }
            }
        }

        /// <summary>
        /// Data in code with CodePage encode.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Text { get; private set; }

        public string LineEnding
        {
            get
            {
                return _lineEnding;
            }

            set
            {
                SetProperty2(ref _lineEnding, value, "LineEnding");
            }
        }

        public ICommand SetTransactionStartCommand { get; private set; }

        public ICommand SetTransactionEndCommand { get; private set; }

        public DataProfileEditor()
        {
            Editors = new Dictionary<PosConfigRuleFlags, RuleEditor>();

            LineEndings = new List<ILookupEntry>
                              {
                                  new LookupEntry<string>("\r\n", "CR+LF"),
                                  new LookupEntry<string>("\n", "LF"), 
                                  new LookupEntry<string>("\r", "CR")
                              };

            // Starts from an empty buffer so ProcessText never gets null before Data is first
            // assigned.
            _bytes = new byte[0];

            Validation = ValidationType.AutomaticIdv;

            // The start and end rules default to plain text and let the user toggle the regex
            // flag; the id rule defaults to a regex and its flag cannot be toggled.
            TransactionStartRuleEditor = new RuleEditor(PosConfigRuleFlags.StartRecord, false, true);
            RegisterSubModel(() => TransactionStartRuleEditor);
            Editors.Add(PosConfigRuleFlags.StartRecord, TransactionStartRuleEditor);

            TransactionEndRuleEditor = new RuleEditor(PosConfigRuleFlags.EndRecord, false, true);
            RegisterSubModel(() => TransactionEndRuleEditor);
            Editors.Add(PosConfigRuleFlags.EndRecord, TransactionEndRuleEditor);

            DataIdRuleEditor = new RuleEditor(PosConfigRuleFlags.ExtractId, true, false);
            RegisterSubModel(() => DataIdRuleEditor);
            Editors.Add(PosConfigRuleFlags.ExtractId, DataIdRuleEditor);

            RegisterCommand(SetTransactionStartCommand = new HardCommand(ExecuteSetTransactionStartCommand, CanExecuteSetTransactionStartCommand));
            RegisterCommand(SetTransactionEndCommand = new HardCommand(ExecuteSetTransactionEndCommand, CanExecuteSetTransactionEndCommand));
            RegisterCommand(DetectLineEndingCommand = new HardCommand(ExecuteDetectLineEndingCommand, CanExecuteDetectLineEndingCommand));
        }

        /// <summary>
        /// Returns the first editor whose flag is fully set in rule.Flags, or null when none
        /// matches; extra bits such as IgnoreCase or RegExp do not stop a match, because HasFlag
        /// only tests that the key's bits are present.
        /// </summary>
        public RuleEditor GetRuleEditor(DataSourceProfilePosConfig.Rule rule)
        {
            foreach (var pair in Editors)
            {
                if (rule.Flags.HasFlag(pair.Key))
                {
                    return pair.Value;
                }
            }

            return null;
        }

        public void ResetRuleEditors()
        {
            foreach (var pair in Editors)
            {
                pair.Value.Reset();
            }
        }

        /// <summary>
        /// Enabled only when Text contains at least one of the listed endings.
        /// </summary>
        private bool CanExecuteDetectLineEndingCommand()
        {
            return LineEndings.Any(lookupEntry => Text.Contains((string)lookupEntry.Key));
        }

        /// <summary>
        /// The first entry is always taken at the start, even with a count of 0, and the max &gt; 0
        /// test then leaves LineEnding unchanged when nothing was found. The strict &gt; keeps the
        /// earlier entry on a tie, so CR+LF wins over LF and CR when their counts are equal.
        /// </summary>
        private void ExecuteDetectLineEndingCommand()
        {
            string foundLineEnding = null;
            int max = 0;

            foreach (var lookupEntry in LineEndings)
            {
                var ending = (string)lookupEntry.Key;
                int count = Text.Count(ending);
                if (foundLineEnding == null || count > max)
                {
                    foundLineEnding = ending;
                    max = count;
                }
            }

            if (max > 0)
            {
                LineEnding = foundLineEnding;
            }
        }

        /// <summary>
        /// The parameter is the text to copy; a non-string or an empty string disables the command.
        /// </summary>
        private bool CanExecuteSetTransactionStartCommand(object parameter)
        {
            var text = parameter as string;
            return !string.IsNullOrEmpty(text);
        }

        private void ExecuteSetTransactionStartCommand(object parameter)
        {
            var text = parameter as string;
            // The copied selection is stored as a plain-text rule, so the regex flag is cleared
            // along with setting the text.
            TransactionStartRuleEditor.Text = text;
            TransactionStartRuleEditor.IsRegExp = false;
        }

        private bool CanExecuteSetTransactionEndCommand(object parameter)
        {
            var text = parameter as string;
            return !string.IsNullOrEmpty(text);
        }

        private void ExecuteSetTransactionEndCommand(object parameter)
        {
            var text = parameter as string;
            TransactionEndRuleEditor.Text = text;
            TransactionEndRuleEditor.IsRegExp = false;
        }

        /// <summary>
        /// Decodes with the current CodePage property, not a value passed in.
        /// </summary>
        public string ProcessText(byte[] bytes)
        {
            return Encoding.GetEncoding(CodePage).GetString(bytes);
        }

        private byte[] _bytes;

        /// <summary>
        /// Only the code page and the line ending are marked for change tracking; the sample bytes
        /// in _bytes are not.
        /// </summary>
        [TrackChanges]
        private int _codePage;

        [TrackChanges]
        private string _lineEnding;
    }
}
