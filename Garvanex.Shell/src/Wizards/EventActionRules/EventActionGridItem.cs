/*
 * Wraps an event or action as a grid row tied to the id of the resource it belongs to, where zero
 * means none. CalculateFields must run with an entity set before Resource, ResourceHtml or Content
 * are read, since until then they stay null. Rows sort by resource id, and IsEditable keeps system
 * objects read-only. Two subclasses fix the wrapped type to actions or events.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventActionGridItem<T> : TableItem, ICalculatable where T:IResource
    {
        private readonly int _resourceId;

        protected EventActionGridItem(T item, int id) : base()
        {
            Item = item;
            _resourceId = id;
        }

        public void CalculateFields(EntitySet entitySet)
        {
            // Looks the id up in the entity set's resource map, which must be a SortedDictionary
            // holding that id; a missing key throws KeyNotFoundException.
            Resource = _resourceId == 0
                           ? null
                           : ((SortedDictionary<int, Resource>) entitySet.GetEntityMap<Resource>())[ResourceId];

            var imageType = Resource.GetImageType();
            // Titles are HTML-escaped before use. When UiGlobals.ImageStore16 has the resource's
            // image, the image tag and title are combined through the format string; otherwise
            // only the escaped title is used.
            ResourceHtml = UiGlobals.ImageStore16.Contains(imageType) 
                ? string.Format(Resources.EventActionGridItem_ResourceHtml_Format, 
                    DxHtmlTools.AppendImageTag("", imageType, DxHtmlTools.ImageVerticalAlignment.Middle), 
                    DxHtmlTools.EscapeHtmlTags(Resource.Get(x=>x.Title, "")))
                : DxHtmlTools.EscapeHtmlTags(Resource.Get(x => x.Title, ""));

            // The event or action itself, shown the same way as its resource.
            var itemImageType = Item.GetImageType();
            Content = UiGlobals.ImageStore16.Contains(itemImageType)
                ? string.Format(Resources.EventActionGridItem_ResourceHtml_Format,
                    DxHtmlTools.AppendImageTag("", itemImageType, DxHtmlTools.ImageVerticalAlignment.Middle),
                    DxHtmlTools.EscapeHtmlTags(Item.Title ?? ""))
                : DxHtmlTools.EscapeHtmlTags(Item.Title ?? "");
        }

        public IResource Resource
        {
            get; private set;
        }

        public int ResourceId { get { return _resourceId; } }

        public string ResourceHtml
        {
            get; private set;
        }

        /// <summary>
        /// HTML of the event or action: its image and title.
        /// </summary>
        public string Content
        {
            get; private set;
        }

        public T Item
        {
            get; private set;
        }

        public bool IsEditable
        {
            get {
                return !Item.IsSystemObject;
            }
        }

        /// <summary>
        /// Orders by resource id, so ids 3 and 7 give a negative result and 3 sorts first. Rows
        /// with the same resource compare equal, and anything not of this row type returns -1.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var x = obj as EventActionGridItem<T>;
            return x == null ? -1 : _resourceId.CompareTo(x._resourceId);
        }
    }

    public class ActionGridItem : EventActionGridItem<CentralServer.Action>
    {
        public ActionGridItem(CentralServer.Action action, int id) : base(action, id)
        {
        }
    }
}
