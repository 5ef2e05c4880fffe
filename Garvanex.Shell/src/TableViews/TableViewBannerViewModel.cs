/*
 * Holds the two child view models that a banner view passes to its information and limitation
 * sections; both come in through the constructor and cannot be replaced from outside.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews
{
    public class TableViewBannerViewModel : CommandViewModel
    {
        public TableViewBannerViewModel(InformationViewModel informationViewModel, LimitiationViewModel limitiationViewModel)
        {
            InformationViewModel = informationViewModel;
            LimitiationViewModel = limitiationViewModel;
        }

        public InformationViewModel InformationViewModel { get; private set; }

        public LimitiationViewModel LimitiationViewModel { get; private set; }
    }
}
