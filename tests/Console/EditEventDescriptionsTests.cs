/*
 * Opens the log viewer's EditEventDescriptionsForm on a connected sample repository through
 * reflection. It checks that choosing an event replaces text typed into the description box while
 * no event was chosen.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The event descriptions window of the Northwind sample's repository, opened from the log
    /// viewer.
    /// </summary>
    [Collection("Console windows")]
    public class EditEventDescriptionsTests
    {
        [Fact]
        public void TextTypedBeforeAnyEventIsChosenGivesWayToTheChosenEvent()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                Type window = typeof(RepositoryNode).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.EditEventDescriptionsForm");
                using (Form form = (Form)Activator.CreateInstance(window, scene.Repository))
                {
                    ListBox events = ConsoleDialogAnswers.Field<ListBox>(form, "lstboxEvents");
                    TextBox description = ConsoleDialogAnswers.Field<TextBox>(form, "txtDescription");
                    // Starting at index -1, with no event chosen, means the typed text belongs to
                    // no event.
                    Assert.Equal(-1, events.SelectedIndex);

                    description.Text = "Typed first";
                    events.SelectedIndex = 0;

                    // Once the first event is chosen, the box must show that event's own
                    // description instead of the "Typed first" text typed before.
                    Assert.Equal(((VGEventId)events.Items[0]).Description, description.Text);
                }
            }
        }
    }
}
