/*
 * Choices for how motion detector settings are updated when channels are edited in bulk. Each
 * member's Display attribute names a key in Resources, and the localized label shown for that
 * member comes from that key.
 */
namespace Garvanex.Shell.Views.BulkEdit.Channel {
    using System.ComponentModel.DataAnnotations;
    using Garvanex.Shell.Properties;

    public enum MotionDetectorUpdateMode {
        /// <summary>
        /// None is declared first, so it is 0, the default value of an unset field of this enum;
        /// Disabled is a separate member with value 1.
        /// </summary>
        [Display(Name = "MotionDetectorUpdateMode_None", ResourceType = typeof(Resources))]
        None,
        [Display(Name = "MotionDetectorUpdateMode_Disabled", ResourceType = typeof(Resources))]
        Disabled,
        [Display(Name = "MotionDetectorUpdateMode_HardwareOrSoftwareHighPerformance", ResourceType = typeof(Resources))]
        HardwareOrSoftwareHighPerformance,
        [Display(Name = "MotionDetectorUpdateMode_HardwareOrSoftwareHighAccuracy", ResourceType = typeof(Resources))]
        HardwareOrSoftwareHighAccuracy,
        [Display(Name = "MotionDetectorUpdateMode_Hardware", ResourceType = typeof(Resources))]
        Hardware,
        [Display(Name = "MotionDetectorUpdateMode_SoftwareHighPerformance", ResourceType = typeof(Resources))]
        SoftwareHighPerformance,
        [Display(Name = "MotionDetectorUpdateMode_SoftwareHighAccuracy", ResourceType = typeof(Resources))]
        SoftwareHighAccuracy,
    }
}
