using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLabel : Label, IMetroControl
    {
        private MetroThemeStyle theme;
        private MetroLabelSize fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight fontWeight = MetroLabelWeight.Light;

        public MetroLabel()
        {
            setFont();
        }

        public MetroColorStyle Style { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, UseCustomBackColor, UseCustomForeColor); }
        }

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; setFont(); }
        }

        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; setFont(); }
        }

        private void setFont()
        {
            Font = MetroPaint.Font(fontSize == MetroLabelSize.Small ? 12 : fontSize == MetroLabelSize.Medium ? 14 : 18, fontWeight == MetroLabelWeight.Bold);
        }
    }

    public class MetroTextBox : TextBox, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroTextBox()
        {
            Font = MetroPaint.Font(12, false);
        }

        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, false, false); }
        }
    }

    public class MetroButton : Button, IMetroControl
    {
        private MetroThemeStyle theme;
        private MetroButtonSize fontSize = MetroButtonSize.Small;

        public MetroButton()
        {
            FlatStyle = FlatStyle.Flat;
            Font = MetroPaint.Font(11, true);
        }

        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, false, false); }
        }

        public MetroButtonSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroPaint.Font(value == MetroButtonSize.Small ? 11 : value == MetroButtonSize.Medium ? 13 : 16, true); }
        }

        /// <summary>
        /// A flat button with its text centred on one line, as small as the button is.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            using (Pen pen = new Pen(ForeColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class MetroCheckBox : CheckBox, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseCustomBackColor { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, UseCustomBackColor, false); }
        }
    }

    public class MetroComboBox : ComboBox, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, false, false); }
        }
    }

    public class MetroGrid : DataGridView, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroGrid()
        {
            // A grid that lists data has no row for new entries; Mono's grid also fails to size a
            // column added beside that row.
            AllowUserToAddRows = false;
        }

        public MetroColorStyle Style { get; set; }
        public bool UseCustomBackColor { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                if (!UseCustomBackColor) BackgroundColor = MetroPaint.BackColor(value);
            }
        }
    }

    /// <summary>
    /// FontSize and FontWeight are kept for the tab headers only, so that the pages keep their
    /// own font.
    /// </summary>
    public class MetroTabControl : TabControl, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroColorStyle Style { get; set; }
        public bool UseSelectable { get; set; }
        public MetroTabControlSize FontSize { get; set; }
        public MetroTabControlWeight FontWeight { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, false, false); }
        }
    }

    public class MetroTabPage : TabPage, IMetroControl
    {
        private MetroThemeStyle theme;

        public MetroColorStyle Style { get; set; }
        public bool UseCustomBackColor { get; set; }
        /// <summary>
        /// These scrollbar settings are only stored, so the page keeps the standard WinForms
        /// scrollbars, whereas MetroFramework's tab page draws its own Metro scrollbars.
        /// </summary>
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set { theme = value; MetroPaint.Apply(this, value, UseCustomBackColor, false); }
        }
    }

    public class MetroProgressBar : ProgressBar, IMetroControl
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        /// <summary>
        /// TextAlign is stored but never used here, whereas MetroFramework's progress bar uses it
        /// to place the progress text it draws.
        /// </summary>
        public ContentAlignment TextAlign { get; set; }
    }

    public class MetroContextMenu : ContextMenuStrip, IMetroControl
    {
        public MetroContextMenu(IContainer container) : base(container)
        {
        }

        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}
