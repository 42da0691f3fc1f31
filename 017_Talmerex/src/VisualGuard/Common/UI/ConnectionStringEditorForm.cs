using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Edits a database connection string through one box per setting. The settings the form
    /// does not show are kept as they were; an emptied box removes its setting.
    /// </summary>
    public class ConnectionStringEditorForm : Form
    {
        private readonly List<KeyValuePair<string, TextBox>> fields = new List<KeyValuePair<string, TextBox>>();
        private readonly Button okButton;
        private readonly Button cancelButton;
        private DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
        private int nextTop = 16;

        public ConnectionStringEditorForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 120);

            okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            okButton.Location = new Point(ClientSize.Width - 170, ClientSize.Height - 35);
            cancelButton.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 35);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>Adds a box for the setting named key (as the connection string names it).</summary>
        protected TextBox AddField(string label, string key, bool password)
        {
            Label caption = new Label { Text = label, Location = new Point(12, nextTop + 3), Size = new Size(130, 18) };
            TextBox box = new TextBox { Location = new Point(148, nextTop), Size = new Size(260, 20), UseSystemPasswordChar = password };
            Controls.Add(caption);
            Controls.Add(box);
            fields.Add(new KeyValuePair<string, TextBox>(key, box));
            nextTop += 30;
            ClientSize = new Size(ClientSize.Width, nextTop + 50);
            return box;
        }

        /// <summary>The connection string made of the boxes and of the settings not shown.</summary>
        public string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder result = new DbConnectionStringBuilder { ConnectionString = builder.ConnectionString };
                foreach (KeyValuePair<string, TextBox> setting in fields)
                {
                    string value = setting.Value.Text.Trim();
                    if (value.Length == 0)
                    {
                        result.Remove(setting.Key);
                    }
                    else
                    {
                        result[setting.Key] = value;
                    }
                }
                Complete(result);
                return result.ConnectionString;
            }
            set
            {
                // A text that is not a connection string raises ArgumentException, as the
                // builder does.
                builder = new DbConnectionStringBuilder { ConnectionString = value ?? string.Empty };
                foreach (KeyValuePair<string, TextBox> setting in fields)
                {
                    object current;
                    setting.Value.Text = builder.TryGetValue(setting.Key, out current) ? Convert.ToString(current) : string.Empty;
                }
                Loaded(builder);
            }
        }

        /// <summary>Lets a derived form show the settings it handles itself.</summary>
        protected virtual void Loaded(DbConnectionStringBuilder connection)
        {
        }

        /// <summary>Lets a derived form put the settings it handles itself into the result.</summary>
        protected virtual void Complete(DbConnectionStringBuilder connection)
        {
        }
    }
}
