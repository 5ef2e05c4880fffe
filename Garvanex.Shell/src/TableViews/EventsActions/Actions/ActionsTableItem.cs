/*
 * Wraps a server Action as a table row. The action's target id is resolved once at construction,
 * using the supplied resource dictionary or, if the id is absent, an unknown-resource object from
 * the current session's factory. The row exposes display strings for the action type and the
 * target.
 */
using System.Collections.Generic;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Migration;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Action = CentralServer.Action;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{    
    public class ActionsTableItem : ResourceTableItem<Action>
    {
        public ActionsTableItem(Action action, IDictionary<int, CentralServer.Resource> resources)
            : base(action)
        {
            // A TargetId of 0 means no target, so Target stays null and TargetTitle returns an
            // empty string.
            if (action.TargetId != 0)
            {
                CentralServer.Resource target;
                if (!resources.TryGetValue(action.TargetId, out target))
                    target = Globals.CurrentSession.ObjectFactory.GetUnknownResource(action.TargetId);
                Target = target;
            }
        }

        public string ActionTypeDisplayName { get { return Resource.ActionType.GetDisplayName(); } }

        public string TargetTitle
        {
            get { return Target == null ? string.Empty : Target.GetDisplayTitle(); }
        }

        public CentralServer.IResource Target { get; private set; }

        public ImageType TargetImageType { get { return Target.GetImageType(); } }
    }
}
