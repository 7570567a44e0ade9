/*
 * Builds a fixed-size dark help window that lists each server-list icon beside its meaning, one
 * row per entry of a table, with each image loaded at 20 by 20 pixels from the library's embedded
 * resources through Helper.GetImage.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using OriginsLauncher.Lib;

namespace OriginsLauncher
{
    /// <summary>
    /// Shows what the icons of the server list mean.
    /// </summary>
    public class Help : MetroForm
    {
        public Help()
        {
            Text = "Help";
            ClientSize = new Size(300, 330);
            Resizable = false;
            Theme = MetroThemeStyle.Dark;
            Style = MetroColorStyle.Silver;

            // Each row pairs a resource name, relative to OriginsLauncher.Lib.Resources, with its
            // caption. Favorites, password and players use the current language's texts, and the
            // other captions stay in English.
            string[,] icons =
            {
                { "ServerIcons.star.png", Helper.Language.Favorites },
                { "ServerIcons.password_on.gif", Helper.Language.Password },
                { "ServerIcons.whitelist_on.png", "Whitelist" },
                { "ServerIcons.player.png", Helper.Language.Players },
                { "ServerIcons.3rdPerson_on.gif", "Third person view" },
                { "ServerIcons.crosshair_on.gif", "Crosshair" },
                { "ServerIcons.deathmessage_on.gif", "Death messages" },
                { "ServerIcons.nameplate_on.gif", "Nameplates" },
                { "ServerIcons.tracers_on.gif", "Tracers" }
            };
            for (int i = 0; i < icons.GetLength(0); i++)
            {
                // Rows start 60 pixels down and are 28 apart, so the ninth row sits at 60 + 8 × 28
                // = 284 and ends at 304, inside the 330-pixel client height.
                int top = 60 + i * 28;
                Controls.Add(new PictureBox { Image = Helper.GetImage(icons[i, 0], new Size(20, 20)), Location = new Point(20, top), Size = new Size(20, 20) });
                Controls.Add(new MetroLabel { Text = icons[i, 1], Theme = MetroThemeStyle.Dark, Location = new Point(50, top), AutoSize = true });
            }
        }
    }
}
