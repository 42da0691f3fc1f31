using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace Talmerex.VisualGuard.Security.WPF.UIHelper
{
    /// <summary>Helpers the runtime's WPF dialogs share.</summary>
    internal static class UIHelperMethods
    {
        /// <summary>
        /// Shows the element in the current user-interface language: formatting of its bound
        /// values follows that culture and a right-to-left language lays it out from the right.
        /// </summary>
        internal static void SetLanguage(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }
            CultureInfo culture = CultureInfo.CurrentUICulture;
            element.Language = XmlLanguage.GetLanguage(culture.IetfLanguageTag);
            element.FlowDirection = culture.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        /// <summary>Shows the element, or removes it from the layout.</summary>
        internal static void SetVisibility(bool visible, UIElement element)
        {
            element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
