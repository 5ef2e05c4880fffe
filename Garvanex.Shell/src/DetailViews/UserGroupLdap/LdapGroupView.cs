/*
 * Registers a single details page whose activator builds a new LdapGroupDetailView inside a
 * captioned wrapper each time it is called, and attaches an LdapGroupViewModel.
 */
using System;

using static Garvanex.Shell.Data.ServerModelHelpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupView : CSGarvanexObjectView
    {
        public LdapGroupView()
        {
            ViewInfos.Add(PageViewType.Details, new ViewInfo()
            {
                Text = Shell.Properties.Resources.GenericGroupView_Text,
                Image = ImageHelper.GetImage16(ImageType.LdapGroup),
                Activator = () => { return new Garvanex.Views.ViewWrapper() { View = new LdapGroupDetailView(), Caption = Shell.Properties.Resources.GenericGroupView_Caption }; }
            });

            ViewModel = new LdapGroupViewModel();
        }
    }
}
