/*
 * Answers queries over the repository log held by the runtime's storage. Most public queries fill
 * a VGEventLogArgs through Args and pass it to Search. Search reads the whole log and filters it
 * by date, application, event id, user and category. It then turns each record into a VGEventLog
 * carrying its application name and category, and leaves sorting and paging to VGPaging.Page.
 * Event ids combine the custom ids kept in the storage header with the predefined enum values, and
 * each change to a custom id saves the storage at once. The ClearLog overloads rewrite the log,
 * keeping only the records that do not match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Monitoring;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The repository's log (VGSecurityRuntime.EventLogs): searching the events, clearing them, and
    /// the descriptions of the event ids. Dates are compared in universal time.
    /// </summary>
    public class VGEventLogManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGEventLogManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Storage is read from the runtime at each use rather than kept in a field.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The event ids declared in the repository.</summary>
        public List<VGEventId> GetAllEventIds()
        {
            // Custom ids come first, so a custom id with the same number as a predefined value
            // hides that value's built-in description. The list is a copy, so adding to it leaves
            // the header untouched.
            List<VGEventId> ids = GetAllCustomEventIds();
            foreach (VGPredefinedMessageId id in Enum.GetValues(typeof(VGPredefinedMessageId)))
            {
                if (!ids.Any(e => e.EventId == (int)id))
                {
                    ids.Add(new VGEventId((int)id, Describe(id), false));
                }
            }
            return ids.OrderBy(e => e.EventId).ToList();
        }

        private static string Describe(VGPredefinedMessageId id)
        {
            // Every enum value not listed here gets the last description.
            switch (id)
            {
                case VGPredefinedMessageId.LogonAttemptSucceed:
                    return "Successful logon attempt";
                case VGPredefinedMessageId.LogonAttemptFailed:
                    return "Failed logon attempt";
                case VGPredefinedMessageId.CannotLoadSecurityProfileData:
                    return "Cannot load the security profile";
                case VGPredefinedMessageId.AccountChanged:
                    return "Account changed";
                case VGPredefinedMessageId.RepositoryChanged:
                    return "Repository changed";
                default:
                    return "Cannot create a token";
            }
        }

        /// <summary>The log events a point of a monitoring chart counts, a page of them.</summary>
        public List<VGEventLog> GetEventLogsEntriesForDataPoint(VGIGraphDataPoint dataPoint, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            return GetEventLogsEntriesForDataPoint(dataPoint, DateTime.MinValue, DateTime.MaxValue, pageIndex, pageSize, sortBy, order, out totalRecords);
        }

        /// <summary>The log events a point of a monitoring chart counts between two dates, a page of them.</summary>
        public List<VGEventLog> GetEventLogsEntriesForDataPoint(VGIGraphDataPoint dataPoint, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            // The chart point's event id narrows the search first, and VGMonitoringManager.Matches
            // then decides for each remaining record.
            VGIGraphDataPointInformation information = dataPoint.DataPointInformation;
            VGEventLogArgs args = new VGEventLogArgs();
            args.SetEventId(information.EventId);
            args.SetStartDate(startDate);
            args.SetEndDate(endDate);
            args.SetPageIndex(pageIndex);
            args.SetPageSize(pageSize);
            args.SetSortBy(sortBy);
            args.SetSortOrder(order);
            return Search(args, r => VGMonitoringManager.Matches(information, r), out totalRecords);
        }

        /// <summary>
        /// The list is new, but its items are the stored objects, so editing one changes the header
        /// in memory without saving it.
        /// </summary>
        public List<VGEventId> GetAllCustomEventIds() => Storage.Header.CustomEventIds.OrderBy(e => e.EventId).ToList();

        /// <summary>Adds a custom event id (an id already known, predefined ones included, is refused).</summary>
        public void AddCustomVGEventId(int eventId, string description)
        {
            // Predefined ids count as taken too, so passing the number of any
            // VGPredefinedMessageId value throws.
            if (GetAllEventIds().Any(e => e.EventId == eventId))
            {
                throw new ArgumentException("the event id " + eventId + " already exists", "eventId");
            }
            Storage.Header.CustomEventIds.Add(new VGEventId(eventId, description, true));
            Storage.Save();
        }

        public void UpdateVGEventId(VGEventId eventId)
        {
            // Only custom ids are searched, so a predefined id is refused even though
            // GetAllEventIds returns it.
            VGEventId stored = Storage.Header.CustomEventIds.FirstOrDefault(e => e.EventId == eventId.EventId);
            if (stored == null)
            {
                throw new ArgumentException("only custom event ids can be changed", "eventId");
            }
            stored.Description = eventId.Description;
            Storage.Save();
        }

        /// <summary>Removes the description given to a custom event id.</summary>
        public void ResetVGEventId(VGEventId eventId) => DeleteCustomVGEventId(eventId);

        /// <summary>
        /// Removing an id that is not stored raises no error, and the storage is saved anyway.
        /// </summary>
        public void DeleteCustomVGEventId(VGEventId eventId)
        {
            Storage.Header.CustomEventIds.RemoveAll(e => e.EventId == eventId.EventId);
            Storage.Save();
        }

        /// <summary>
        /// Dates and paging come from the defaults of a new VGEventLogArgs.
        /// </summary>
        public List<VGEventLog> GetAllEventLog() => Search(new VGEventLogArgs(), out _);

        public List<VGEventLog> GetAllEventLog(DateTime startDate, DateTime endDate)
        {
            // Page 0 with a page size of int.MaxValue returns every event in the range, newest
            // first.
            return Search(Args(null, startDate, endDate, 0, int.MaxValue, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Descending), out _);
        }

        public List<VGEventLog> GetAllEventLog(DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            return Search(Args(null, startDate, endDate, pageIndex, pageSize, sortBy, order), out totalRecords);
        }

        public List<VGEventLog> GetAllEventLog(VGEventLogArgs args, out int totalRecords) => Search(args, out totalRecords);

        public List<VGEventLog> GetAllEventLogByApplication(VGApplication application) => GetAllEventLogByApplication(application, DateTime.MinValue, DateTime.MaxValue);

        public List<VGEventLog> GetAllEventLogByApplication(VGApplication application, DateTime startDate, DateTime endDate)
        {
            return Search(Args(application, startDate, endDate, 0, int.MaxValue, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Descending), out _);
        }

        public List<VGEventLog> GetAllEventLogByApplication(VGApplication application, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            return Search(Args(application, startDate, endDate, pageIndex, pageSize, sortBy, order), out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByApplication(VGApplication application, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, ref int totalRecords)
        {
            // The caller's totalRecords value is ignored and replaced by the count of matching
            // events.
            return Search(Args(application, startDate, endDate, pageIndex, pageSize, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Descending), out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByUsername(string userName, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, ref int totalRecords)
        {
            VGEventLogArgs args = Args(null, startDate, endDate, pageIndex, pageSize, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Descending);
            args.SetUserName(userName);
            return Search(args, out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByUsername(string userName, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            // A null application leaves ApplicationId unset, so events of all applications match.
            return GetAllEventLogByUsername(null, userName, startDate, endDate, pageIndex, pageSize, sortBy, order, out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByUsername(VGApplication application, string userName, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            VGEventLogArgs args = Args(application, startDate, endDate, pageIndex, pageSize, sortBy, order);
            args.SetUserName(userName);
            return Search(args, out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByCategory(VGLogCategory category, DateTime startDate, DateTime endDate)
        {
            return GetAllEventLogByCategory(null, category, startDate, endDate, 0, int.MaxValue, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Descending, out _);
        }

        public List<VGEventLog> GetAllEventLogByCategory(VGLogCategory category, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            return GetAllEventLogByCategory(null, category, startDate, endDate, pageIndex, pageSize, sortBy, order, out totalRecords);
        }

        public List<VGEventLog> GetAllEventLogByCategory(VGApplication application, VGLogCategory category, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            VGEventLogArgs args = Args(application, startDate, endDate, pageIndex, pageSize, sortBy, order);
            // Category is only known once records become events, so Search applies this filter
            // last.
            args.SetCategory(category);
            return Search(args, out totalRecords);
        }

        public List<VGEventLog> GetEventLogByEventId(VGEventId eventId, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            return GetEventLogByEventId(eventId, null, startDate, endDate, pageIndex, pageSize, sortBy, order, out totalRecords);
        }

        public List<VGEventLog> GetEventLogByEventId(VGEventId eventId, VGApplication application, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order, out int totalRecords)
        {
            VGEventLogArgs args = Args(application, startDate, endDate, pageIndex, pageSize, sortBy, order);
            args.SetEventId(eventId.EventId);
            return Search(args, out totalRecords);
        }

        /// <summary>Empties the whole log.</summary>
        public void ClearLog(VGApplication application) => Remove(r => application == null || r.ApplicationId == application.RepositoryId);

        /// <summary>Removes the events older than the date.</summary>
        public void ClearLog(DateTime olderThan) => Remove(r => r.TimeStamp < olderThan);

        /// <summary>
        /// With a null application, every event older than the date is removed.
        /// </summary>
        public void ClearLog(VGApplication application, DateTime olderThan) => Remove(r => (application == null || r.ApplicationId == application.RepositoryId) && r.TimeStamp < olderThan);

        private void Remove(Func<VGLogRecord, bool> test)
        {
            // ToList reads the whole log before ClearLog empties it. A lazy query would otherwise
            // read an already cleared log. Kept records are appended back in the order they were
            // read.
            List<VGLogRecord> kept = Storage.ReadLog().Where(r => !test(r)).ToList();
            Storage.ClearLog();
            foreach (VGLogRecord record in kept)
            {
                Storage.AppendLog(record);
            }
        }

        private static VGEventLogArgs Args(VGApplication application, DateTime startDate, DateTime endDate, int pageIndex, int pageSize, VGEventLogSortByColumnType sortBy, VGSortOrderType order)
        {
            VGEventLogArgs args = new VGEventLogArgs();
            if (application != null)
            {
                args.SetApplicationId(application.RepositoryId);
            }
            args.SetStartDate(startDate);
            args.SetEndDate(endDate);
            args.SetPageIndex(pageIndex);
            args.SetPageSize(pageSize);
            args.SetSortBy(sortBy);
            args.SetSortOrder(order);
            return args;
        }

        private List<VGEventLog> Search(VGEventLogArgs args, out int totalRecords) => Search(args, r => true, out totalRecords);

        private List<VGEventLog> Search(VGEventLogArgs args, Func<VGLogRecord, bool> filter, out int totalRecords)
        {
            // GroupBy keeps the first entry of any repeated number, so building the dictionary
            // cannot fail on duplicates.
            Dictionary<int, VGEventId> ids = GetAllEventIds().GroupBy(e => e.EventId).ToDictionary(g => g.Key, g => g.First());
            Dictionary<Guid, string> names = Storage.Applications.ToDictionary(a => a.RepositoryId, a => a.Name);
            // The extra filter runs before the argument filters, and all date comparisons are made
            // in universal time.
            IEnumerable<VGEventLog> events = Storage.ReadLog().Where(filter)
                .Where(r => Utc(r.TimeStamp) >= Utc(args.StartDate) && Utc(r.TimeStamp) <= Utc(args.EndDate))
                .Where(r => !args.ApplicationId.HasValue || r.ApplicationId == args.ApplicationId.Value)
                .Where(r => !args.EventId.HasValue || r.EventId == args.EventId.Value)
                .Where(r => string.IsNullOrEmpty(args.UserName) || string.Equals(r.UserName, args.UserName, StringComparison.OrdinalIgnoreCase))
                .Where(r => string.IsNullOrEmpty(args.UserId) || string.Equals(r.UserId.ToString(), args.UserId, StringComparison.OrdinalIgnoreCase))
                .Select(r =>
                {
                    VGEventId id;
                    string name;
                    // An application id not found in the storage leaves the name null.
                    names.TryGetValue(r.ApplicationId, out name);
                    // An event id that is not declared gets its category from a non-custom
                    // VGEventId. Since every predefined value is declared, such an id is outside
                    // the enum, so a record with id 9999 becomes Application.
                    return new VGEventLog(r, ids.TryGetValue(r.EventId, out id) ? id.Category : new VGEventId(r.EventId, null, false).Category, name);
                })
                .Where(e => !args.Category.HasValue || e.Category == args.Category.Value);
            return VGPaging.Page(events, e => (object)e.TimeStamp, args.SortOrder, args.PageIndex, args.PageSize, out totalRecords);
        }

        private static DateTime Utc(DateTime value)
        {
            // The open-bound markers are returned as they are, so they stay the extremes whatever
            // the local time zone.
            if (value == DateTime.MinValue || value == DateTime.MaxValue)
            {
                return value;
            }
            // Local and Unspecified values are both converted as local time, so 10:00 local in a
            // zone two hours ahead of universal time compares as 08:00.
            return value.Kind == DateTimeKind.Utc ? value : value.ToUniversalTime();
        }
    }
}
