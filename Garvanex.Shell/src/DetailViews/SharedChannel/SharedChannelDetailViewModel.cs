/*
 * Edits the one detail page of a shared channel: the source channel, the stream type, the RTMP
 * URL, the audio and substream flags, and the optional credentials. The owning
 * SharedChannelViewModel first calls Load(resource, response), which only stores the object, and
 * then the parameterless Load, which copies the object's fields and its type-specific config into
 * change-tracked fields. Save writes these values back through the setter that matches
 * SharedChannelType. Validation rules require a non-zero source and a non-blank URL, and a
 * username only when authentication applies.
 */
using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    /// <summary>
    /// Edits one shared channel; its parent SharedChannelViewModel owns the page and calls its Load
    /// and Save.
    /// </summary>
    [View(typeof (SharedChannelDetailPageView))]
    public class SharedChannelDetailViewModel : PageViewModel, ISaveLoadUpdateRequest, ITitleProvider
    {
        private SharedChannelViewModel _parent; 

        public SharedChannelDetailViewModel(SharedChannelViewModel parent)
            :base()
        {
            _parent = parent;

            // The source channel starts at 0, which the validation rule and Title both treat as
            // "no channel selected".
            SourceChannel = new ImageTextProperty(0);
            RegisterSubModel(() => SourceChannel);
            // On each update the display text is rebuilt from the id by the resource-name
            // formatter, and the resource icon is shown only for a non-zero id, so clearing the
            // selection also removes the icon.
            SourceChannel.Updating += (sender, e) =>
                {
                    SourceChannel.Text =
                        SourceChannel.Value.FormatWith(
                            Globals.Formatters.ResourceDisplayNameFormatter, null);
                    SourceChannel.Image = Equals(SourceChannel.Value, 0) == false
                                              ? ImageHelper.GetImage16(ImageType.Resource)
                                              : null;
                };

            var selectChannelCommand = new HardCommand(ExecuteSelectChannelCommand, CanExecuteSelectChannelCommand);
            SelectChannelCommand = selectChannelCommand;
            RegisterCommand(selectChannelCommand);

            // Fails while the value is 0; the error is attached to the Text property that the user
            // sees.
            SourceChannel.AddValidationRule(x => x.Text, () => SourceChannel,
                x => !Equals(x.Value, 0),
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

            this.AddValidationRule(() => Url,
                () => this,
                x => string.IsNullOrWhiteSpace(x.Url) == false,
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // Because IsAuthenticationApplicable returns false, this rule always passes; it would
            // demand a non-blank username only when authentication applies and UseAthentification
            // is set.
            this.AddValidationRule(() => Username,
                () => this,
                x => !IsAuthenticationApplicable || !x.UseAthentification || string.IsNullOrWhiteSpace(x.Username) == false,
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // SourceChannel lives in a sub-model, so its value is tracked here explicitly; the
            // plain fields below are tracked by their [TrackChanges] attributes.
            TrackChanges(() => SourceChannel.Value);

            // Supplies IsNew as an extra is-changed check alongside the tracked fields.
            RegisterGetIsChangedDelegate(()=>IsNew);
        }

        /// <summary>
        /// Set by Load(resource, response) and read by the parameterless Load, so the two must be
        /// called in that order; it is not change-tracked.
        /// </summary>
        private CentralServer.SharedChannel _resource;
        [TrackChanges]
        private string _password;
        [TrackChanges]
        private SharedChannelTypes _sharedChannelType;
        [TrackChanges]
        private string _url;
        [TrackChanges]
        private bool _useAthentification;
        [TrackChanges]
        private bool _useAudio;
        [TrackChanges]
        private string _username;
        [TrackChanges]
        private bool _useSubstream;

        public SharedChannelTypes SharedChannelType
        {
            get { return _sharedChannelType; }
            set { SetProperty2(ref _sharedChannelType, value, "SharedChannelType"); }
        }

        public ImageTextProperty SourceChannel { get; private set; }

        public ICommand SelectChannelCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Constantly false, so Save stores null credentials whatever the user enters.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsAuthenticationApplicable { get { return false; } }

        public bool UseSubstream
        {
            get { return _useSubstream; }
            set { SetProperty2(ref _useSubstream, value, "UseSubstream"); }
        }

        public bool UseAudio
        {
            get { return _useAudio; }
            set { SetProperty2(ref _useAudio, value, "UseAudio"); }
        }

        public bool UseAthentification
        {
            get { return _useAthentification; }
            set { SetProperty2(ref _useAthentification, value, "UseAthentification"); }
        }

        public string Username
        {
            get { return _username; }
            set { SetProperty2(ref _username, value, "Username"); }
        }

        public string Password
        {
            get { return _password; }
            set { SetProperty2(ref _password, value, "Password"); }
        }

        public string Url
        {
            get { return _url; }
            set { SetProperty2(ref _url, value, "Url"); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.SharedChannel) resource;
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The caller passes the object that the page writes into; _resource is not used here.
            var r = (CentralServer.SharedChannel) resource;
            r.SourceId = (int) SourceChannel.Value;
            r.UseSubstream = _useSubstream;
            // One config object serves all three channel types; only the setter chosen below
            // differs.
            var config = new GenericRtmpConfig()
                             {
                                 EnableAudio = _useAudio,
                                 Url = _url,
                                 UserName = IsAuthenticationApplicable && UseAthentification ? _username : null,
                                 Password = IsAuthenticationApplicable && UseAthentification ? _password : null
                             };

            switch (_sharedChannelType)
            {
                case SharedChannelTypes.Youtube:
                    r.SetYoutubeConfig(config);
                    break;
                case SharedChannelTypes.Wowza:
                    r.SetWowzaConfig(config);
                    break;
                case SharedChannelTypes.GenericRtmp:
                    r.SetGenericRtmpConfig(config);
                    break;
                default:
                    // Load maps the None type to GenericRtmp, so a page loaded from a None-typed
                    // object still saves without reaching this branch.
                    throw new ArgumentOutOfRangeException();
            }
        }

        public string Title
        {
            // Empty while no source channel is chosen; otherwise the formatted channel name, which
            // the dialog caption uses.
            get { return !Equals(SourceChannel.Value, 0) ? SourceChannel.Text : string.Empty; }
        }

        private bool CanExecuteSelectChannelCommand()
        {
            // Changing the source is only allowed while the object is new, meaning its Id is
            // negative.
            return IsNew;
        }

        private void ExecuteSelectChannelCommand()
        {
            // Passes the currently selected id into the picker, and replaces the value only when
            // the picker reports a selection; a cancel leaves the source unchanged.
            IResource source = new Resource
                                   {
                                       Id = (int) SourceChannel.Value
                                   };
            if (Utils.SelectChannel(ref source))
                SourceChannel.Value = source.Id;
        }

        public override void Load()
        {
            // Fields are written directly instead of through the property setters, and
            // ResetChanges below then takes the loaded values as the unchanged baseline.
            IsNew = _resource.Id < 0;
            _sharedChannelType = _resource.Type;
            SourceChannel.Reset(_resource.SourceId);
            _useSubstream = _resource.UseSubstream;

            GenericRtmpConfig config;
            switch (_sharedChannelType)
            {
                // An object without a type is shown as GenericRtmp with an empty config.
                case SharedChannelTypes.None:
                    _sharedChannelType = SharedChannelTypes.GenericRtmp;
                    config = new GenericRtmpConfig();
                    break;
                case SharedChannelTypes.Youtube:
                    config = _resource.GetConfigAsYoutube();
                    break;
                case SharedChannelTypes.Wowza:
                    config = _resource.GetConfigAsWowza();
                    break;
                case SharedChannelTypes.GenericRtmp:
                    config = _resource.GetConfigAsGenericRtmp();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            _url = config.Url;
            _useAudio = config.EnableAudio;
            // Authentication counts as on whenever the stored config has a non-empty username.
            _useAthentification = string.IsNullOrEmpty(config.UserName) == false;
            _username = config.UserName;
            _password = config.Password;

            /// Backup changes.
            ResetChanges();
            
            /// Update the view.
            UpdateState();
        }
    }
}
