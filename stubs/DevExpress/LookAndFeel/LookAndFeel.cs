// Stand-in for DevExpress.LookAndFeel: skin and style settings. The stand-in's controls draw with
// the Windows Forms look, so these only keep what was set.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>
    /// These settings are only stored and read back. Nothing is repainted when a skin or style
    /// changes, whereas in DevExpress the controls that use this look and feel redraw in the new
    /// skin.
    /// </summary>
    public class UserLookAndFeel
    {
        private static UserLookAndFeel defaultLookAndFeel;
        public static UserLookAndFeel Default => defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel());

        private string skinName = "DevExpress Style";
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;

        public string SkinName { get => UseDefaultLookAndFeel && this != Default ? Default.SkinName : skinName; set => skinName = value; }
        public LookAndFeelStyle Style { get => UseDefaultLookAndFeel && this != Default ? Default.Style : style; set => style = value; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public string ActiveSkinName => SkinName;
        public LookAndFeelStyle ActiveStyle => Style;

        public void SetSkinStyle(string skin) { UseDefaultLookAndFeel = false; SkinName = skin; Style = LookAndFeelStyle.Skin; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) { Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel; }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel, string skinName) { SetStyle(style, useWindowsXPTheme, useDefaultLookAndFeel); SkinName = skinName; }
        public void Reset() { UseDefaultLookAndFeel = true; }
    }

    /// <summary>A component whose LookAndFeel is the application's default one.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
