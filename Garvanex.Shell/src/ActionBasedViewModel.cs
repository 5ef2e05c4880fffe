/*
 * A base for view models whose commands must be re-evaluated when a registered action or an
 * aggregated property changes. Subclasses call RegisterAction or add to AggregatedProperties.
 * Either route subscribes to the item's PropertyChanged event, and every change then calls the
 * inherited NotifyCommands.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views
{
    public abstract class ActionBasedViewModel : ChangeableViewModel
    {
        protected readonly List<IActionViewModel> Actions = new List<IActionViewModel>();
        private readonly ObservableCollection<IAggregatedProperty> _aggregatedProperties;

        protected ActionBasedViewModel()
        {
            _aggregatedProperties = new NonResetableObservableCollection<IAggregatedProperty>();
            _aggregatedProperties.CollectionChanged += AggregatedAggregatedPropertiesCollectionChanged;
        }

        /// <summary>
        /// Registering the same action twice adds it twice and subscribes twice, so each of its
        /// changes calls NotifyCommands twice.
        /// </summary>
        protected void RegisterAction(IActionViewModel action)
        {
            Actions.Add(action);
            action.PropertyChanged += action_PropertyChanged;
        }

        protected ICollection<IAggregatedProperty> AggregatedProperties { get { return _aggregatedProperties; } }

        /// <summary>
        /// Only additions carry NewItems, so any other kind of change returns early. Each added
        /// item must implement INotifyPropertyChanged, or the Cast throws.
        /// </summary>
        private void AggregatedAggregatedPropertiesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
                return;
            foreach (var prop in e.NewItems.Cast<INotifyPropertyChanged>())
                prop.PropertyChanged += prop_PropertyChanged;
        }

        private void prop_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyCommands();
        }

        private void action_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyCommands();
        }
    }
}
