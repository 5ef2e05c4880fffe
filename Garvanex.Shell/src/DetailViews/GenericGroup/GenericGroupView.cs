using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;

namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
    /// <summary>
    /// View for generic group. Main control is <see cref="Shared.GroupDetail.GroupDetailView{T}"/>.
    /// </summary>
    /// <typeparam name="T">The type of the group resource.</typeparam>
    public class GenericGroupView<T> : CSGarvanexObjectView where T : class, IResource, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericGroupView{T}"/> class.
        /// </summary>
        public GenericGroupView()
        {
            // The group detail view is created with the same resource type, so view and view model
            // agree on T; it is built only when the page opens.
            ViewInfos.Add(
                PageViewType.Details,
                new ViewInfo
                {
                    Text = Properties.Resources.GenericGroupView_Text,
                    Image = Helpers.ImageHelper.GetImage16(ImageType.Group),
                    Activator =
                        () => new ViewWrapper
                        {
                            View =
                                new Shared.GroupDetail.GroupDetailView<T>(),
                            Caption = Properties.Resources.GenericGroupView_Caption
                        }
                });

            // The view model is typed by the same T as the view.
            ViewModel = new GenericGroupViewModel<T>();
        }
    }
}
