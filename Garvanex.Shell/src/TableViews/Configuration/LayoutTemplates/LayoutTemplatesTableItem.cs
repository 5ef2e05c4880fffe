/*
 * Wraps a layout template as a table row and works out its viewport count and its row-by-column
 * matrix text once, when built.
 */
using System;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates
{
	public class LayoutTemplatesTableItem : ResourceTableItem
	{
		public string Matrix { get; private set; }
		public int ViewPortCount { get; private set; }
		public LayoutTemplatesTableItem(LayoutTemplate template) : base(template)
		{
			try
			{
				ViewPortCount = template.GetScreens().Count;
				Matrix = String.Format(Resources.LayoutTemplatesTableItem_Matrix_Format, template.RowCount, template.ColumnCount);
			}
			catch (Exception)
			{
				// Any exception while reading screens or formatting the text sets zero viewports
				// and fills the default matrix format with 0 and 0.
				ViewPortCount = 0;
				Matrix = String.Format(Resources.LayoutTemplatesTableItem_Matrix_DefaultFormat, 0, 0);
			}
		}
	}
}
