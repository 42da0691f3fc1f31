/*
 * Pairs a 64x64 zoomed picture box with a button that loads an image from a chosen file and a
 * button that clears it. Both buttons go through the Image property. Its setter does nothing when
 * the same image instance is assigned, and otherwise updates the picture and raises ValueChanged.
 * IsReadOnly disables both buttons but leaves the picture shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    /// <summary>
    /// Shows an image of a profile attribute and lets the user choose another one from a file
    /// (the "..." button) or clear it. ValueChanged is raised when the image changes.
    /// </summary>
    public class ucSelectImage : UserControl
    {
        private readonly PictureBox pictureBox;
        internal readonly Button btnSelectImage;
        private readonly Button btnClearImage;
        private bool isReadOnly;

        public event EventHandler ValueChanged;

        public ucSelectImage()
        {
            pictureBox = new PictureBox { Location = new Point(0, 0), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            btnSelectImage = new Button { Text = "...", Location = new Point(70, 0), Size = new Size(30, 23) };
            btnClearImage = new Button { Text = "X", Location = new Point(70, 28), Size = new Size(30, 23) };
            btnSelectImage.Click += btnSelectImage_Click;
            // Clearing goes through the Image setter, so ValueChanged fires only when an image was
            // actually shown.
            btnClearImage.Click += (sender, e) => Image = null;
            Controls.AddRange(new Control[] { pictureBox, btnSelectImage, btnClearImage });
            Size = new Size(104, 66);
        }

        public Image Image
        {
            get
            {
                return pictureBox.Image;
            }
            set
            {
                // A reference comparison: reassigning the same Image object raises no event, but
                // loading the same file again creates a new Bitmap and does raise one.
                if (pictureBox.Image == value)
                {
                    return;
                }
                pictureBox.Image = value;
                // Raised after the picture box holds the new image, so handlers reading Image see
                // the new value.
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
                // Only the two buttons follow the read-only state; the picture box keeps showing
                // the current image.
                btnSelectImage.Enabled = !value;
                btnClearImage.Enabled = !value;
            }
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Image formats are listed first, so they are the default filter; the second entry
                // allows any file.
                dialog.Filter = "Images (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The image is copied into memory, so the file is not kept open.
                    Image = new Bitmap(new MemoryStream(File.ReadAllBytes(dialog.FileName)));
                }
            }
        }
    }
}
