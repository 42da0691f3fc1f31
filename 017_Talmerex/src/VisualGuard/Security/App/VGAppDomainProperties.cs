using System;

namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>Values an application domain loaded for a secured application carries.</summary>
    public static class VGAppDomainProperties
    {
        private const string AppIdKey = "VGApplicationId";

        /// <summary>The repository id of the application loaded in this domain.</summary>
        public static Guid AppId
        {
            get
            {
                object value = AppDomain.CurrentDomain.GetData(AppIdKey);
                return value is Guid ? (Guid)value : Guid.Empty;
            }
            set { AppDomain.CurrentDomain.SetData(AppIdKey, value); }
        }
    }
}
