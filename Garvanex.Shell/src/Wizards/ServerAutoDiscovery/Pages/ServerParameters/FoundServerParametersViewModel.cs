/*
 * Edits parameters of the servers selected in the parent wizard's found-servers grid. A selection
 * change refills Items and calls Refresh, which reads every aggregated property from all selected
 * servers. When exactly one server is selected, Refresh also mirrors that server's network
 * endpoints into Connections as host:port strings. Apply saves only the changed properties to each
 * selected server while the parent's FoundServers list-changed events are suspended, then
 * refreshes. Cancel only refreshes, so values are read back from the servers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
	public class FoundServerParametersViewModel : ServerAutoDiscoveryPageViewModel
	{
		/// <summary>
		/// Exists only while exactly one server is selected; Refresh disposes and clears it before
		/// building a new one, so at most one runs at a time.
		/// </summary>
		private BindingListSynchronizationManager<IGarvanexFoundNetworkServer, string> _bindingListSynchronizationManager;

		public FoundServerParametersViewModel(ServerAutoDiscoveryViewModel parentViewModel)
			: base(parentViewModel)
		{
			Connections = new BindingList<string>();

			// Each aggregated property wraps one FoundServer member. Read loads it from all Items,
			// Save writes it to one item, and IsChanged gates Apply.
			AggregatedProperties.Add(TitleProperty = new SimpleAggregatedProperty<string>(PropertyWrapperFactory.CreatePropertyWrapper<FoundServer, string>(x => x.ServerTitle))
			{
				DisplayName = Resources.FoundServerParametersViewModel_Title_DisplayName 
			});
			AggregatedProperties.Add(IsFailoverNodeProperty = new SimpleAggregatedProperty<object>(PropertyWrapperFactory.CreatePropertyWrapper<FoundServer, bool>(x => x.IsFailoverNode))
			{
				DisplayName = Resources.FoundServerParametersViewModel_IsFailover_DisplayName 
			});
			// The cluster id is shown through the resource display-name formatter, with the icon
			// of the cached Resource that has that id.
			AggregatedProperties.Add(FailoverClusterProperty = new ImageTextAggregatedProperty<int>(
				PropertyWrapperFactory.CreatePropertyWrapper<FoundServer, int>(x => x.FailoverClusterId),
				x => x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter),
				x => Globals.CurrentSession.DataReader.GetCachedItem<Resource>(x).GetIcon(ImageType.ObjectIcon))
			{DisplayName = Resources.FoundServerParametersViewModel_FailoverCluster_DisplayName});

			RegisterCommand(ChangeFailoverClusterCommand = new HardCommand(ExecuteChangeFailoverClusterCommand, CanExecuteChangeFailoverClusterCommand));
			RegisterCommand(ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand));
			RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));

			Items = new List<FoundServer>();

			// Within this class, Items is filled only in this handler.
			ParentViewModel.FoundDevicesGridViewModel.SelectedItemsChanged += DevicesGridViewModel_SelectedItemsChanged;
		}

		public ICommand ApplyCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }

		private bool CanExecuteChangeFailoverClusterCommand()
		{
			// Enabled once at least one server is selected.
			return Items.Count > 0;
		}

		private void ExecuteChangeFailoverClusterCommand()
		{
			// Wraps the current id so the picker can start from it; the property changes only when
			// the picker returns true.
			IResource failover = new FailoverCluster { Id = FailoverClusterProperty.Value };
			if (Views.Common.Utils.SelectFailoverCluster(ref failover))
			{
				FailoverClusterProperty.Value = failover.Id;
			}
		}

		public ICommand ChangeFailoverClusterCommand { get; private set; }

		public SimpleAggregatedProperty<string> TitleProperty { get; private set; }
		public SimpleAggregatedProperty<object> IsFailoverNodeProperty { get; private set; }
		public ImageTextAggregatedProperty<int> FailoverClusterProperty { get; private set; }

		public override ServerAutoDiscoveryGridViewType ServerAutoDiscoveryGridViewType
		{
			get { return ServerAutoDiscoveryGridViewType.FoundServers; }
		}

		private List<FoundServer> Items { get; set; }

		public BindingList<string> Connections { get; private set; }

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Refresh();
		}

		private bool CanExecuteApplyCommand()
		{
			// Needs both a pending edit and a non-empty selection, since otherwise nothing would
			// be saved.
			return AggregatedProperties.Any(x => x.IsChanged)
				&& Items.Any();
		}

		private void ExecuteApplyCommand()
		{
			// Masowe edytowanie wiąże się z konsekwencjami. Żeby użytkownik zdawał sobie z nich sprawę, przed edytowanie na komunikat.
			if (Items.Count > 1)
			{
				// For example, with three servers selected the format receives 3, and the dialog
				// lists the display names of the changed properties. Any result other than OK
				// aborts without saving.
				string title = String.Format(Resources.FoundServerParametersViewModel_Apply_Message_Format, Items.Count);
				IEnumerable<string> captions = AggregatedProperties.Where(x => x.IsChanged).Select(x => x.DisplayName);

				if (Views.Common.Utils.ShowMultipleEditConfirmationDialog(title, captions, "{7AE98A31-E56C-42D3-9A4C-22C4C09AC862}") != DialogResult.OK)
					return;
			}

			// The using block ends the suspension even if a Save throws.
			using (ParentViewModel.FoundServers.SuspendListChangedEvents(true))
			{
				foreach (FoundServer item in Items)
				{
					// Every changed property is saved to every item; with 3 items and 2 changed
					// properties, that makes 6 Save calls.
					foreach (IAggregatedProperty property in AggregatedProperties.Where(x => x.IsChanged))
					{
						property.Save(item);
					}
				}
			}

			// Re-reads the saved values from Items so the properties match the servers again.
			Refresh();
		}

		private void DevicesGridViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			// The list is refilled in place rather than replaced.
			Items.Clear();
			Items.AddRange(ParentViewModel.FoundDevicesGridViewModel.GetSelectedItems());
			OnPropertyChanged(() => Items);

			Refresh();
		}

		private void Refresh()
		{
			if (_bindingListSynchronizationManager != null)
			{
				// The old manager is disposed before Connections is cleared, so only the current
				// server's endpoints get mirrored.
				_bindingListSynchronizationManager.Dispose();
				_bindingListSynchronizationManager = null;
			}

			Connections.Clear();

			foreach (IAggregatedProperty property in AggregatedProperties)
			{
				property.Read(Items);
			}

			if (Items.Count == 1)
			{
				_bindingListSynchronizationManager = new BindingListSynchronizationManager<IGarvanexFoundNetworkServer, string>(
					Items[0].FoundNetworkServers,
					Connections,
					x => x.Host + ':' + x.Port);

				_bindingListSynchronizationManager.Start();
			}

			UpdateState();
		}

		[UsedImplicitly]
		public event EventHandler ActiveItemChanged;

		protected virtual void OnActiveItemChanged()
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot cause a null invocation.
			EventHandler handler = ActiveItemChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
