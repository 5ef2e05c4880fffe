/*
 * Supplies the layout template table with rows and with its create, delete and edit actions.
 * GetResourceData reads templates and permissions from the current session and wraps each template
 * in a table item. If the session returns no data, it returns null.
 */
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using System.Collections.Generic;
using System.Linq;
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates
{
	[Id("{9209E778-5EF2-4D74-AAED-AED46B8A38B0}")]
	public class LayoutTemplatesTableViewModel : ConfigurationResourceTableViewModel<LayoutTemplatesTableItem>
	{
		public LayoutTemplatesTableViewModel() : base()
		{
			UpdateFilters();
			// Create is the default action and passes no can-execute check.
			Actions.Add(new UserAction(ExecuteCreateLayoutTemplateCommand, null, ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.LayoutTemplate).NewItemCommandTitle) { ActionType = UserActionType.Create, IsDefault = true });
			AddDefaultDeleteAction();
			AddDefaultEditAction();
		}
		protected void ExecuteCreateLayoutTemplateCommand()
		{
			var result = Common.Utils.CreateResource<LayoutTemplate>(null);
			ProcessResult(result);
		}
		public override IList<LayoutTemplatesTableItem> GetResourceData()
		{
			var ss = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes>() { CSObjectTypes.LayoutTemplate, CSObjectTypes.Permissions });
			if (ss == null)
				return null;

			var list = ss.GetEntityMap<LayoutTemplate>();
			var data = new List<LayoutTemplatesTableItem>();
			data.AddRange(list.Select(x => new LayoutTemplatesTableItem(x.Value)));
			return data;
		}
	}
}
