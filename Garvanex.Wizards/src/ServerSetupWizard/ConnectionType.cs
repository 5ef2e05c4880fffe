/*
 * Network reach a server can be set up for, with Display labels; LanInternet comes first and is
 * the default.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Wizards.ServerSetupWizard {
    public enum ConnectionType {
        [Display(Name = "Lan/Internet")]
        LanInternet,

        [Display(Name = "Internet only")]
        Internet,

        [Display(Name = "Lan only")]
        Lan
    }
}
