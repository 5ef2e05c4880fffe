/*
 * Fills two lookup lists, actions and events, from an external service's target lists when loaded;
 * Save writes nothing back.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
	public class ExternalServiceEventsAndActionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel
	{
		public ExternalServiceEventsAndActionsPageViewModel()
		{
			Events = new BindingList<ILookupEntry>();
			Actions = new BindingList<ILookupEntry>();
		}
		
		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			// The cast throws InvalidCastException for any resource that is not an external
			// service.
			var externalService = (CentralServer.ExternalService)_resource;

			// The lists are not cleared first, so a second Load appends to the existing entries.
			using (Actions.SuspendListChangedEvents(true))
			{
				foreach(var item in externalService.GetTargetActionList())
				{
					// Each entry is keyed by the item's Id and shows its Title.
					Actions.Add(new LookupEntry<String>(item.Id, item.Title));
				}	
			}

			using (Events.SuspendListChangedEvents(true))
			{
				foreach(var item in externalService.GetTargetEventList())
				{
					Events.Add(new LookupEntry<String>(item.Id, item.Title));
				}	
			}

			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{

		}

		public BindingList<ILookupEntry> Events { get; private set; }
		public BindingList<ILookupEntry> Actions { get; private set; }

		/// <summary>
		/// Explicit implementation that exposes the base class validity.
		/// </summary>
		bool IGarvanexPageViewModel.IsValid
		{
			get { return base.IsValid; }
		}

		private ICSObject _resource = null;
	}
}
