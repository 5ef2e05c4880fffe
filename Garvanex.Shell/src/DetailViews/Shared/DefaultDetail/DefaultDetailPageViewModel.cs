using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail
{
    /// <summary>
    /// ViewModel for default page. The default page has a single text field for title.
    /// </summary>
    /// <typeparam name="T">The type of the CsObject managed by this page view.</typeparam>
    public class DefaultDetailPageViewModel<T> : GarvanexPageViewModel, ICSObjectPageViewModel, IGarvanexPageViewModel, ITitleProvider where T : IResource
    {
        private ICSObject _resource;
        private string _title;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDetailPageViewModel{T}"/> class.
        /// </summary>
        public DefaultDetailPageViewModel()
        {
            // A title that is null, empty or only whitespace fails validation with the title error
            // message.
            AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => Resources.DefaultDetailPageViewModel_TitleField_Error);
        }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title
        {
            get
            {
                return _title;
            }
            [UsedImplicitly]
            set
            {
                // Goes through the change-notifying setter so bindings and validation see the new
                // title.
                SetProperty2(ref _title, value, "Title");
            }
        }

        /// <summary>
        /// Loads the specified object.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="response">The response.</param>
        public void Load(ICSObject resource, ObjectResult response)
        {
            // The loaded object is kept so Save writes back to the same instance, not to the
            // object passed into Save.
            _resource = resource;

            // The object must be a T; any other type throws an invalid cast.
            var region = (T)_resource;
            // The field is set directly, bypassing the setter, so loading raises no change
            // notification.
            _title = region.Title;

            // Tracking starts after the loaded title is in place, so the loaded value is the
            // baseline for detecting edits.
            TrackChanges(this, x => x._title);

            UpdateState();
        }


        /// <summary>
        /// Saves the specified resource.
        /// </summary>
        /// <param name="resource">The c s object.</param>
        /// <param name="request">The request.</param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The resource argument is ignored; the title is written to the object kept by Load,
            // so Load must have run first.
            var region = (T)_resource;
            region.Title = _title;
        }

        bool IGarvanexPageViewModel.IsValid
        {
            get
            {
                // Forwards the explicit interface member to the validation state kept by the base
                // class.
                return base.IsValid;
            }
        }
    }
}
