/*
 * Selector view model for one IResource. Because false sorts before true, default surrogates come
 * first, then other surrogates, then plain resources, each group ordered by object type and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;

namespace Garvanex.Shell.Views.Common
{
	public class SelectSingleResourceSelectorViewModel : SingleItemSelectorViewModel<IResource>
	{
		public SelectSingleResourceSelectorViewModel(Func<IEnumerable<IResource>> getObjectsDelegate)
			: base(() => getObjectsDelegate.Invoke()
				.OrderBy(x => !(x is ICsObjectSurrogate) || !((ICsObjectSurrogate)x).IsDefault)
				.ThenBy(x => !(x is ICsObjectSurrogate))
				.ThenBy(x => x.ObjectType)
				.ThenBy(x=>x.Title, UiGlobals.Comparers.DefaultStringComparer),
				UpdateDefinitionsFlags.None)
		{
		}
	}
}
