/*
 * Provides the resource view model for video walls, lists its details, membership and
 * resource-user pages, and creates new walls with default contents.
 */
using System.Collections.Generic;
using System.Windows;
using Garvanex.Shell.Helpers;
using Garvanex.Views;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallViewModel : ResourceViewModel<CentralServer.VideoWall>
    {
        public VideoWallViewModel()
        {
            PageViewModelInfos.Add( PageViewType.Details );
            PageViewModelInfos.Add( PageViewType.Membership );
            PageViewModelInfos.Add( PageViewType.ResourceUsers );
        }

        /// <summary>
        /// A new wall gets the next id from the session's object factory, the session's current
        /// organization and a 2 by 2 grid of four quarter-size screens that cover the wall; the
        /// detail page makes each one a single cell, so Rect(0.5, 0.5, 0.5, 0.5) becomes the
        /// bottom-right cell.
        /// </summary>
        protected override CentralServer.VideoWall GetNewItem()
        {
            var item = new CentralServer.VideoWall
                       {
                           Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                           OrganizationId = Globals.CurrentSession.CurrentOrganizationId,
                           RowCount = 2,
                           ColumnCount = 2
                       };

            item.SetScreens(
                new List<VideoWallScreen>
                {
                    new VideoWallScreen { Id = 1, Rect = new Rect( 0, 0, 0.5, 0.5 ) },
                    new VideoWallScreen { Id = 2, Rect = new Rect( 0.5, 0, 0.5, 0.5 ) },
                    new VideoWallScreen { Id = 3, Rect = new Rect( 0, 0.5, 0.5, 0.5 ) },
                    new VideoWallScreen { Id = 4, Rect = new Rect( 0.5, 0.5, 0.5, 0.5 ) }
                } );

            return item;
        }
    }
}
