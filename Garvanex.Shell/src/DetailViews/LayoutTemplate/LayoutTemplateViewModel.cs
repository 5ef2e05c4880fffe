/*
 * Resource view model for layout templates that offers the Details page and supplies the default
 * object for a new template.
 */
using System.Collections.Generic;
using System.Windows;

using CentralServer;

using static Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    public class LayoutTemplateViewModel : ResourceViewModel<CentralServer.LayoutTemplate>
    {
        public LayoutTemplateViewModel()
        {
            PageViewModelInfos.Add(PageViewType.Details);
        }

        /// <summary>
        /// Builds a 2 × 2 template for the current organization, with an Id from the session's
        /// object factory and four quarter-grid viewports given as fractions; the detail view
        /// model's Load turns these into cells (0,0), (1,0), (0,1) and (1,1).
        /// </summary>
        protected override CentralServer.LayoutTemplate GetNewItem()
        {
            var layout = new CentralServer.LayoutTemplate
            {
                Id = CurrentSession.ObjectFactory.GetNextId(),
                OrganizationId = CurrentSession.CurrentOrganizationId,
                RowCount = 2,
                ColumnCount = 2
            };
            var list = new List<LayoutViewPort>
            {
                new LayoutViewPort {Rect = new Rect(0, 0, 0.5, 0.5)},
                new LayoutViewPort {Rect = new Rect(0.5, 0, 0.5, 0.5)},
                new LayoutViewPort {Rect = new Rect(0, 0.5, 0.5, 0.5)},
                new LayoutViewPort {Rect = new Rect(0.5, 0.5, 0.5, 0.5)}
            };
            layout.SetScreens(list);
            return layout;
        }
    }
}
