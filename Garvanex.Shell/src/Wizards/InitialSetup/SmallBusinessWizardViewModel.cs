/*
 * Runs a three-step initial setup wizard: device and channel autodiscovery, then adding users and
 * user groups, then creating event-action rules. The constructor builds the step list, and each
 * step points to a private method that returns a WizardStepResult (Cancelled, Default, Failed or
 * Completed with a summary message). The users step and the events step follow the same sequence.
 * Each loads existing server objects into a fresh CsObjectDataSet through UpdateDataSet, then lets
 * dialogs add rows to that data set. After that, UpdateUpdateRequest turns the new rows into
 * Insert operations, which are sent in one UpdateObjects call. The data set must be filled before
 * the dialogs open, and the request is built only after they close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    // Используется Small business мастером CYNOTEC Console.
    public class SmallBusinessWizardViewModel : WizardViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmallBusinessWizardViewModel" /> class.
        /// </summary>
        public SmallBusinessWizardViewModel()
        {
            Caption = Properties.Resources.SmallBusinessWizardViewModel_Caption.ToUi();
            // The description is two resource strings joined with Environment.NewLine, so it shows
            // as two lines.
            Description = string.Join(
                Environment.NewLine,
                Properties.Resources.SmallBusinessWizardViewModel_Description_Line1,
                Properties.Resources.SmallBusinessWizardViewModel_Description_Line2
            ).ToUi();
            StepsDescription = Properties.Resources.SmallBusinessWizardViewModel_StepsDescription.ToUi();

            // Each step caption pre-increments this counter, and list initializers run in order,
            // so the captions get 1, 2 and 3. Inserting or moving a step renumbers the later steps
            // on its own.
            var stepNumber = 0;
            // The list order is the order in which the steps are shown. Each step keeps a
            // reference to this wizard and to the delegate that runs it.
            WizardViewModelSteps = new List<WizardStepViewModel>
                                   {
                                       new WizardStepViewModel(this)
                                       {
                                           Image = ImageType.Device.GetImage32(),
                                           Caption =
                                               string.Format(
                                                   Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
                                                   ++stepNumber,
                                                   Properties.Resources.SmallBusinessWizardViewModel_Device_Caption),
                                           DefaultDescription =
                                               Properties.Resources.SmallBusinessWizardViewModel_Device_DefaultDescription,
                                           ActionDescription =
                                               Properties.Resources.
                                                            SmallBusinessWizardViewModel_Device_ActionDescription,
                                           ExecuteDelegate = ExecuteDeviceAndChannelsStep,
                                       },
                                       new WizardStepViewModel(this)
                                       {
                                           Image = ImageType.User.GetImage32(),
                                           Caption =
                                               string.Format(
                                                   Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
                                                   ++stepNumber,
                                                   Properties.Resources.SmallBusinessWizardViewModel_User_Caption),
                                           DefaultDescription =
                                               Properties.Resources.SmallBusinessWizardViewModel_User_DefaultDescription,
                                           ActionDescription =
                                               Properties.Resources.
                                                            SmallBusinessWizardViewModel_User_ActionDescription,
                                           ExecuteDelegate = ExecuteUsersStep,
                                       },
                                       new WizardStepViewModel(this)
                                       {
                                           Image = ImageType.WorkstationAlert.GetImage32(),
                                           Caption =
                                               string.Format(
                                                   Properties.Resources.SmallBusinessWizardViewModel_WizardViewModelSteps_Caption_Step_Format,
                                                   ++stepNumber,
                                                   Properties.Resources.SmallBusinessWizardViewModel_EventsActions_Caption),
                                           DefaultDescription =
                                               Properties.Resources.SmallBusinessWizardViewModel_EventsActions_DefaultDescription,
                                           ActionDescription =
                                               Properties.Resources.SmallBusinessWizardViewModel_EventsActions_ActionDescription,
                                           ExecuteDelegate = ExecuteEventsActionsStep,
                                       },
                                   };
        }

        /// <summary>
        /// Выполняет шаг "Настройка устройств видеозахвата и каналов".
        /// </summary>
        /// <param name="step">Шаг мастера.</param>
        private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step)
        {
            // The discovery result is tested with ! directly, so its type must define a truth
            // value. A false result ends the step as Cancelled, with no message.
            var discoveryResult = Common.Utils.PerformDeviceAutodiscovery();
            if (!discoveryResult)
            {
                return WizardStepResult.Cancelled();
            }

            // The completed message uses the counts carried by the discovery result. For example,
            // 2 devices and 8 channels are formatted into the message as 2 and 8.
            var message = string.Format(
                Properties.Resources.SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format,
                discoveryResult.DevicesCount,
                discoveryResult.ChannelCount);
            return WizardStepResult.Completed(message);
        }

        /// <summary>
        /// Выполняет шаг "Добавление пользователей и контрольных групп".
        /// </summary>
        /// <param name="step">Шаг мастера.</param>
        private WizardStepResult ExecuteUsersStep(WizardStepViewModel step)
        {
            // A new data set is built on every run of the step, so repeating the step starts from
            // what the server holds now, not from earlier dialog edits.
            var dataSet = new CsObjectDataSet();
            // Only Resource objects are loaded, so the group and user dialogs can refer to
            // existing resources. UpdateUpdateRequest skips the Resource collection, so these rows
            // are not sent back.
            var data = (EntitySet)Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                                                                                {
                                                                                    CSObjectTypes.Resource
                                                                                });
            UpdateDataSet(dataSet, data);

            var question = Properties.Resources.
                                     SmallBusinessWizardViewModel_ExecuteUsersStep_Question;
            var caption = new GarvanexSimpleInfoViewModel(
                Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Question,
                ImageType.User,
                Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Heading,
                Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_VM_Text);
            var questionResult = DialogUtils.ShowQuestion(question, true, caption);

            switch (questionResult)
            {
                // Cancel at the question ends the step with a Default result rather than
                // Cancelled, and nothing is saved.
                case DialogResult.Cancel:
                    return WizardStepResult.Default();

                // Yes opens the group wizard first, on the same data set, so groups it adds are
                // available to the user wizard that follows. Any other answer skips the group
                // wizard and goes straight to the users.
                case DialogResult.Yes:
                {
                    var view = new UserGroups.UserGroupWizardView
                        {
                            ViewModel = new UserGroups.UserGroupWizardDialogViewModel
                                        {
                                            MultiPageViewModel = new UserGroups.UserGroupWizardViewModel(dataSet),
                                        },
                        };
                    var dialogResult = DialogUtils.ShowDialogView((Control)view);
                    // Leaving the group wizard unsuccessfully cancels the whole step before
                    // anything is saved.
                    if (!dialogResult.IsSuccess)
                    {
                        return WizardStepResult.Cancelled();
                    }

                    break;
                }
            }

            {
                // The bare braces give view and dialogResult their own scope. Without them, these
                // names would clash with the ones declared in the Yes case block, which C# does
                // not allow.
                var view = new Users.UserWizardView
                    {
                        ViewModel = new Users.UserWizardDialogViewModel
                                    {
                                        MultiPageViewModel = new Users.UserWizardViewModel(dataSet),
                                    },
                    };
                var dialogResult = DialogUtils.ShowDialogView((Control)view);
                // If the user wizard does not succeed, the step is cancelled. Any groups added
                // earlier are discarded too, because the save happens only below.
                if (!dialogResult)
                {
                    return WizardStepResult.Cancelled();
                }

                // A single request carries the inserts for both the new groups and the new users.
                var request = new UpdateRequest();
                UpdateUpdateRequest(dataSet, request);
                var result = Common.Utils.UpdateObjects(request);
                // A null result or a nonzero ErrorCode marks the step as Failed, and no counts are
                // reported.
                if (result == null
                    || result.ErrorCode != 0)
                {
                    return WizardStepResult.Failed();
                }

                // The counts are the rows whose CsObject reports IsNew at this point. For example,
                // 1 new group and 3 new users produce a message formatted with 1 and 3.
                var userGroupCount = dataSet.UserGroups.Count(x => x.CsObject.IsNew());
                var userCount = dataSet.Users.Count(x => x.CsObject.IsNew());
                var message = string.Format(
                    Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format,
                    userGroupCount,
                    userCount);
                return WizardStepResult.Completed(message);
            }
        }

        /// <summary>
        /// Выполняет шаг "Настройка событий и управляющих действий".
        /// </summary>
        /// <param name="step">Шаг мастера.</param>
        private WizardStepResult ExecuteEventsActionsStep(WizardStepViewModel step)
        {
            // Devices, channels, servers, resources, events, actions and existing rules are loaded so
            // the dialog can refer to them. Only rows it adds are later inserted.
            var dataSet = new CsObjectDataSet();
            var data = (EntitySet)Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>
                                                                                {
                                                                                    CSObjectTypes.Device,
                                                                                    CSObjectTypes.Channel,
                                                                                    CSObjectTypes.Server,
                                                                                    CSObjectTypes.Resource,
                                                                                    CSObjectTypes.Event,
                                                                                    CSObjectTypes.Action,
                                                                                    CSObjectTypes.EventActionRule,
                                                                                });
            UpdateDataSet(dataSet, data);

            var view = new EventsActions.EventsActionsWizardView
                {
                    ViewModel = new EventsActions.EventsActionsWizardViewModel(dataSet),
                };
            // The result is cast to the events-specific type so IsOpenConfigurator can be read. It
            // is also tested as a truth value just below.
            var dialogResult = (EventsActions.EventActionsWizardViewDialogResult)DialogUtils.ShowDialogView((Control)view);
            if (!dialogResult)
            {
                return WizardStepResult.Cancelled();
            }

            var request = new UpdateRequest();
            UpdateUpdateRequest(dataSet, request);
            var result = Common.Utils.UpdateObjects(request);
            if (result == null
                || result.ErrorCode != 0)
            {
                return WizardStepResult.Failed();
            }

            // The configurator opens only after a good save, so it always sees the new rules, on the
            // first server loaded above.
            if (dialogResult.IsOpenConfigurator)
            {
                // If no server was loaded, the configurator is skipped, but the step still
                // completes.
                var server = dataSet.Servers.FirstOrDefault();
                if (server != null)
                {
                    Common.Utils.OpenRuleConfigurator(server.CsObject);
                }
            }

            // Only new event-action rules are counted. New rows of other types are inserted by the
            // request but do not appear in the message.
            var count = dataSet.EventActionRules.Select(x => x.CsObject).Count(x => x.IsNew());
            var completedMessage = string.Format(
                Properties.Resources.SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format,
                count);
            return WizardStepResult.Completed(completedMessage);
        }

        /// <summary>
        /// Walks every collection in the data set except Resource and adds an Insert for each row
        /// whose CsObject reports IsNew. Rows that are not new produce no operation, and no update
        /// or delete is ever issued, so edits to loaded rows are not sent. Operations are added in
        /// the order the collections and their rows enumerate.
        /// </summary>
        private void UpdateUpdateRequest(CsObjectDataSet dataSet, UpdateRequest request)
        {
            foreach (var collection in dataSet.Collections.Where(x => x.Key != typeof(Resource)))
            {
                foreach (ICsObjectRow row in collection.Value)
                {
                    if (row.CsObject.IsNew())
                    {
                        request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert, row.CsObject));
                    }
                }
            }
        }

        /// <summary>
        /// Copies loaded entities into the data set collection with the same key, wrapping each one
        /// through GetNewRow. Keys that have no matching collection are skipped without notice.
        /// Each collection is used through IList, so it must implement that interface. No duplicate
        /// check is made, so calling this twice with the same data adds every row twice.
        /// </summary>
        private void UpdateDataSet(CsObjectDataSet dataSet, EntitySet data)
        {
            IRowCollection collection;
            foreach (var pair in data)
            {
                if (!dataSet.Collections.TryGetValue(pair.Key, out collection))
                {
                    continue;
                }

                foreach (ICSObject row in pair.Value.Values)
                {
                    ((IList)collection).Add(dataSet.GetNewRow(row));
                }
            }
        }
    }
}
