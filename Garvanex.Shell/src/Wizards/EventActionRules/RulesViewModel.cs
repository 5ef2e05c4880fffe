/*
 * Grid view model for the rule wizard that applies bulk edits to whichever RuleGridItem rows are
 * selected. Each Set command preselects a value in its dialog only when every selected rule that
 * has one agrees on it. If the dialog returns true, the command writes the result into every
 * selected rule and then resets the bindings so the rows redraw. Condition, schedule and parameter
 * edits also call ParentViewModel.Requery, so ParentViewModel must be assigned before these
 * commands run. The parameter command also needs a single ParamType shared by the whole selection,
 * and CanExecuteParam1Command pushes that type into Param1CommandProperty for display.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Helpers;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using System;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class RulesViewModel : ItemSourceViewModel<RuleGridItem>
    {
        public RulesViewModel()
        {
            RegisterCommand(SetConditionCommand = new HardCommand(ExecuteSetConditionCommand, CanExecuteSetConditionCommand));
            RegisterCommand(SetScheduleCommand = new HardCommand(ExecuteSetScheduleCommand, CanExecuteSetScheduleCommand));
            RegisterCommand(SetDelayTimerCommand = new HardCommand(ExecuteSetTimerCommand, CanExecuteSetTimerCommand));
            RegisterCommand(ResetCommand = new HardCommand(ExecuteResetCommand, CanExecuteResetCommand));
            RegisterCommand(Param1Command = new HardCommand(ExecuteParam1Command, CanExecuteParam1Command));

            // The Updating handler is attached before Reset, so any Updating raised by Reset
            // already reaches it and fills in the text and image for None.
            Param1CommandProperty = new ImageTextProperty(null);
            Param1CommandProperty.Updating += Param1CommandProperty_Updating;
            Param1CommandProperty.Reset(ParamType.None);
        }

        public ICommand SetConditionCommand { get; private set; }

        public ICommand SetScheduleCommand { get; private set; }

        public ICommand SetDelayTimerCommand { get; private set; }

        public ICommand ResetCommand { get; private set; }

        public ImageTextProperty Param1CommandProperty { get; private set; }
        public ICommand Param1Command { get; private set; }

        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        /// <summary>
        /// First() throws when the ParamType has no ImageTypeAttribute, so every value assigned to
        /// Param1CommandProperty needs one.
        /// </summary>
        private void Param1CommandProperty_Updating(object sender, System.EventArgs e)
        {
            var type = (ParamType)Param1CommandProperty.Value;
            Param1CommandProperty.Text = type.GetEnumDisplayName();
            Param1CommandProperty.Image = ImageHelper.GetImage16(type.GetEnumAttributes<ImageTypeAttribute>().First().ImageType);
        }

        public override void AddItems(IEnumerable<RuleGridItem> items)
        {
            // A lazy sequence is turned into an array once here, and an existing array is passed
            // on as is.
            var itemsArray = items as RuleGridItem[] ?? items.ToArray();
            base.AddItems(itemsArray);
        }

        public void ExecuteSetConditionCommand()
        {
            IResource condition = null;
            var selection = GetSelectedItems().ToList();
            // Rules without a condition are ignored, so one rule set to X plus several unset rules
            // still preselects X. Two different conditions, or none at all, open the dialog with
            // nothing chosen.
            var ids = selection.Where(x => x.Rule.ConditionId != 0).ToList().Select(x => x.Rule.ConditionId).Distinct().ToList();
            if (ids.Count == 1)
            {
                condition = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);
            }
            // On success every selected rule gets the chosen condition, including rules that had
            // none or had a different one.
            if (Utils.SelectEventCondition(ref condition, ParentViewModel.Server))
            {
                foreach (var item in selection)
                {
                    item.Rule.ConditionId = condition.Id;
                }
                ParentViewModel.Requery();
                Items.ResetBindings();
            }
        }

        public bool CanExecuteSetConditionCommand()
        {
            return GetSelectedItems().Any();
        }

        public void ExecuteSetScheduleCommand()
        {
            IResource schedule = null;
            var selection = GetSelectedItems().ToList();
            // Uses the same preselection rule as the condition command: exactly one distinct
            // nonzero schedule id.
            var ids = selection.Where(x => x.Rule.ScheduleId != 0).ToList().Select(x => x.Rule.ScheduleId).Distinct().ToList();
            if (ids.Count == 1)
            {
                schedule = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);
            }
            if (Utils.SelectEventSchedule(ref schedule))
            {
                foreach (var item in selection)
                {
                    item.Rule.ScheduleId = schedule.Id;
                }
                ParentViewModel.Requery();
                Items.ResetBindings();
            }
        }

        public bool CanExecuteSetScheduleCommand()
        {
            return GetSelectedItems().Any();
        }

        public void ExecuteSetTimerCommand()
        {
            var selection = GetSelectedItems().ToList();

            // PauseTime is in milliseconds and travels through the dialog as a DateTime counted
            // from tick 0. For example, 90000 ms becomes 00:01:30 on day one, and after the dialog
            // the ticks are turned back into whole milliseconds, cast to int.
            var itemsWithTimerSet = selection.Where(x => x.Rule.PauseTime != 0).ToList();
            var ids = itemsWithTimerSet.Select(x => x.Rule.PauseTime).Distinct().ToList();
            var modes = itemsWithTimerSet.Select(x => x.Rule.PauseMode).Distinct().ToList();

            DateTime dateTime = new DateTime(0);
            if (ids.Count == 1)
            {
                TimeSpan timeSpan = TimeSpan.FromMilliseconds(ids[0]);
                dateTime = new DateTime(timeSpan.Ticks);
            }

            // Toggle is the default mode unless all rules with a timer share one mode. Rules whose
            // PauseTime is 0 are left out of both the time and the mode checks.
            var selectedMode = EventActionRulePauseMode.Toggle;
            if (modes.Count == 1)
            {
                selectedMode = modes[0];
            }

            if (Utils.SetDelayTimer(ref dateTime, ref selectedMode))
            {
                var newId = (int)new TimeSpan(dateTime.Ticks).TotalMilliseconds;
                foreach (var item in selection)
                {
                    item.Rule.PauseTime = newId;
                    item.Rule.PauseMode = selectedMode;
                }
                Items.ResetBindings();
            }
        }

        public bool CanExecuteSetTimerCommand()
        {
            return GetSelectedItems().Any();
        }

        public void ExecuteResetCommand()
        {
            // Condition, schedule and pause time are cleared, while PauseMode is kept. The action
            // parameter returns to the rule's own default computed from the parent EntitySet
            // rather than to 0.
            var selection = GetSelectedItems().ToList();
            foreach (var item in selection)
            {
                item.Rule.ConditionId = 0;
                item.Rule.ScheduleId = 0;
                item.Rule.PauseTime = 0;
                item.Rule.ActionParameterId =  item.Rule.GetDefaultActionParameterId(ParentViewModel.EntitySet);
            }
            Items.ResetBindings();
        }

        public bool CanExecuteResetCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// List-changed events stay suspended for the whole block, covering both the removal and
        /// the clearing. Cleared rows remain in the list but lose their action, target and all
        /// extras, so their GetHasAction becomes false.
        /// </summary>
        public void RemoveAndClear(IList<RuleGridItem> itemsToRemove, IList<RuleGridItem> itemsToClear)
        {
            using (Items.SuspendListChangedEvents(true))
            {
                RemoveItems(itemsToRemove);
                foreach (var item in itemsToClear)
                {
                    item.Rule.ActionId = 0;
                    item.Rule.TargetId = 0;
                    item.Rule.ConditionId = 0;
                    item.Rule.ScheduleId = 0;
                    item.Rule.PauseTime = 0;
                    item.Rule.ActionParameterId = 0;
                }
            }
        }

        public void ExecuteParam1Command()
        {
            var selection = GetSelectedItems().ToList();
            var type = GetParamType(selection);

            var executed = false;
            // Any other type, None included, leaves executed false, so nothing is requeried or
            // redrawn.
            switch (type)
            {
                case ParamType.ChannelForSendMail:
                    executed = UpdateChannelForSendMail(selection);
                    break;
                case ParamType.ChannelForSendEventToClient:
                case ParamType.ChannelForCreateBookmark:
                    executed = UpdateChannelNoRestrictions(selection);
                    break;
            }

            if (!executed) return;
            ParentViewModel.Requery();
            Items.ResetBindings();
        }

        private bool UpdateChannelForSendMail(IList<RuleGridItem> selection)
        {
            IResource resource = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
            {
                resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);
            }

            // For SendMail, channel selection is limited to the parent's server id. The other
            // channel kinds pass null and so add no server limit.
            if (Utils.SelectChannel(ref resource, ParentViewModel.Server.Id, true, null))
            {
                foreach (var item in selection)
                {
                    item.Rule.ActionParameterId = resource.Id;
                }
                return true;
            }
            return false;
        }

        private bool UpdateChannelNoRestrictions(IList<RuleGridItem> selection)
        {
            IResource resource = null;
            var ids = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).Distinct().ToList();
            if (ids.Count == 1)
            {
                resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ids[0]);
            }

            if (Utils.SelectChannel(ref resource, null, true, null))
            {
                foreach (var item in selection)
                {
                    item.Rule.ActionParameterId = resource.Id;
                }
                return true;
            }
            return false;
        }

        public bool CanExecuteParam1Command()
        {
            var selection = GetSelectedItems().ToList();
            var type = GetParamType(selection);
            // Besides answering can-execute, this keeps the button's caption and image in step
            // with the current selection.
            Param1CommandProperty.Value = type;

            return type != ParamType.None;
        }

        /// <summary>
        /// Returns the type shared by all selected rows, or None when the selection is empty or
        /// mixed. For example, two SendMail rows give ChannelForSendMail, while SendMail plus
        /// CreateBookmark gives None.
        /// </summary>
        private ParamType GetParamType(IList<RuleGridItem> selection)
        {
            if (!selection.Any()) return ParamType.None;
            var type = selection.First().GetParamType();
            if (!selection.All(x => x.GetParamType() == type))
                return ParamType.None;
            return type;
        }
    }
}
