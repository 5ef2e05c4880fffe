/*
 * Edits a run-program action whose settings travel as one RunProgramData serialized in the
 * action's Parameters string. Load reads that data only for an action of this type: an existing
 * action of another type is left untouched, and a new action of another type starts from empty
 * data. After each load, change tracking is reset so the loaded values count as unchanged. Save
 * lets the base write its part first, then encodes the data onto the action. Setters go through
 * SetProperty2 so that tracking and validation see each edit.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// ViewModel for <see cref="RunProgramActionDetailView"/>: the program the server starts, its arguments and how its
    /// window shows. The action has no target.
    /// </summary>
    public class RunProgramActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Replaced as a whole on each Load. The tracking and validation lambdas read this field
        /// anew every time, so they follow the replacement.
        /// </summary>
        private RunProgramData _data;

        public RunProgramActionDetailViewModel()
            : base(ActionTypes.RunProgram)
        {
            _data = new RunProgramData();
            // A null, empty or all-blank path fails this rule.
            AddValidationRule(() => FilePath, () => this, x => !string.IsNullOrWhiteSpace(x.FilePath), x => Resources.RunProgramActionDetailViewModel_FilePathField_Error);
            TrackChanges(() => _data.FilePath);
            TrackChanges(() => _data.Arguments);
            TrackChanges(() => _data.WindowMode);
        }

        public IList<ILookupEntry> WindowModes
        {
            get { return Globals.Lookups.RunProgramWindowModes; }
        }

        public string FilePath
        {
            get { return _data.FilePath; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.FilePath, x => _data.FilePath = x, value, "FilePath"); }
        }

        public string Arguments
        {
            get { return _data.Arguments; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.Arguments, x => _data.Arguments = x, value, "Arguments"); }
        }

        /// <summary>
        /// Typed as object for the lookup editor's EditValue. Any value that is not a
        /// RunProgramWindowMode, null included, is stored as Normal.
        /// </summary>
        public object WindowMode
        {
            get { return _data.WindowMode; }
            [UsedImplicitly]
            set { SetProperty2(() => _data.WindowMode, x => _data.WindowMode = x, value is RunProgramWindowMode ? (RunProgramWindowMode)value : RunProgramWindowMode.Normal, "WindowMode"); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type returns before base.Load, so neither the base
            // state nor _data changes.
            if (!resource.IsNew() && action.ActionType != _actionType)
            {
                return;
            }
            base.Load(resource, response);
            // A new action whose type differs, for example a new SendMail action, gets fresh
            // RunProgramData instead of parsing parameters meant for another type.
            _data = action.ActionType == _actionType ? ParameterHelper.Deserialize<RunProgramData>(action.Parameters) : new RunProgramData();
            // Must follow the replacement of _data so that the deserialized values become the
            // unchanged baseline.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            ParameterHelper.Encode(_data, (CentralServer.Action)resource);
        }

        protected override string GenerateTitle()
        {
            // With no target, the first format argument is an empty string.
            string targetName = Target != null ? Target.Title : string.Empty;
            string actionName = Utils.GetDisplayName(_actionType);
            // The format receives the target title, the action's display name and the program
            // path, in that order.
            return string.Format(Resources.RunProgramActionDetailViewModel_GenerateTitle_Format, targetName, actionName, FilePath);
        }
    }
}
