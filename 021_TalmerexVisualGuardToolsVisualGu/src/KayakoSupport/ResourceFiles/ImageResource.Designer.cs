namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport {
    /// <summary>
    ///   The console's images (ImageResource.resx), read in this namespace under the same name.
    /// </summary>
    internal class ImageResource : Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource {
    }
}
