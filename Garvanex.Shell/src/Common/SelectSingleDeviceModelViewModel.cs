/*
 * Two single-item selector view models over device models. Each hands the base class a delegate
 * that yields an ordered sequence, and passes UpdateDefinitionsFlags.None. One sorts a list from
 * the caller by category, then vendor, then title. The other filters the session's cached
 * DeviceModel values with a caller predicate, then sorts by vendor and title.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Data;
using CentralServer;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;

namespace Garvanex.Shell.Views.Common
{
	public class CategorizedModelSelectorViewModel : SingleItemSelectorViewModel<CategorizedDeviceModel>
	{
		/// <summary>
		/// The lambda captures the list itself, so its contents are read whenever the delegate
		/// runs, not when the constructor runs.
		/// </summary>
		public CategorizedModelSelectorViewModel(IList<CategorizedDeviceModel> items)
			: base(() => items.OrderBy(x => x.Category)
				.ThenBy(x => x.DeviceModel.Vendor, UiGlobals.Comparers.DefaultStringComparer)
				.ThenBy(x => x.DeviceModel.Title, UiGlobals.Comparers.DefaultStringComparer),
				UpdateDefinitionsFlags.None)
		{
		}
	}

	public class ModelSelectorViewModel : SingleItemSelectorViewModel<DeviceModel>
	{
		/// <summary>
		/// Chains to the two-argument constructor, with Guid.Empty as the current value.
		/// </summary>
		public ModelSelectorViewModel(Func<DeviceModel, bool> modelSelector) : this(Guid.Empty, modelSelector)
		{
		}

		public ModelSelectorViewModel(Guid current, Func<DeviceModel, bool> modelSelector)
			: base(() => Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().Values
				.Where(modelSelector)
				.OrderBy(x => x.Vendor, UiGlobals.Comparers.DefaultStringComparer)
				.ThenBy(x => x.Title, UiGlobals.Comparers.DefaultStringComparer),
				current,
				UpdateDefinitionsFlags.None)
		{
		}
	}
}
