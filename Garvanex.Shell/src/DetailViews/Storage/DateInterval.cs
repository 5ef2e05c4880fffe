/*
 * Units for a storage time interval; Days is 0 and the default, and each member takes its
 * localized label from the Resources key in Display.
 */
namespace Garvanex.Shell.Views.DetailViews.Storage {
    using System.ComponentModel.DataAnnotations;
    using Garvanex.Shell.Properties;

    public enum DateInterval {
        [Display(Name = "DateInterval_Days", ResourceType = typeof(Resources))]
        Days,
        [Display(Name = "DateInterval_Hours", ResourceType = typeof(Resources))]
        Hours,
        [Display(Name = "DateInterval_Minutes", ResourceType = typeof(Resources))]
        Minutes,
    }
}
