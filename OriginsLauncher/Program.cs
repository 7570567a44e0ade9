using System;
using System.Windows.Forms;

namespace OriginsLauncher
{
    static class Program
    {
        /// <summary>
        /// Starts the launcher; the single argument adminMode starts it in admin mode.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Launcher(args));
        }
    }
}
