/*
 * Builds and caches 16x16 tree pictures, keyed by a name plus a numeric suffix for the overlay
 * marks. Each public CreateImage overload computes that key and returns the cached instance when
 * there is one. Otherwise it gets a base bitmap (a manifest resource of a type's assembly, a
 * resized picture, or a glyph drawn from the name), paints the requested marks onto it and stores
 * the result. The Type and Image overloads share one static dictionary, so once a key exists it is
 * returned whatever type or picture a later call passes. Entries are never removed, and every
 * caller of one key gets the same Bitmap object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A 16x16 image of the tree with the name it is known by (the image lists of the tree and the
    /// lists are keyed by it). An image is taken from an icon resource of a type's assembly, or from
    /// a bitmap, and may carry sub-icons drawn over it (add, lock, link, ...). Images are made once
    /// per name.
    /// </summary>
    public class NamedImage
    {
        /// <summary>
        /// Marks drawn over an image; they combine.
        /// </summary>
        [Flags]
        public enum SubIcons
        {
            /// <summary>
            /// Several members share a value (None and Empty, Add/Plus/Create,
            /// Locked/LockedSimpleNode/Protected, Link/ShortCut, BuiltIn/Built_in); the cache key
            /// uses the integer, so aliases yield the same image.
            /// </summary>
            None = 0,
            Empty = 0,
            Add = 1,
            Plus = 1,
            Create = 1,
            Locked = 2,
            LockedSimpleNode = 2,
            Protected = 2,
            ReadOnly = 4,
            Link = 8,
            ShortCut = 8,
            BuiltIn = 16,
            Built_in = 16,
            /// <summary>
            /// Equals Add | BuiltIn (1 + 16).
            /// </summary>
            AddIsBuiltInImage = 17,
            Warning = 32,
            Information = 64,
            GreenDot = 128,
            Bullet = 256,
            OpenState = 512,
            OverlayGroup = 1024,
            Secured = 2048,
            VisualGuardApplication = 4096,
            /// <summary>
            /// The OR of every single-bit value from 1 to 4096, that is 2^13 - 1.
            /// </summary>
            AllSubIcons = 8191
        }

        /// <summary>
        /// Width and height in pixels of every bitmap made here, used for loading, resizing, glyphs
        /// and mark positions.
        /// </summary>
        public const int Size = 16;

        /// <summary>
        /// Maps each key (name plus KeySuffix) to the single instance made for it; it is read and
        /// written only under cacheLock.
        /// </summary>
        private static readonly Dictionary<string, NamedImage> cache = new Dictionary<string, NamedImage>();
        private static readonly object cacheLock = new object();

        private readonly string resourceName;
        private readonly Bitmap bitmap;

        /// <summary>
        /// Private, so instances come only from the factories, which keeps one instance per key.
        /// </summary>
        private NamedImage(string resourceName, Bitmap bitmap)
        {
            // Holds the full cache key, so ResourceName of an image with marks includes the "#"
            // suffix.
            this.resourceName = resourceName;
            this.bitmap = bitmap;
        }

        /// <summary>
        /// The name of the image, unique per picture (sub-icons included).
        /// </summary>
        public string ResourceName
        {
            get { return this.resourceName; }
        }

        public Bitmap Bitmap
        {
            get { return this.bitmap; }
        }

        public override string ToString()
        {
            return this.resourceName;
        }

        /// <summary>
        /// The image of a node type: the icon resource named after the type.
        /// </summary>
        public static NamedImage CreateImage(Type type)
        {
            return CreateImage(type, type.Name + ".ico", SubIcons.None);
        }

        public static NamedImage CreateImage(Type type, SubIcons subIcons)
        {
            return CreateImage(type, type.Name + ".ico", subIcons);
        }

        public static NamedImage CreateImage(Type type, string resourceName)
        {
            return CreateImage(type, resourceName, SubIcons.None);
        }

        /// <summary>
        /// The image from the icon resource resourceName of the type's assembly (looked up beside the
        /// type's namespace), with the sub-icons drawn over it. A missing resource gives a glyph drawn
        /// from the name.
        /// </summary>
        public static NamedImage CreateImage(Type type, string resourceName, SubIcons subIcons)
        {
            // Example: "UserNode.ico" with Add | Locked gives the key "UserNode.ico#3"; with None
            // the key is the bare name.
            string key = resourceName + KeySuffix(subIcons);
            // Lookup, creation and insertion happen under one lock, so concurrent calls for a key
            // end with one instance; resource loading and drawing are serialized too.
            lock (cacheLock)
            {
                NamedImage image;
                if (cache.TryGetValue(key, out image))
                {
                    return image;
                }
                // A resource that is missing or fails to decode comes back null, and the glyph
                // takes its place, so the call always returns an image.
                Bitmap baseBitmap = LoadResource(type, resourceName) ?? DrawGlyph(resourceName);
                image = new NamedImage(key, ApplySubIcons(baseBitmap, subIcons));
                cache[key] = image;
                return image;
            }
        }

        /// <summary>
        /// An image made from a bitmap or an icon picture, known by name.
        /// </summary>
        public static NamedImage CreateImage(Image image, string name)
        {
            return CreateImage(image, name, SubIcons.None);
        }

        public static NamedImage CreateImage(Image image, string name, SubIcons subIcons)
        {
            string key = name + KeySuffix(subIcons);
            lock (cacheLock)
            {
                NamedImage namedImage;
                if (cache.TryGetValue(key, out namedImage))
                {
                    return namedImage;
                }
                // A null picture falls back to the glyph; any other picture is redrawn at 16x16
                // and stretched without keeping its proportions.
                Bitmap baseBitmap = image == null ? DrawGlyph(name) : Resize(image);
                namedImage = new NamedImage(key, ApplySubIcons(baseBitmap, subIcons));
                cache[key] = namedImage;
                return namedImage;
            }
        }

        public static NamedImage CreateImage(Icon icon, string name)
        {
            // The icon's bitmap goes through the same key and resize path as any other picture.
            return CreateImage(icon == null ? null : icon.ToBitmap(), name, SubIcons.None);
        }

        /// <summary>
        /// Another image with more sub-icons drawn over it.
        /// </summary>
        public static NamedImage CreateImage(NamedImage image, SubIcons subIcons)
        {
            if (image == null)
            {
                return null;
            }
            // No marks means no new key, so the same instance comes back.
            if (subIcons == SubIcons.None)
            {
                return image;
            }
            // The key builds on the source image's key, so marks added in two steps give a key
            // like "UserNode.ico#1#2", distinct from "UserNode.ico#3" even when the pictures
            // match.
            string key = image.resourceName + KeySuffix(subIcons);
            lock (cacheLock)
            {
                NamedImage namedImage;
                if (cache.TryGetValue(key, out namedImage))
                {
                    return namedImage;
                }
                // ApplySubIcons paints in place, so the source bitmap is copied first; painting on
                // image.bitmap would alter the cached base image that every caller shares.
                namedImage = new NamedImage(key, ApplySubIcons(new Bitmap(image.bitmap), subIcons));
                cache[key] = namedImage;
                return namedImage;
            }
        }

        private static string KeySuffix(SubIcons subIcons)
        {
            // Uses the numeric value, so each flag combination gets its own suffix and aliases
            // agree.
            return subIcons == SubIcons.None ? string.Empty : "#" + ((int)subIcons).ToString();
        }

        private static Bitmap LoadResource(Type type, string resourceName)
        {
            if (type == null || string.IsNullOrEmpty(resourceName))
            {
                return null;
            }
            Assembly assembly = type.Assembly;
            Stream stream = null;
            try
            {
                if (type.Namespace != null)
                {
                    // First tries the resource name formed from the type's namespace plus the
                    // given name.
                    stream = assembly.GetManifestResourceStream(type.Namespace + "." + resourceName);
                }
                if (stream == null)
                {
                    // Otherwise takes the first manifest name that ends with "." plus the name
                    // (case ignored) or equals it exactly; when several match, the enumeration
                    // order decides.
                    foreach (string name in assembly.GetManifestResourceNames())
                    {
                        if (name.EndsWith("." + resourceName, StringComparison.OrdinalIgnoreCase) || name == resourceName)
                        {
                            stream = assembly.GetManifestResourceStream(name);
                            break;
                        }
                    }
                }
                if (stream == null)
                {
                    return null;
                }
                using (stream)
                {
                    // An .ico is opened asking for the 16x16 size, so Icon picks the closest image
                    // in the file; other formats are decoded and then resized.
                    if (resourceName.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Icon icon = new Icon(stream, Size, Size))
                        {
                            return icon.ToBitmap();
                        }
                    }
                    using (Image image = Image.FromStream(stream))
                    {
                        return Resize(image);
                    }
                }
            }
            catch (ArgumentException)
            {
                // Undecodable data throws ArgumentException from Icon or Image.FromStream;
                // returning null sends the caller to the glyph fallback.
                return null;
            }
        }

        private static Bitmap Resize(Image image)
        {
            Bitmap result = new Bitmap(Size, Size);
            using (Graphics g = Graphics.FromImage(result))
            {
                // Bicubic sampling smooths the downscaling of larger pictures.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, Size, Size));
            }
            return result;
        }

        /// <summary>
        /// A glyph for a name without a picture: a rounded square in a colour taken from the name,
        /// with the name's first letter.
        /// </summary>
        private static Bitmap DrawGlyph(string name)
        {
            // Drops folder and extension, so "UserNode.ico" is hashed and labelled as "UserNode".
            string text = Path.GetFileNameWithoutExtension(name ?? string.Empty);
            int hash = 0;
            foreach (char c in text)
            {
                // A 31-multiplier string hash; unchecked lets it wrap on overflow instead of
                // throwing.
                hash = unchecked(hash * 31 + c);
            }
            // Each channel is 60 plus 0..139, taken from successive base-140 digits of the hash
            // (19600 is 140 squared), so channels stay in 60..199. Since hash % 140 lies within
            // -139..139, Math.Abs can't overflow. Example: text "A" gives hash 65 and colour (125,
            // 60, 60); an empty text gives hash 0 and (60, 60, 60).
            Color color = Color.FromArgb(255, 60 + Math.Abs(hash % 140), 60 + Math.Abs((hash / 140) % 140), 60 + Math.Abs((hash / 19600) % 140));
            Bitmap bitmap = new Bitmap(Size, Size);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold, GraphicsUnit.Point))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Leaves a 1-pixel transparent border around the 14x14 fill.
                g.FillRectangle(brush, 1, 1, Size - 2, Size - 2);
                // An empty name shows "?".
                string letter = text.Length > 0 ? text.Substring(0, 1).ToUpperInvariant() : "?";
                StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(letter, font, Brushes.White, new RectangleF(0, 0, Size, Size), format);
            }
            return bitmap;
        }

        /// <summary>
        /// Draws the sub-icons over the bitmap: a plus (add), a padlock (locked), a grey veil
        /// (read-only), an arrow (link), a dot (green dot, bullet), a warning or information sign.
        /// </summary>
        private static Bitmap ApplySubIcons(Bitmap bitmap, SubIcons subIcons)
        {
            // With no marks, the passed bitmap comes back untouched and no Graphics is created.
            if (subIcons == SubIcons.None)
            {
                return bitmap;
            }
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The veil is drawn first so that the marks painted after it keep their full
                // colour.
                if ((subIcons & SubIcons.ReadOnly) != 0)
                {
                    using (SolidBrush veil = new SolidBrush(Color.FromArgb(110, Color.White)))
                    {
                        g.FillRectangle(veil, 0, 0, Size, Size);
                    }
                }
                // Add, Locked, Bullet, Warning and Information all sit in the lower-right area;
                // each later mark in this sequence covers the earlier ones where they overlap.
                if ((subIcons & SubIcons.Add) != 0)
                {
                    g.FillRectangle(Brushes.White, 8, 8, 8, 8);
                    g.FillRectangle(Brushes.Green, 11, 9, 2, 6);
                    g.FillRectangle(Brushes.Green, 9, 11, 6, 2);
                }
                if ((subIcons & SubIcons.Locked) != 0)
                {
                    g.FillRectangle(Brushes.Goldenrod, 9, 11, 6, 5);
                    g.DrawArc(Pens.DimGray, 10, 7, 4, 6, 180, 180);
                }
                // The link mark is a white box with a blue arrow in the lower-left corner.
                if ((subIcons & SubIcons.Link) != 0)
                {
                    g.FillRectangle(Brushes.White, 0, 9, 7, 7);
                    g.DrawRectangle(Pens.Black, 0, 9, 6, 6);
                    g.DrawLine(Pens.Blue, 2, 13, 5, 10);
                    g.DrawLine(Pens.Blue, 3, 10, 5, 10);
                    g.DrawLine(Pens.Blue, 5, 10, 5, 12);
                }
                // BuiltIn puts a dot at the top left; GreenDot puts one at the top right.
                if ((subIcons & SubIcons.BuiltIn) != 0)
                {
                    g.FillEllipse(Brushes.SteelBlue, 0, 0, 6, 6);
                }
                if ((subIcons & SubIcons.GreenDot) != 0)
                {
                    g.FillEllipse(Brushes.LimeGreen, 10, 0, 6, 6);
                }
                if ((subIcons & SubIcons.Bullet) != 0)
                {
                    g.FillEllipse(Brushes.Black, 11, 11, 4, 4);
                }
                if ((subIcons & SubIcons.Warning) != 0)
                {
                    g.FillPolygon(Brushes.Orange, new Point[] { new Point(12, 8), new Point(16, 16), new Point(8, 16) });
                }
                if ((subIcons & SubIcons.Information) != 0)
                {
                    g.FillEllipse(Brushes.RoyalBlue, 9, 9, 7, 7);
                }
                // Flags 2048 and 4096 draw the same dark red square at the top right, so the
                // picture does not tell them apart.
                if ((subIcons & (SubIcons.Secured | SubIcons.VisualGuardApplication)) != 0)
                {
                    g.FillRectangle(Brushes.DarkRed, 12, 0, 4, 4);
                }
                if ((subIcons & SubIcons.OverlayGroup) != 0)
                {
                    // A 1-pixel frame around the whole picture; width and height are Size - 1
                    // because DrawRectangle includes the far edge.
                    g.DrawRectangle(Pens.DarkGreen, 0, 0, Size - 1, Size - 1);
                }
            }
            // Returns the same bitmap it was given, now painted.
            return bitmap;
        }
    }
}
