/*
 * Shows a random password that the runtime's password policy accepts. One password is drawn when
 * the dialog opens and another on each Generate click. Generate passes candidates from Draw to
 * PasswordPolicy.CheckNewPassword and shows the first one accepted; the caller reads it through
 * Password after OK.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Proposes a random password that the repository's password policy accepts; "Generate" draws
    /// another one, OK hands it to the caller through <see cref="Password"/>.
    /// </summary>
    public class frmGenerateNewPassword : Form
    {
        private const string Letters = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ";
        private const string Digits = "23456789";
        private const string Symbols = "!#$%&*+-=?@";

        private readonly VGSecurityRuntime runtime;
        private readonly TextBox passwordTextBox;

        public frmGenerateNewPassword(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
            passwordTextBox = new TextBox { Location = new Point(12, 12), Size = new Size(260, 20), ReadOnly = true };
            Button generateButton = new Button { Text = "Generate", Location = new Point(12, 44), Size = new Size(90, 23) };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 44), Size = new Size(75, 23) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 44), Size = new Size(75, 23) };
            generateButton.Click += (sender, e) => Generate();
            Controls.AddRange(new Control[] { passwordTextBox, generateButton, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Text = "Generate Password";
            ClientSize = new Size(284, 79);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Drawing here means the box already holds a password when the dialog first shows.
            Generate();
        }

        /// <summary>The password shown when the dialog was closed.</summary>
        public string Password
        {
            get { return passwordTextBox.Text; }
        }

        /// <summary>
        /// Tries 20 candidates at each length from 12 to 64, so at most 1060 in all. If none
        /// passes, the box is emptied and Password returns an empty string. A single generator
        /// serves every attempt and is disposed on return.
        /// </summary>
        private void Generate()
        {
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                // Longer candidates are drawn until the policy accepts one.
                for (int length = 12; length <= 64; length++)
                {
                    for (int attempt = 0; attempt < 20; attempt++)
                    {
                        string candidate = Draw(random, length);
                        if (runtime.PasswordPolicy.CheckNewPassword(candidate))
                        {
                            passwordTextBox.Text = candidate;
                            return;
                        }
                    }
                }
            }
            passwordTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Each random byte picks a character by remainder. Byte 130 over the 68-character set
        /// gives index 62, the sixth symbol, '*'. Byte 200 at position 1 gives 200 % 8 = 0, the
        /// digit '2'.
        /// </summary>
        private static string Draw(RandomNumberGenerator random, int length)
        {
            string all = Letters + Digits + Symbols;
            byte[] bytes = new byte[length];
            random.GetBytes(bytes);
            StringBuilder password = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                // The first three characters cover letters, digits and symbols.
                string set = i == 0 ? Letters : i == 1 ? Digits : i == 2 ? Symbols : all;
                password.Append(set[bytes[i] % set.Length]);
            }
            return password.ToString();
        }
    }
}
