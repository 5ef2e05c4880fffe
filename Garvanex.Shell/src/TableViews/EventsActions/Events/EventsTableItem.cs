using System.Collections.Generic;
using Garvanex.Data;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
    /// <summary>
    /// Класс элемента таблицы событий
    /// </summary>
    public class EventsTableItem : ResourceTableItem
    {
        public EventsTableItem(Event @event, IDictionary<int, Resource> resources)
            : base(@event)
        {
            // A source id of zero means the event has no source, so Source stays null and the
            // dictionary is not read.
            if (@event.SourceId != 0)
            {
                // A non-zero id that is not in the map (a deleted source) leaves Source null.
                Source = resources.GetValueOrDefault(@event.SourceId);
            }
        }

        /// <summary>
        /// Тип события
        /// </summary>
        public EventTypes EventType
        {
            // The cast assumes the base resource is always the Event passed to the constructor.
            get { return ((Event) Resource).EventType; }
        }

        /// <summary>
        /// Отображаемое имя типа события
        /// </summary>
        public string EventTypeDisplayName
        {
            get { return EventType.GetDisplayName(); }
        }

        /// <summary>
        /// Заголовок источника
        /// </summary>
        public string SourceTitle
        {
            // Get supplies the fallback null when Source is null, so events without a source show
            // an empty title.
            get { return Source.Get(x => x.GetDisplayTitle(), null); }
        }

        /// <summary>
        /// Источник
        /// </summary>
        public IResource Source { get; private set; }

        /// <summary>
        /// Тип изображения источника
        /// </summary>
        public ImageType SourceImageType
        {
            get { return Source.GetImageType(); }
        }
    }
}
