using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    /// <summary>
    /// A window that shows its Text in its header, the top padding, and passes its theme on to its
    /// controls.
    /// </summary>
    public class MetroForm : Form, IMetroControl
    {
        private MetroThemeStyle theme = MetroThemeStyle.Light;

        public MetroForm()
        {
            Padding = new Padding(20, 60, 20, 20);
            DisplayHeader = true;
            Movable = true;
            Resizable = true;
            ResizeRedraw = true;
            MetroPaint.Apply(this, theme, false, false);
        }

        public MetroColorStyle Style { get; set; }
        public bool DisplayHeader { get; set; }
        public bool Movable { get; set; }
        /// <summary>
        /// Only stored: the window keeps its sizable border, whereas MetroFramework stops the user
        /// resizing a form whose Resizable is false.
        /// </summary>
        public bool Resizable { get; set; }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                MetroPaint.Apply(this, theme, false, false);
                applyTheme(Controls);
            }
        }

        private void applyTheme(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                IMetroControl metroControl = control as IMetroControl;
                if (metroControl != null)
                {
                    metroControl.Theme = theme;
                }
                applyTheme(control.Controls);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DisplayHeader)
            {
                using (Font font = MetroPaint.Font(24, false))
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(Text, font, brush, new PointF(20, 20));
                }
            }
        }
    }
}
