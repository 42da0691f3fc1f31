using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    /// <summary>
    /// class to generate/modify chart color bag
    /// </summary>
    internal class ChartColorBag
    {
        /// <summary>
        /// constructor to set the colors
        /// </summary>
        /// <param name="fillColor">Fill color of the bar</param>
        /// <param name="borderColor">border color of the bar</param>
        internal ChartColorBag(Color fillColor, Color borderColor)
        {
            // Both colors are stored exactly as given. The setters stay open, so an entry can be
            // recolored after the bag hands it out.
            FillColor = fillColor;
            BorderColor = borderColor;
        }

        /// <summary>
        /// Gets or sets the fill color of the Bar
        /// </summary>
        internal Color FillColor { get; set; }

        /// <summary>
        /// Gets or sets the border color of the Bar
        /// </summary>
        internal Color BorderColor { get; set; }

    }
}
