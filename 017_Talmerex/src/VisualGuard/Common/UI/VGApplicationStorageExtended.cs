using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// The user's settings kept per window and per control: a value is stored in the application
    /// storage under the control's place (the window's type, then the names of the controls down to
    /// it), so that each window finds its own last choices, position and size again.
    /// </summary>
    public static class VGApplicationStorageExtended
    {
        private const string BoundsKey = "PositionAndSize";
        private const string WindowStateKey = "WindowState";

        /// <summary>
        /// The storage key of a control: the full name of its window's type followed by the names
        /// of the controls from the window down to it.
        /// </summary>
        public static string GetKey(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            StringBuilder path = new StringBuilder();
            Control current = control;
            while (current != null && !(current is Form))
            {
                path.Insert(0, "/" + (string.IsNullOrEmpty(current.Name) ? current.GetType().Name : current.Name));
                current = current.Parent;
            }
            Type ownerType = current != null ? current.GetType() : control.GetType();
            return ownerType.FullName + path.ToString();
        }

        public static object GetValue(Control control)
        {
            return VGApplicationStorage.GetValue(GetKey(control));
        }

        public static object GetValue(Control control, string key)
        {
            return VGApplicationStorage.GetValue(GetKey(control) + "." + key);
        }

        public static string GetStringValue(Control control)
        {
            return GetValue(control) as string;
        }

        public static string GetStringValue(Control control, string key)
        {
            return GetValue(control, key) as string;
        }

        public static void SetValue(Control control, object value)
        {
            VGApplicationStorage.SetValue(GetKey(control), value);
        }

        public static void SetValue(Control control, string key, object value)
        {
            VGApplicationStorage.SetValue(GetKey(control) + "." + key, value);
        }

        /// <summary>
        /// Stores the window's position and size (those of its normal state when it is maximized)
        /// and whether it is maximized.
        /// </summary>
        public static void SavePositionAndSize(Form form)
        {
            if (form == null || form.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            SetValue(form, BoundsKey, new int[] { bounds.X, bounds.Y, bounds.Width, bounds.Height });
            SetValue(form, WindowStateKey, form.WindowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// Puts the window back where it was stored, if that place is still on a screen; a window
        /// that can't be resized keeps its size.
        /// </summary>
        public static void RestorePositionAndSize(Form form)
        {
            if (form == null)
            {
                return;
            }
            int[] stored = ToBounds(GetValue(form, BoundsKey));
            if (stored != null)
            {
                Rectangle bounds = new Rectangle(stored[0], stored[1], stored[2], stored[3]);
                bool resizable = form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow;
                if (!resizable)
                {
                    bounds.Size = form.Size;
                }
                if (bounds.Width > 0 && bounds.Height > 0 && IsOnScreen(bounds))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Bounds = bounds;
                }
            }
            object maximized = GetValue(form, WindowStateKey);
            if (maximized is bool && (bool)maximized && form.MaximizeBox)
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }

        private static int[] ToBounds(object value)
        {
            int[] bounds = value as int[];
            if (bounds == null)
            {
                System.Collections.IList list = value as System.Collections.IList;
                if (list != null && list.Count == 4)
                {
                    bounds = new int[4];
                    for (int i = 0; i < 4; i++)
                    {
                        bounds[i] = Convert.ToInt32(list[i]);
                    }
                }
            }
            return bounds != null && bounds.Length == 4 ? bounds : null;
        }

        private static bool IsOnScreen(Rectangle bounds)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
