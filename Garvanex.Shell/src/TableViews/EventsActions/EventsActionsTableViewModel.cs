/*
 * Base for event and action tables. It enables them only with the events-and-actions feature,
 * opens no detail view for any row, and allows editing only of non-system resources. Its SortData
 * orders rows by resource type, then by title.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Garvanex.Controls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

#endregion

namespace Garvanex.Shell.Views.TableViews.EventsActions
{
	public abstract class EventsActionsTableViewModel<T> : ResourceTableViewModel<T>
		where T : class, IResourceTableItem
	{
		#region Construction

		protected EventsActionsTableViewModel()
		{
			IsEnabled = Globals.Features.Contains(Feature.EventsActions);
		}

		#endregion

		#region Protected Methods

		protected override ViewType GetViewTypeForItem(T item) => ViewType.None;

		/// <summary>
		/// Returns false for a null item, a null resource or a system object, so built-in objects
		/// cannot be edited.
		/// </summary>
		protected override bool CanExecuteEditCommand(T o) => o != null && o.Resource != null && !o.Resource.IsSystemObject;

		protected override void SortData(ref IList<T> data)
		{
			if(data == null)
			{
				return;
			}

			// Titles are compared with the shared UI string comparer within each type. Null input
			// is left as it is.
			data = data.OrderBy(x => x.Resource.Type).ThenBy(x => x.Resource.Title, UiGlobals.Comparers.DefaultStringComparer).ToList();
		}

		#endregion
	}
}
