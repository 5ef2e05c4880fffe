/*
 * Extension helpers that turn Central Server objects and ids into display strings via resource
 * formats, and that build UpdateRequest entries from a diff of old and new lists. The title
 * helpers share one scheme: id 0 yields a default text, a missing object yields a "missing" text,
 * and titles pass through ComposeTitleWithId. That method adds the id only when the id is nonzero
 * and the ShowIds setting is on. The request builders emit removals, then additions, then updates.
 */
using System.Collections.Generic;
using Garvanex.Shell.Properties;
using CentralServer;
using System;

namespace Garvanex.Shell.Helpers
{
    public static class CsObjectHelpers
    {
        /// <summary>
        /// A null or whitespace deviceTitle falls back to modelTitle. For example, ("M", " ", 3,
        /// true) formats "M" and 3 with the indexed format.
        /// </summary>
        public static string ComposeDeviceChannelTitle(this string modelTitle, string deviceTitle, int index, bool addIndex)
        {
            return (!addIndex) ?
                string.Format(Resources.CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format, !string.IsNullOrWhiteSpace(deviceTitle) ? deviceTitle : modelTitle) :
                string.Format(Resources.CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format, (!string.IsNullOrWhiteSpace(deviceTitle) ? deviceTitle : modelTitle), index);
        }

        public static string ComposeDeviceTitle(string model, int index)
        {
            return string.Format(Resources.CsObjectHelpers_ComposeDeviceTitle_Format, model, index);
        }

