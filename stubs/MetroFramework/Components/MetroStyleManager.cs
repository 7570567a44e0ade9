using System.ComponentModel;

namespace MetroFramework.Components
{
    /// <summary>
    /// Holds the theme and style that a form copies from it.
    /// </summary>
    public class MetroStyleManager : Component, ISupportInitialize
    {
        public MetroStyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Forms.MetroForm Owner { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public MetroColorStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
