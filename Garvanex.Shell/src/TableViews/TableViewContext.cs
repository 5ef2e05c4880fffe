/*
 * Describes what a table view shows: a list of path segments and an optional list of objects.
 * Setting Resources derives Parent and ParentGroup, and ToString builds a readable description
 * from both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using CentralServer.ServerConnection;
using Garvanex.Controls;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.TableViews
{
    [Localizable(false)]
    public class TableViewContext
    {
		IList<ICSObject> _resources;

        public IResource Parent { get; private set; }

        public IResource ParentGroup { get; private set; }

        public IList<ICSObject> Resources
        {
            get { return _resources; }
            set
            {
                _resources = value;
                // Parent is set only when there is exactly one object and it is an IResource;
                // null, an empty list, two or more objects, or a single non-resource all clear
                // Parent and ParentGroup.
                if (_resources != null && _resources.Count == 1 && _resources[0] is IResource)
                {
                    Parent = (IResource)_resources[0];
                    // ParentGroup repeats Parent only when Parent's type is a group type.
                    ParentGroup = ServerModelHelpers.GetIsGroup(Parent.Type) ? Parent : null;
                }
                else
                {
                    Parent = null;
                    ParentGroup = null;
                }
            }
        }

        public IList<string> Path { get; private set; }

        public TableViewContext(IList<string> path)
        {
            Path = path;
        }

        public override string ToString()
        {
            // With no objects the result is just the path joined by "/". Otherwise it is the first
            // object's type, then every object as {type:id} joined by commas, then the path.
            return Resources == null || Resources.Count == 0 ?
                $"{string.Join("/", Path)}" :
                $"{Resources[0].ObjectType}, {string.Join(",", Resources.Select(x => ("{" + x.ObjectType + ":" + x.Id + "}")))}, {(string.Join("/", Path))}";
        }
    }

}
