/*
 * Selector dialog that lists the external user groups passed to its constructor.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.Shell.Views.Common;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
   public class ExternalUserGroupGridSelectorViewModel : GridSelectorViewModelBase<ExternalUserGroup>
   {
      public ExternalUserGroupGridSelectorViewModel(IEnumerable<ExternalUserGroup> externalUserGroups)
      {
         // List change events are suspended while the list is filled. The sequence is enumerated
         // once, and a null sequence throws.
         using (Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Items, true))
         {
            Items.Clear();
            foreach (var externalUserGroup in externalUserGroups)
            {
               Items.Add(externalUserGroup);
            }
         }
      }
   }
}
