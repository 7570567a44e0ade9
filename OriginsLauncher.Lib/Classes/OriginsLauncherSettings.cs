/*
 * Stores the launcher's user settings as public fields with their defaults: game and mod paths,
 * extra startup parameters, bookmarked servers, window placement and size, language code, torrent
 * port and upload limit, and first-launch and no-pause flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OriginsLauncher.Lib.Classes
{
    public class OriginsLauncherSettings : AppSettings<OriginsLauncherSettings>
    {
        public OriginsLauncherSettings()
        { 
        }

        public Point WindowLocation;
        public String SteamPath = "";
        public String Arma2Path = "";
        public String Arma2OAPath = "";
        public String OriginsModPath = "";
        public String StartupParams = "";
        /// <summary>
        /// Entries are ip:port strings that are compared against Server.IPPort to mark favorites.
        /// </summary>
        public List<String> Bookmarks = new List<string>();
        public FormWindowState WindowState = FormWindowState.Maximized;
        public Size WindowSize = new Size(1024, 768);
        public String Language = "en";
        public int TorrentPort = 6881;
        public bool FirstLaunch = true;
        public string OriginsLauncherVersion = "";
        public int UploadLimit = 1000;
        public bool NoPause = true;
    }
}
