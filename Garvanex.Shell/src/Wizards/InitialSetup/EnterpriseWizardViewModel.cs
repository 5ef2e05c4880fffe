/*
 * Drives the enterprise initial-setup wizard as five numbered steps: organizations, server search,
 * devices and channels, users, and event-action rules. Each step delegate returns a
 * WizardStepResult. The steps that edit data share one pattern. UpdateDataSet loads existing
 * objects from the current session into a fresh CsObjectDataSet, and a nested dialog adds rows to
 * it. UpdateUpdateRequest then sends the rows reporting IsNew as Create operations, and the step
 * counts them for its completion text. The server and device steps call shared utility routines
 * instead and use no data set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Data.Local;
using Garvanex.Infrastructure.Bindings;
using ImageType = Garvanex.ImageType;
using Timer = System.Windows.Forms.Timer;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
	public class EnterpriseWizardViewModel : WizardViewModel
	{
		public EnterpriseWizardViewModel()
		{
			Caption = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Caption.ToUi();
			Description = string.Join(Environment.NewLine,
				Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Description_Line1,
				Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Description_Line2).ToUi();
			StepsDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_StepsDescription.ToUi();
			// Pre-incremented inside each caption, so the steps are numbered 1 to 5 in list order;
			// inserting a step in the middle renumbers every step after it.
			int step = 0;
			WizardViewModelSteps = new List<WizardStepViewModel>
			{
				new WizardStepViewModel(this)
				{
					Image = Helpers.ImageHelper.GetImage32(ImageType.Organizations),
					Caption = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++step, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Organization_Caption),
					DefaultDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Organization_DefaultDescription,
					ActionDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Organization_ActionDescription,
					ExecuteDelegate = ExecuteOrganizationsStep
				},
				new WizardStepViewModel(this)
				{
					Image = Helpers.ImageHelper.GetImage32(ImageType.Server),
					Caption = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++step, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Server_Caption),
					DefaultDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Server_DefaultDescription.ToUi(),
					ActionDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Server_ActionDescription.ToUi(),
					ExecuteDelegate = ExecuteSearchServersStep
				},
				new WizardStepViewModel(this)
				{
					Image = Helpers.ImageHelper.GetImage32(ImageType.Hardware),
					Caption = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++step, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Device_Caption),
					DefaultDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Device_DefaultDescription,
					ActionDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_Device_ActionDescription,
					ExecuteDelegate = ExecuteDeviceAndChannelsStep
				},
				new WizardStepViewModel(this)
				{
					Image = Helpers.ImageHelper.GetImage32(ImageType.Users),
					Caption = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++step, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_User_Caption),
					DefaultDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_User_DefaultDescription,
					ActionDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_User_ActionDescription,
					ExecuteDelegate = ExecuteUsersStep
				},
				new WizardStepViewModel(this)
				{
					Image = Helpers.ImageHelper.GetImage32(ImageType.EventsActions),
					Caption = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_WizardViewModelSteps_Caption_Step_Format, ++step, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_EventsActions_Caption),
					DefaultDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_EventsActions_DefaultDescription,
					ActionDescription = Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_EventsActions_ActionDescription,
					ExecuteDelegate = ExecuteEventsActionsStep
				}
			};
		}

		/// <summary>
		/// Asks whether to create organizations, lets the nested organization wizard add rows to
		/// the data set, then saves only the new rows.
		/// </summary>
		private WizardStepResult ExecuteOrganizationsStep(WizardStepViewModel step)
		{
			var dataSet = new CsObjectDataSet();
			// Existing organizations are loaded first, so the data set handed to the nested wizard
			// already holds them.
			var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes> { CSObjectTypes.Organization });

			UpdateDataSet(dataSet, entitySet);

			var result = DialogUtils.ShowQuestion(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteOrganizationsStep_Question
				, true, new Garvanex.Views.GarvanexSimpleInfoViewModel(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteOrganizationsStep_VM_Question
				, ImageType.Organizations, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteOrganizationsStep_VM_Heading, Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteOrganizationsStep_VM_Text));

			if (result == DialogResult.Cancel)
			{
				// Cancel leaves the step in its default state rather than marking it cancelled or
				// completed.
				return WizardStepResult.Default();
			}

			var isYes = result == DialogResult.Yes;
			if (!isYes)
			{
				// No finishes the step without opening the dialog or saving anything, and with no
				// detail text.
				return WizardStepResult.Completed();
			}

			var organizationWizardView = new Garvanex.Shell.Views.Wizards.InitialSetup.Organizations.OrganizationWizardView();
			var organizationWizardDialogViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.Organizations.OrganizationWizardDialogViewModel
			{
				MultiPageViewModel = new Organizations.OrganizationWizardViewModel(dataSet)
			};
			organizationWizardView.ViewModel = organizationWizardDialogViewModel;

			// Rows added by the dialog have to land in dataSet, because the request below is built
			// only from it.
			var answerView = DialogUtils.ShowDialogView(organizationWizardView, false);

			if (!answerView.IsSuccess)
			{
				return WizardStepResult.Cancelled();
			}

			var request = new UpdateRequest();
			UpdateUpdateRequest(dataSet, request);

			var updateResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(request);

			// A null result and any error code other than Success are both reported as Failed,
			// with no retry.
			if (updateResult == null || updateResult.ErrorCode != (int)CSErrorCodes.Success)
			{
				return WizardStepResult.Failed();
			}
			// Counts organization rows by the same IsNew test that UpdateUpdateRequest used to
			// build the request.
			var count = dataSet.Organizations.Count(x => x.CsObject.IsNew());
			var detailInfo = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteOrganizationsStep_Completed_Format, count);
			return WizardStepResult.Completed(detailInfo);
		}
		/// <summary>
		/// Runs the shared server search and tests its result through a bool conversion. False is
		/// reported as Cancelled, never as Failed. On success, the detail text gets the
		/// found-server count and the Servers count.
		/// </summary>
		private WizardStepResult ExecuteSearchServersStep(WizardStepViewModel step)
		{
			var serverAutoDiscoveryResult = Garvanex.Shell.Views.Common.Utils.PerformServerSearch();

			if (!serverAutoDiscoveryResult)
			{
				return WizardStepResult.Cancelled();
			}
			var detailInfo = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteSearchServersStep_Completed_Format,
				serverAutoDiscoveryResult.FoundServers.Count, serverAutoDiscoveryResult.Servers.Count);
			return WizardStepResult.Completed(detailInfo);
		}
		/// <summary>
		/// Repeats device autodiscovery while each run succeeds and the user answers Yes, summing
		/// devices and channels over the successful runs only.
		/// </summary>
		private WizardStepResult ExecuteDeviceAndChannelsStep(WizardStepViewModel step)
		{
			var autoDiscoveryResult = new Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.DeviceAutoDiscoveryResult();
			while (true)
			{
				var result = Garvanex.Shell.Views.Common.Utils.PerformDeviceAutodiscovery();
				if (result)
				{
					autoDiscoveryResult.DevicesCount += result.DevicesCount;
					autoDiscoveryResult.ChannelCount += result.ChannelCount;
				}
				// Keeps IsSuccess true once any run has succeeded, so a later failed run does not
				// discard earlier totals. Example: run 1 finds 3 devices and 12 channels, the user
				// answers Yes, and run 2 fails. The loop breaks with 3 and 12, and the step
				// completes.
				autoDiscoveryResult.IsSuccess = autoDiscoveryResult || result;

				// A failed run ends the loop without asking whether to repeat.
				if (!result)
				{
					break;
				}

				// еще раз запустить мастер
				var answer = DialogUtils.ShowQuestion(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Question);
				if (answer != DialogResult.Yes)
				{
					break;
				}
			}
			// Cancelled only when no run succeeded at all.
			if (!autoDiscoveryResult)
			{
				return WizardStepResult.Cancelled();
			}
			var detailInfo = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format,
				autoDiscoveryResult.DevicesCount, autoDiscoveryResult.ChannelCount);
			return WizardStepResult.Completed(detailInfo);
		}

		/// <summary>
		/// Optionally runs the user-group wizard, then always runs the user wizard on the same data
		/// set, and saves new groups and users in one request.
		/// </summary>
		private WizardStepResult ExecuteUsersStep(WizardStepViewModel step)
		{
			var dataSet = new CsObjectDataSet();
			// Only organizations are loaded from the session for this step.
			var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes> { CSObjectTypes.Organization });

			UpdateDataSet(dataSet, entitySet);

			var result = DialogUtils.ShowQuestion(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteUsersStep_Question
				, true, new Garvanex.Views.GarvanexSimpleInfoViewModel(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteUsersStep_VM_Question
				, ImageType.Users
				, Garvanex.Shell.Properties.Resources.seWizardViewModel_ExecuteUsersStep_VM_Heading
				, Garvanex.Shell.Properties.Resources.seWizardViewModel_ExecuteUsersStep_VM_Text));

			// As in the organization step, Cancel returns Default; unlike it, No still goes on to
			// the user wizard.
			if (result == DialogResult.Cancel)
			{
				return WizardStepResult.Default();
			}

			var isYes = result == DialogResult.Yes;
			if (isYes)
			{
				var userGroupWizardView = new Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupWizardView();

				var userGroupWizardDialogViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupWizardDialogViewModel
				{
					MultiPageViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupWizardViewModel(dataSet)
				};
				userGroupWizardView.ViewModel = userGroupWizardDialogViewModel;

				var answerView = DialogUtils.ShowDialogView(userGroupWizardView, false);

				// Cancelling the group dialog abandons the whole step, before the user dialog and
				// before any save.
				if (!answerView.IsSuccess)
				{
					return WizardStepResult.Cancelled();
				}
			}
			
			{
				// This block runs on both Yes and No; the braces only keep this answerView
				// separate from the one above.
				var userWizardView = new Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserWizardView();
				var userWizardDialogViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserWizardDialogViewModel
				{
					MultiPageViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserWizardViewModel(dataSet)
				};
				userWizardView.ViewModel = userWizardDialogViewModel;

				var answerView = DialogUtils.ShowDialogView(userWizardView, false);

				// Tested through the result's bool conversion rather than through IsSuccess.
				if (!answerView)
				{
					return WizardStepResult.Cancelled();
				}
			}

			var request = new UpdateRequest();
			UpdateUpdateRequest(dataSet, request);

			var updateResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(request);

			// Group and user rows go in one request, so a null result or a non-success code fails
			// the whole step.
			if (updateResult == null || updateResult.ErrorCode != (int)CSErrorCodes.Success)
			{
				return WizardStepResult.Failed();
			}

			var groupsCount = dataSet.UserGroups.Count(x => x.CsObject.IsNew());
			var usersCount = dataSet.Users.Count(x => x.CsObject.IsNew());
			var detailInfo = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteUsersStep_Completed_Format, groupsCount, usersCount);
			return WizardStepResult.Completed(detailInfo);
		}
		/// <summary>
		/// Unlike the other data steps, this one asks no question first. It loads rules together
		/// with servers, channels, organizations, actions, events and state reasons, then opens the
		/// events wizard directly.
		/// </summary>
		private WizardStepResult ExecuteEventsActionsStep(WizardStepViewModel step)
		{
			var dataSet = new CsObjectDataSet();
			var entitySet = Globals.CurrentSession.DataReader.GetData(new List<CentralServer.CSObjectTypes> { 
				CSObjectTypes.EventActionRule, 
				CSObjectTypes.Server, 
				CSObjectTypes.Channel, 
				CSObjectTypes.Organization, 
				CSObjectTypes.ObjectAction, 
				CSObjectTypes.ObjectEvent, 
				CSObjectTypes.DomainStateReason });

			UpdateDataSet(dataSet, entitySet);

			var eventsWizardView = new Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions.EventsActionsWizardView();
			var eventsWizardDialogViewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions.EventsActionsWizardViewModel(dataSet);
			eventsWizardView.ViewModel = eventsWizardDialogViewModel;

			// The cast requires the view to return an EventActionsWizardViewDialogResult, whose
			// IsOpenConfigurator flag is read after saving.
			var result = (Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions.EventActionsWizardViewDialogResult)DialogUtils.ShowDialogView(eventsWizardView, false);

			if (!result)
			{
				return WizardStepResult.Cancelled();
			}

			var request = new UpdateRequest();
			UpdateUpdateRequest(dataSet, request);

			var updateResult = Garvanex.Shell.Views.Common.Utils.UpdateObjects(request);

			if (updateResult == null || updateResult.ErrorCode != (int)CSErrorCodes.Success)
			{
				return WizardStepResult.Failed();
			}

			// The configurator opens only after a successful save, and only for the first loaded
			// server; if there are no server rows, it is skipped without notice.
			if (result.IsOpenConfigurator)
			{
				var server = dataSet.Servers.FirstOrDefault();
				if (server != null)
				{
					Garvanex.Shell.Views.Common.Utils.OpenRuleConfigurator(server.CsObject);
				}
			}

			// Counts new rules with the same IsNew test used when building the request.
			var rulesCount = dataSet.EventActionRules.Select(x => x.CsObject).Count(x => x.IsNew());
			var detailInfo = string.Format(Garvanex.Shell.Properties.Resources.EnterpriseWizardViewModel_ExecuteEventsActionsStep_Completed_Format, rulesCount);
			return WizardStepResult.Completed(detailInfo);
		}
		/// <summary>
		/// Builds the save request from every collection except the Resource one. Each row whose
		/// object reports IsNew becomes a Create operation, and other rows add nothing.
		/// </summary>
		private void UpdateUpdateRequest(CsObjectDataSet dataSet, UpdateRequest request)
		{
			foreach (var collection in dataSet.Collections.Where(x => x.Key != typeof(Resource)))
			{
				foreach (ICsObjectRow row in collection.Value)
				{
					if (row.CsObject.IsNew())
					{
						request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, row.CsObject));
					}
				}
			}
		}

		/// <summary>
		/// Wraps each loaded object in a new row via GetNewRow and appends it to the data-set
		/// collection keyed by the same type. Types that have no collection in the data set are
		/// skipped without error.
		/// </summary>
		private void UpdateDataSet(CsObjectDataSet dataSet, EntitySet data)
		{
			foreach (var collectionType in data)
			{
				IRowCollection rowCollection;
				if (dataSet.Collections.TryGetValue(collectionType.Key, out rowCollection))
				{
					foreach (ICSObject obj in collectionType.Value.Values)
					{
						((IList)rowCollection).Add(dataSet.GetNewRow(obj));
					}
				}
			}
		}
	}
}
