using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Console options: the language of the user interface. The first choice is the culture the
    /// console started with (AppStartup.InitialCulture, returned as that same instance so that the
    /// caller can recognise it); the others are the languages the console offers.
    /// </summary>
    public class OptionForm : Form
    {
        static readonly string[] OfferedLanguages = { "en-US", "fr-FR", "de-DE" };

        private readonly Label languageLabel;
        private readonly ComboBox languageComboBox;
        private readonly Button okButton;
        private readonly Button cancelButton;
        private readonly List<CultureInfo> cultures = new List<CultureInfo>();

        public OptionForm()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
            languageLabel = new Label { Text = resources.GetString("languageLabel.Text"), Location = new Point(12, 15), AutoSize = true };
            languageComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 12), Size = new Size(250, 21) };
            okButton = new Button { Text = resources.GetString("okButton.Text"), DialogResult = DialogResult.OK, Location = new Point(214, 50), Size = new Size(75, 23) };
            cancelButton = new Button { Text = resources.GetString("cancelButton.Text"), DialogResult = DialogResult.Cancel, Location = new Point(295, 50), Size = new Size(75, 23) };

            CultureInfo initial = AppStartup.InitialCulture;
            cultures.Add(initial);
            languageComboBox.Items.Add(string.Format(resources.GetString("defaultLanguage.Text"), initial.DisplayName));
            foreach (string name in OfferedLanguages)
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(name);
                cultures.Add(culture);
                languageComboBox.Items.Add(culture.NativeName);
            }

            // The language in use is selected; the startup culture when it is the one in use.
            int selected = 0;
            CultureInfo current = Thread.CurrentThread.CurrentUICulture;
            if (current.Name != initial.Name)
            {
                selected = Math.Max(0, Array.IndexOf(OfferedLanguages, current.Name) + 1);
            }
            languageComboBox.SelectedIndex = selected;
            CultureInfo = cultures[selected];
            languageComboBox.SelectedIndexChanged += (sender, e) => CultureInfo = cultures[languageComboBox.SelectedIndex];

            Text = resources.GetString("$this.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(382, 85);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { languageLabel, languageComboBox, okButton, cancelButton });
        }

        /// <summary>
        /// The chosen language.
        /// </summary>
        public CultureInfo CultureInfo { get; private set; }

        /// <summary>
        /// True when the chosen language is not the one the console shows now.
        /// </summary>
        public bool LanguageHasChanged
        {
            get { return CultureInfo.Name != Thread.CurrentThread.CurrentUICulture.Name; }
        }
    }
}
