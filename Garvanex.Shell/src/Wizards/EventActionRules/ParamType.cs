/*
 * Parameter kinds for the event action rules wizard. Each member pairs a Display name key in
 * Resources with an icon given by the ImageType attribute. None is 0 and uses ImageType.None,
 * while the three channel members, for sending mail, sending events to a client and creating
 * bookmarks, differ in label key and icon.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules {
    using System.ComponentModel.DataAnnotations;
    using Garvanex.Data;
    using Garvanex.Shell.Properties;

    public enum ParamType {
        [Display(Name = "RuleWizardParamType_None", ResourceType = typeof(Resources))]
        [ImageType(ImageType.None)]
        None,
        
        [Display(Name = "RuleWizardParamType_ChannelForSendMail", ResourceType = typeof(Resources))]
        [ImageType(ImageType.CameraAddDisconnected)]
        ChannelForSendMail,
        
        [Display(Name = "RuleWizardParamType_ChannelForSendEventToClient", ResourceType = typeof(Resources))]
        [ImageType(ImageType.CameraAddDisconnectedSentras)]
        ChannelForSendEventToClient,
        
        [Display(Name = "RuleWizardParamType_ChannelForCreateBookmark", ResourceType = typeof(Resources))]
        [ImageType(ImageType.CameraAddBookmark)]
        ChannelForCreateBookmark,
    }
}
