/*
 * Lists resources in a command grid selector. Its columns are bound in this order: the image
 * column, a filterable title column of width 200 compared with the shared default string comparer,
 * then the id and type columns.
 */
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServerClient.FormattingHelpers;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.Common
{
	public class ResourceView : CommandGridSelectorView<CentralServer.IResource>
	{
        public ResourceView()
        {
            GridViewBinder.AddColumn(_imageColumn).AddColumn(c => c.NewColumn<CentralServer.IResource, string>(GridColumnType.Filter, Resources.ResourceView_TitleColumn_Caption, 200, x => x.Title).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(_idColumn)
                .AddColumn(_typeColumn);
        }
	}
}
