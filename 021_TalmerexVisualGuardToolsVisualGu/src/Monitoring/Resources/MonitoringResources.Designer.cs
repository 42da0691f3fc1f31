namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.Resources {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (MonitoringResources.resx).
    /// </summary>
    internal class MonitoringResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal MonitoringResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.Resources.MonitoringResources", typeof(MonitoringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AttendanceHoursChart {
            get {
                return ResourceManager.GetString("AttendanceHoursChart", resourceCulture);
            }
        }

        internal static string ChartTypeDaily {
            get {
                return ResourceManager.GetString("ChartTypeDaily", resourceCulture);
            }
        }

        internal static string ChartTypeHourly {
            get {
                return ResourceManager.GetString("ChartTypeHourly", resourceCulture);
            }
        }

        internal static string ChartTypeMonthly {
            get {
                return ResourceManager.GetString("ChartTypeMonthly", resourceCulture);
            }
        }

        internal static string FilterTooltip {
            get {
                return ResourceManager.GetString("FilterTooltip", resourceCulture);
            }
        }

        internal static string GeneratingAttendanceChart {
            get {
                return ResourceManager.GetString("GeneratingAttendanceChart", resourceCulture);
            }
        }

        internal static string GeneratingHistoricalChart {
            get {
                return ResourceManager.GetString("GeneratingHistoricalChart", resourceCulture);
            }
        }

        internal static string HistoricalChart {
            get {
                return ResourceManager.GetString("HistoricalChart", resourceCulture);
            }
        }

        internal static string MonitoringTitle {
            get {
                return ResourceManager.GetString("MonitoringTitle", resourceCulture);
            }
        }

        internal static string NoLegendsSpecifiedCaption {
            get {
                return ResourceManager.GetString("NoLegendsSpecifiedCaption", resourceCulture);
            }
        }

        internal static string NoLegendsSpecifiedDescription {
            get {
                return ResourceManager.GetString("NoLegendsSpecifiedDescription", resourceCulture);
            }
        }

        internal static string StartDateMustbeLessThanOrEqualEndDate {
            get {
                return ResourceManager.GetString("StartDateMustbeLessThanOrEqualEndDate", resourceCulture);
            }
        }

        internal static string StartStopChartToggleTooltip {
            get {
                return ResourceManager.GetString("StartStopChartToggleTooltip", resourceCulture);
            }
        }

        internal static string TimeIntervalTooltip {
            get {
                return ResourceManager.GetString("TimeIntervalTooltip", resourceCulture);
            }
        }

        internal static string TrackActionInBackGroundTooltip {
            get {
                return ResourceManager.GetString("TrackActionInBackGroundTooltip", resourceCulture);
            }
        }

        internal static string VisibleRangeTooltip {
            get {
                return ResourceManager.GetString("VisibleRangeTooltip", resourceCulture);
            }
        }
    }
}
