namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    using System;

    /// <summary>
    /// Delegate definition for the page events.
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="e">The event argument</param>
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}