        public static string GetPauseModeShortString(EventActionRulePauseMode pauseMode)
        {
            switch (pauseMode)
            {
                case EventActionRulePauseMode.CreateSeparateAction:
                    return Resources.CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction;

                case EventActionRulePauseMode.ExtendPostponedActionPauseTime:
                    return Resources.CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Zero or negative gives an empty string. Otherwise the milliseconds become a DateTime
        /// offset from DateTime.MinValue, for example 90000 ms is 1 minute 30 seconds past it. That
        /// DateTime is formatted with the time format and combined with the pause mode's short
        /// text.
        /// </summary>
        public static string GetTimerString(int pauseTime, EventActionRulePauseMode pauseMode)
        {
            return pauseTime <= 0
                ? string.Empty
                : string.Format(
                    Resources.CsObjectHelpers_GetTimerString_Format,
                    new DateTime(TimeSpan.FromMilliseconds(pauseTime).Ticks).
                        ToString(Resources.CsObjectHelpers_GetTimerString_TimeFormat),
                    GetPauseModeShortString(pauseMode));
        }

        public static string GetResourceDisplayTitle<T>(this IDictionary<int, T> resources,
        int id, string @default, string missing) where T : IResource
        {
            if (id == 0)
            {
                return @default;
            }

            T resource;
            if (!resources.TryGetValue(id, out resource))
            {
                return ComposeTitleWithId(id, missing);
            }

            return resource.GetDisplayTitle();
        }

        public static string GetDisplayTitle(this DeviceModel resource, int id, string @default = null, string missing = null)
        {
            if (id == 0)
            {
                return @default ?? Resources.ResourceDisplayNameFormatter_Default;
            }

            return resource == null
                ? ComposeTitleWithId(id, missing ?? Resources.DeviceModelisplayNameFormatter_Missing)
                : resource.GetDisplayTitle();
        }

        public static string GetDisplayTitle(this ServerStorage serverStorage, int id, string @default = null, string missing = null)
        {
            if (id == 0)
            {
                return @default ?? Garvanex.Data.Properties.Resources.ServerStorage_Default;
            }

            return serverStorage == null
                ? ComposeTitleWithId(id, missing ?? Resources.DisplayName_Unknown_ServerStorage)
                : serverStorage.GetDisplayTitle();
        }

        /// <summary>
        /// Same id-0 and null handling as the DeviceModel and ServerStorage overloads, using the
        /// generic resource texts.
        /// </summary>
        public static string GetDisplayTitle<T>(this T resource, int id, string @default = null, string missing = null) where T : IResource
        {
            if (id == 0)
            {
                return @default ?? Resources.ResourceDisplayNameFormatter_Default;
            }

            return resource == null
                ? ComposeTitleWithId(id, missing ?? Resources.ResourceDisplayNameFormatter_Missing)
                : resource.GetDisplayTitle();
        }

        /// <summary>
        /// Like GetResourceDisplayTitle, but a found resource returns its bare Title. The missing
        /// path can still carry the id.
        /// </summary>
        public static string GetResourceDisplayTitleNoId<T>(this IDictionary<int, T> resources, int id, string @default, string missing) where T : IResource
        {
            if (id == 0)
            {
                return @default;
            }

            T resource;
            if (!resources.TryGetValue(id, out resource))
            {
                return ComposeTitleWithId(id, missing);
            }

            return resource.Title;
        }

        public static string GetDisplayTitle(this IResource resource)
        {
            return GetDisplayTitle(resource, Resources.CsObjectHelpers_GetDisplayTitle_Null);
        }

        public static string GetDisplayTitle(this IResource resource, string @default)
        {
            // For example, Id 42 with title "Cam" is formatted with the id when ShowIds is on, and
            // stays "Cam" when it is off.
            return resource == null ? @default : ComposeTitleWithId(resource.Id, resource.Title);
        }

        /// <summary>
        /// The setting is read on every call, so a change to it affects titles composed afterwards.
        /// </summary>
        public static string ComposeTitleWithId(this int id, string title)
        {
            if (id != 0 && Settings.Default.ShowIds)
            {
                return string.Format(Resources.CsObjectHelpers_ComposeTitleWithId_Format, title, id);
            }

            return title;
        }

        /// <summary>
        /// Vendor and title are joined by a format string; null gives the missing-model text.
        /// </summary>
        public static string GetDisplayTitle(this DeviceModel model)
        {
            return model != null ?
                string.Format(Resources.CsObjectHelpers_GetDisplayTitle_Format, model.Vendor, model.Title) :
                Resources.DeviceModelisplayNameFormatter_Missing;
        }

        public static string GetDisplayTitle(this ServerStorage serverStorage)
        {
            return serverStorage != null ? serverStorage.Title : Resources.DisplayName_Unknown_ServerStorage;
        }

        /// <summary>
        /// Compare sorts the lists into four buckets: the key comparer matches items, and the
        /// update comparer detects changed content. Removed items use getter to fetch the existing
        /// object. Added items use activator to create one, which updater then fills. Updated items
        /// are fetched and filled the same way. Unchanged items produce no request.
        /// </summary>
        public static void CreateUpdateRequestObjects<T, TCsObject>(this UpdateRequest request,
                                                                           IList<T> old, IList<T> @new,
                                                                           Func<T, TCsObject> getter,
                                                                           Func<T, TCsObject> activator,
                                                                           IEqualityComparer<T> keyEqualityComparer,
                                                                           IEqualityComparer<T> updateEqualityComparer,
                                                                           Action<T, TCsObject> updater = null) where TCsObject : ICSObject
        {
            IList<T> added, removed, updated, unchanged;
            Garvanex.Infrastructure.Utililities.CollectionHelpers.Compare(old, @new, keyEqualityComparer, updateEqualityComparer, out added, out removed, out updated, out unchanged);
            foreach (var r in removed)
            {
                var so = getter(r);

                var q = new UpdateRequestObject(RequestOperationType.RemoveCSObject, so);
                request.UpdateRequestObjects.Add(q);
            }

            foreach (var a in added)
            {
                var t = activator(a);

                if (updater != null)
                {
                    updater(a, t);
                }

                var q = new UpdateRequestObject(RequestOperationType.AddCSObject, t);
                request.UpdateRequestObjects.Add(q);
            }

            foreach (var a in updated)
            {
                var t = getter(a);
                if (updater != null)
                {
                    updater(a, t);
                }

                var q = new UpdateRequestObject(RequestOperationType.UpdateCSObject, t);
                request.UpdateRequestObjects.Add(q);
            }
        }

        /// <summary>
        /// For IChangeable items, Compare returns three buckets. Removals and additions work as in
        /// the comparer overload.
        /// </summary>
        public static void CreateUpdateRequestObjects<T, TCsObject>(this UpdateRequest request,
                                                                           IList<T> old, IList<T> @new,
                                                                           Func<T, TCsObject> getter,
                                                                           Func<T, TCsObject> activator,
                                                                           Action<T, TCsObject> updater = null) where TCsObject : ICSObject where T : Garvanex.Infrastructure.Utililities.IChangeable
        {
            IList<T> added, removed, unchanged;
            Garvanex.Infrastructure.Utililities.CollectionHelpers.Compare(old, @new, out added, out removed, out unchanged);
            foreach (var r in removed)
            {
                var so = getter(r);

                var q = new UpdateRequestObject(RequestOperationType.RemoveCSObject, so);
                request.UpdateRequestObjects.Add(q);
            }

            foreach (var a in added)
            {
                var t = activator(a);

                if (updater != null)
                {
                    updater(a, t);
                }

                var q = new UpdateRequestObject(RequestOperationType.AddCSObject, t);
                request.UpdateRequestObjects.Add(q);
            }

            // Every item in the bucket named unchanged is emitted here as an UpdateCSObject
            // request.
            foreach (var a in unchanged)
            {
                var t = getter(a);
                if (updater != null)
                {
                    updater(a, t);
                }

                var q = new UpdateRequestObject(RequestOperationType.UpdateCSObject, t);
                request.UpdateRequestObjects.Add(q);
            }
        }

        /// <summary>
        /// HumanBody gets 200; every other mode gets 1000.
        /// </summary>
        public static int GetDefaultMDMinimalFrameInterval(this MotionDetectorModes mode)
        {
            switch (mode)
            {
                case MotionDetectorModes.HumanBody:
                    return 200;
                default:
                    return 1000;
            }
        }
    }
}
