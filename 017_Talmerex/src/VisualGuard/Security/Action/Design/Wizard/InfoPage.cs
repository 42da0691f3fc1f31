/*
 * A white area with a picture column 164 pixels wide on the left, a large bold title and a text
 * under it. It sets no Dock of its own, so its parent decides where it goes and how big it is.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    /// <summary>
    /// The welcome or closing area of a wizard page: a picture on the left, a title and a text.
    /// </summary>
    [ToolboxItem(false)]
    public class InfoPage : UserControl
    {
        private readonly PictureBox pictureBox;
        private readonly Label titleLabel;
        private readonly Label textLabel;

        public InfoPage()
        {
            this.BackColor = Color.White;
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Left;
            this.pictureBox.Width = 164;
            // Zoom scales the image to fit the column, keeping its proportions.
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;

            this.titleLabel = new Label();
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Height = 48;
            // A fixed 12-point font not taken from the control, so changing the page's Font leaves
            // the title's size as it is.
            this.titleLabel.Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
            this.titleLabel.Padding = new Padding(8, 8, 8, 0);

            this.textLabel = new Label();
            this.textLabel.Dock = DockStyle.Fill;
            this.textLabel.Padding = new Padding(8);

            // The picture, added last, docks first and takes the full height on the left; the
            // title then spans the top of the rest and the text fills what remains.
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pictureBox);
        }

        [Localizable(true)]
        public string PageTitle
        {
            get { return this.titleLabel.Text; }
            set { this.titleLabel.Text = value; }
        }

        [Localizable(true)]
        public string PageText
        {
            get { return this.textLabel.Text; }
            set { this.textLabel.Text = value; }
        }

        [Localizable(true)]
        public Image Image
        {
            get { return this.pictureBox.Image; }
            set { this.pictureBox.Image = value; }
        }
    }
}
