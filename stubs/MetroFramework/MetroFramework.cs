// Stand-in for the MetroFramework UI library, which no package registry serves: only the types
// and members the launcher uses, each control its plain Windows Forms twin. Written from its callers.
using System.Drawing;

namespace MetroFramework
{
    public enum MetroThemeStyle { Default, Light, Dark }

    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

    public enum MetroLabelSize { Small, Medium, Tall }

    public enum MetroLabelWeight { Light, Regular, Bold }

    public enum MetroButtonSize { Small, Medium, Tall }

    public enum MetroTabControlSize { Small, Medium, Tall }

    public enum MetroTabControlWeight { Light, Regular, Bold }

    /// <summary>
    /// A control that follows a theme: Dark gives a dark background with light text.
    /// </summary>
    public interface IMetroControl
    {
        MetroThemeStyle Theme { get; set; }
        MetroColorStyle Style { get; set; }
    }

    internal static class MetroPaint
    {
        public static Color BackColor(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(17, 17, 17) : Color.White;
        }

        public static Color ForeColor(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(204, 204, 204) : Color.FromArgb(17, 17, 17);
        }

        public static Font Font(float size, bool bold)
        {
            return new Font("Segoe UI", size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Gives the control the theme's colours, except those it keeps as its own.
        /// </summary>
        public static void Apply(System.Windows.Forms.Control control, MetroThemeStyle theme, bool customBack, bool customFore)
        {
            if (!customBack) control.BackColor = BackColor(theme);
            if (!customFore) control.ForeColor = ForeColor(theme);
        }
    }
}
