/*
 * Shows ThemedImage on the button and, while the button is disabled and GenerateDisabledImage is
 * set, a grey, half-transparent copy of it. The copy is built once and cached until the image is
 * replaced. The image setter, the flag setter and the enabled-state change all go through
 * UpdateImage, which picks the bitmap that goes into the base Image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// A button showing an image; when GenerateDisabledImage is set, a greyed copy of the image is
    /// shown while the button is disabled.
    /// </summary>
    public class ImageButton : Button
    {
        private Bitmap themedImage;
        private Bitmap disabledImage;
        private bool generateDisabledImage;

        public ImageButton()
        {
            this.ImageAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The image of the button.
        /// </summary>
        [DefaultValue(null)]
        public Bitmap ThemedImage
        {
            get { return this.themedImage; }
            set
            {
                this.themedImage = value;
                // The cached grey copy was made from the old image, so it is dropped here and
                // rebuilt from the new one the next time it is needed.
                this.disabledImage = null;
                UpdateImage();
            }
        }

        [DefaultValue(false)]
        public bool GenerateDisabledImage
        {
            get { return this.generateDisabledImage; }
            set
            {
                this.generateDisabledImage = value;
                UpdateImage();
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateImage();
        }

        private void UpdateImage()
        {
            if (this.themedImage == null)
            {
                this.Image = null;
                return;
            }
            // Enabled buttons, and disabled ones without GenerateDisabledImage, show the original
            // image unchanged.
            if (!this.Enabled && this.generateDisabledImage)
            {
                if (this.disabledImage == null)
                {
                    this.disabledImage = MakeGrey(this.themedImage);
                }
                this.Image = this.disabledImage;
            }
            else
            {
                this.Image = this.themedImage;
            }
        }

        private static Bitmap MakeGrey(Bitmap source)
        {
            // A blank bitmap the size of the source, which is then drawn over through the colour
            // matrix.
            Bitmap grey = new Bitmap(source.Width, source.Height);
            using (Graphics g = Graphics.FromImage(grey))
            {
                // Each output channel gets 0.3 R + 0.59 G + 0.11 B of the source pixel, so pure
                // red becomes grey level 0.3 in every channel (about 77 of 255). Alpha is halved,
                // which fades the whole image.
                ColorMatrix matrix = new ColorMatrix(new float[][]
                {
                    new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                    new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                    new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                    new float[] { 0, 0, 0, 0.5f, 0 },
                    new float[] { 0, 0, 0, 0, 1 }
                });
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            return grey;
        }
    }
}
