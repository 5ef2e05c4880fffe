using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.Audit;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
	/// <summary>
	/// Фильтр результатов выборки записей журнала аудита.
	/// </summary>
	public class FilterResourcesPageViewModel : ResourceSelectorViewModel, ILoadable, ISaveable
	{
		private AuditJournalFilter _filter;

		/// <summary>
		/// Загрузка модели из объекта.
		/// </summary>
		public void Load(object @object)
		{
			_filter = (AuditJournalFilter)@object;
			// Ordered by type, then title, then id, so resources with equal titles keep a fixed
			// order.
			var resources = Globals.CurrentSession.DataReader.GetData<Resource>().Values
				.OrderBy(x => x.Type)
				.ThenBy(x => x.Title)
				.ThenBy(x => x.Id)
				.ToList();
			Load(resources, _filter.Resources);
		}

		/// <summary>
		/// Сохранение модели в объект.
		/// </summary>
		public void Save(object @object)
		{
			var filter = (AuditJournalFilter)@object;
			// The selection replaces the filter's resources; an empty selection leaves the list
			// empty.
			filter.Resources.Clear();
			filter.Resources.AddRange(SelectedIds);
		}
	}
}
