/*
 * Hosts an EncryptionEditor in a plain form on a connected sample repository. It walks the
 * editor's three panels by calling the private click handlers in order: it generates and applies a
 * key, tries a backup with no location, then backs up to a file. Panel heights show which step is
 * open, since the open step is taller than the others, and each step's button must lie inside its
 * panel. After each step the test reads repository.json as text for the pending key and its
 * backed-up flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Settings > Encryption: the editor opens its three steps in turn (a new key, its backup,
    /// its activation), refusing a backup without a location, and the repository keeps the
    /// pending key and its backup.
    /// </summary>
    [Collection("Console windows")]
    public class EncryptionEditorTests
    {
        [Fact]
        public void NewKeyIsAppliedThenBackedUpStepByStep()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form window = new Form())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                // Docking the editor in a form gives it a parent and a size, which the panel
                // heights and button positions depend on.
                EncryptionEditor editor = new EncryptionEditor(scene.Repository) { Dock = DockStyle.Fill };
                window.Controls.Add(editor);
                Panel step1 = ConsoleDialogAnswers.Field<Panel>(editor, "pnlStep1");
                Panel step2 = ConsoleDialogAnswers.Field<Panel>(editor, "pnlStep2");
                Panel step3 = ConsoleDialogAnswers.Field<Panel>(editor, "pnlStep3");
                // Before anything is applied, step 1 is the tall panel and steps 2 and 3 share one
                // collapsed height.
                Assert.True(step1.Height > step2.Height && step2.Height == step3.Height);
                Button apply = ConsoleDialogAnswers.Field<Button>(editor, "btnApplyEncryption");
                // A Bottom between 1 and the panel's height places the apply button within the
                // open panel.
                Assert.InRange(apply.Bottom, 1, step1.Height);

                // A key is generated first, so that applying it writes PendingStorageKey to the
                // repository file and opens step 2.
                ConsoleDialogAnswers.Call(editor, "btnAutoGenerate_Click", editor, EventArgs.Empty);
                ConsoleDialogAnswers.Call(editor, "btnApplyEncryption_Click", editor, EventArgs.Empty);
                string repository = Path.Combine(scene.Folder, "NorthwindRepository", "repository.json");
                Assert.Contains("\"PendingStorageKey\"", File.ReadAllText(repository));
                Assert.True(step2.Height > step1.Height);
                Assert.InRange(ConsoleDialogAnswers.Field<Button>(editor, "btnCreateBackup").Bottom, 1, step2.Height);

                // Without a location the backup is refused and the step stays open.
                List<string> messages = ConsoleDialogAnswers.AnsweringMessageBoxes(window, () =>
                    ConsoleDialogAnswers.Call(editor, "btnCreateBackup_Click", editor, EventArgs.Empty));
                // Exactly one message box is raised for the missing location, and step 2 stays the
                // tallest panel.
                Assert.Single(messages);
                Assert.True(step2.Height > step1.Height);

                string backup = Path.Combine(scene.Folder, "keys.vgebkp");
                ConsoleDialogAnswers.Field<TextBox>(editor, "txtbackupLocation").Text = backup;
                ConsoleDialogAnswers.Call(editor, "btnCreateBackup_Click", editor, EventArgs.Empty);
                // A non-empty backup file together with PendingKeysBackedUp set to true shows the
                // backup was both written and recorded. Only after that does step 3 open.
                Assert.True(new FileInfo(backup).Length > 0);
                Assert.Contains("\"PendingKeysBackedUp\": true", File.ReadAllText(repository));
                Assert.True(step3.Height > step2.Height);
                Assert.InRange(ConsoleDialogAnswers.Field<Button>(editor, "btnActivatekey").Bottom, 1, step3.Height);
            }
        }
    }
}
