/*
 * Holds the key names that the event viewer screens use to save and restore their settings: the
 * last grouping choice, custom group-by columns, paper size, and the start and end date filters
 * with their checked flags.
 */
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
   /// <summary>
   /// This class centralises Registry information related to Audit.
   /// </summary>
   class AuditingConstants
   {
      /// <summary>
      /// The stored key is the string value and not the field name, and the two differ here.
      /// </summary>
      internal static readonly string LastGroupByTypeString = "LastGroupByForEventViewerString";
      internal static readonly string LastGroupBy = "LastGroupByForEventViewer";
      internal static readonly string LastCustomGroupByColumns = "LastCustomGroupByColumns";
      
      internal static readonly string DefaultPaperSizeKey = "LastPaperSize";
      internal static readonly string StartDateKey = "StartDate";
      internal static readonly string StartDateCheckedKey = "StartDateChecked";
      internal static readonly string EndDateKey = "EndDate";
      internal static readonly string EndDateCheckedKey = "EndDateChecked";
   }
}
