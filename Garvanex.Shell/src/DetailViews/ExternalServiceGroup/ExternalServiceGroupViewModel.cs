using System.ComponentModel;


using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.CustomRepositoryItem.Generic;

using GARVANEX = CentralServer;


namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup 
{
    /// <summary>
    /// Localizable ViewModel.
    /// </summary>
    public class ExternalServiceGroupViewModel : ResourceViewModel<GARVANEX.ExternalServiceGroup>
    {
        #region Constructor

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ExternalServiceGroupViewModel()
        {
            // INITIALIZE VIEWS          
            PageViewModelInfos.Add(PageViewType.Details);
        }

        #endregion
    }
}
