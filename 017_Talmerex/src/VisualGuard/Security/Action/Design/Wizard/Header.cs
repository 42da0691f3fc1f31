/*
 * A band docked at the top of its parent, 64 pixels high on the window color, showing a bold
 * title, an indented description and an image. The parts are placed only by docking, so the order
 * in which they are added decides the layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.Action.Design.Wizard
{
    /// <summary>
    /// The band at the top of a wizard page or an editor: a bold title, a description under it and
    /// an image on the right.
    /// </summary>
    [ToolboxItem(false)]
    public class Header : UserControl
    {
        private readonly Label titleLabel;
        private readonly Label descriptionLabel;
        private readonly PictureBox pictureBox;
        private readonly Label lineLabel;

        public Header()
        {
            this.Dock = DockStyle.Top;
            // Equal to the picture width: the image area is 64 wide by 62 high once the 2-pixel
            // line below takes its share.
            this.Height = 64;
            this.BackColor = SystemColors.Window;

            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Right;
            this.pictureBox.Width = 64;
            // CenterImage draws the image at its own size, so one bigger than the area is cut off,
            // not scaled.
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            this.titleLabel = new Label();
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Height = 22;
            this.titleLabel.Padding = new Padding(8, 6, 0, 0);
            // Built from the control's font at construction; since the title's font is now set
            // explicitly, it no longer follows a later change of the header's Font.
            this.titleLabel.Font = new Font(this.Font, FontStyle.Bold);

            this.descriptionLabel = new Label();
            this.descriptionLabel.Dock = DockStyle.Fill;
            // Indented 20 against the title's 8, so the description sits under the title and set
            // in from it.
            this.descriptionLabel.Padding = new Padding(20, 4, 0, 0);

            this.lineLabel = new Label();
            this.lineLabel.Dock = DockStyle.Bottom;
            this.lineLabel.Height = 2;
            this.lineLabel.BorderStyle = BorderStyle.Fixed3D;

            // Docking runs from the last control added to the first: the line takes the whole
            // bottom, the picture the right side above it, the title the top of what is left, and
            // the description fills the rest.
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.lineLabel);
        }

        /// <summary>
        /// DefaultValue("") keeps the designer from writing out an empty title.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("")]
        public string Title
        {
            get { return this.titleLabel.Text; }
            set { this.titleLabel.Text = value; }
        }

        [Localizable(true)]
        [DefaultValue("")]
        public string Description
        {
            get { return this.descriptionLabel.Text; }
            set { this.descriptionLabel.Text = value; }
        }

        [Localizable(true)]
        public Image Image
        {
            get { return this.pictureBox.Image; }
            set { this.pictureBox.Image = value; }
        }
    }
}
