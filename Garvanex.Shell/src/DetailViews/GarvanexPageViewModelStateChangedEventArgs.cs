/*
 * Event data for a page view model's state change, carrying that view model, set once in the
 * constructor.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews
{
    public class GarvanexPageViewModelStateChangedEventArgs : EventArgs
    {
        public GarvanexPageViewModelStateChangedEventArgs(IGarvanexPageViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public IGarvanexPageViewModel ViewModel { get; private set; }
    }
}
