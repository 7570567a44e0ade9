using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using OriginsLauncher.Lib.Classes;

namespace OriginsLauncher.Lib
{
    /// <summary>
    /// What every window and class of the launcher shares: settings, texts, the launcher
    /// information, paths, images, the server lists, logging and the reports to the website.
    /// </summary>
    public static class Helper
    {
        private const string SettingsFile = "settings.jsn";
        private const string LogFile = "OriginsLauncher.log";
        private const string LanguageFolder = "lang";
        private const string LauncherWebsite = "http://homepage.example/";
        private const string ModNotFound = "Origins Mod not found!";
        private const string BattleyeExe = "ArmA2OA_BE.exe";

        public static OriginsLauncherSettings Settings = OriginsLauncherSettings.Load(SettingsFile);
        public static OriginsLauncherLanguage Language = new OriginsLauncherLanguage();
        public static OriginsModLauncherInfo LauncherInfo = new OriginsModLauncherInfo();

        /// <summary>
        /// Where the downloaded server list is kept.
        /// </summary>
        public static string ServerListFile = "serverlist.txt";

        public static bool hideEmptyServer;
        public static bool hideOfflineServer;
        public static volatile bool BattleyeUpdateInProgress;

        private static bool adminMode;
        private static List<Server> serverList = new List<Server>();
        private static readonly Dictionary<DataGridView, List<Server>> gridLists = new Dictionary<DataGridView, List<Server>>();
        private static readonly object logLock = new object();

        #region Launcher Information and Texts
        /// <summary>
        /// Downloads oml.json from the launcher's website, then loads it. In admin mode the local
        /// file is used as it stands.
        /// </summary>
        public static void LoadLauncherInfo(bool adminMode)
        {
            Helper.adminMode = adminMode;
            if (!adminMode)
            {
                DownloadFile(LauncherWebsite + "oml.json", "oml.json", true);
            }
            LauncherInfo = OriginsModLauncherInfo.Load();
        }

        public static object[] GetLanguages()
        {
            return LauncherInfo.LauncherLanguages.ToArray();
        }

        /// <summary>
        /// The texts of lang\[code].jsn, or the English defaults without that file.
        /// </summary>
        public static void ChangeLanguage(string code)
        {
            Language = OriginsLauncherLanguage.Load(Path.Combine(LanguageFolder, code + ".jsn"));
        }

        /// <summary>
        /// Deletes the language files that the launcher no longer offers, except in admin mode,
        /// where languages are being added.
        /// </summary>
        public static void RemoveUnusedFilesAndFolders()
        {
            if (adminMode || !Directory.Exists(LanguageFolder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(LanguageFolder, "*.jsn"))
            {
                if (!LauncherInfo.LauncherLanguages.Contains(Path.GetFileNameWithoutExtension(file)))
                {
                    File.Delete(file);
                }
            }
        }
        #endregion

        #region Paths
        public static string GetSteamPath()
        {
            return File.Exists(Settings.SteamPath) ? Settings.SteamPath : "Steam not found!";
        }

        public static string GetArma2Path()
        {
            return Directory.Exists(Settings.Arma2Path) ? Settings.Arma2Path : "Arma 2 not found!";
        }

        public static string GetArma2OAPath()
        {
            return Directory.Exists(Settings.Arma2OAPath) ? Settings.Arma2OAPath : "Arma 2 OA not found!";
        }

        /// <summary>
        /// The mod folder inside the Arma 2 OA folder; Settings.OriginsModPath follows it.
        /// </summary>
        public static string GetOriginsModPath()
        {
            string path = Path.Combine(GetArma2OAPath(), LauncherInfo.OriginsModFolderName);
            if (string.IsNullOrEmpty(LauncherInfo.OriginsModFolderName) || !Directory.Exists(path))
            {
                return ModNotFound;
            }
            Settings.OriginsModPath = path;
            return path;
        }

        public static bool OriginsInstalled
        {
            get { return GetOriginsModPath() != ModNotFound; }
        }

        /// <summary>
        /// The text of the installed mod's version.txt, "0.0.0.0" without it.
        /// </summary>
        public static string OriginsVersion
        {
            get
            {
                string mod = GetOriginsModPath();
                string file = Path.Combine(mod, "version.txt");
                return mod != ModNotFound && File.Exists(file) ? File.ReadAllText(file).Trim() : "0.0.0.0";
            }
        }
        #endregion

        #region Images and Texts
        /// <summary>
        /// An image embedded in this library, e.g. "ServerIcons.star.png", at the given size.
        /// </summary>
        public static Image GetImage(string name, Size size)
        {
            using (Stream stream = typeof(Helper).Assembly.GetManifestResourceStream("OriginsLauncher.Lib.Resources." + name))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image, size);
            }
        }

        /// <summary>
        /// 1536 gives "1.5 KB", 1 GiB gives "1 GB".
        /// </summary>
        public static string BytesToString(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = bytes;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return Math.Round(value, 1) + " " + units[unit];
        }

        public static void OpenURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(url);
            }
        }
        #endregion

        #region Server Lists
        /// <summary>
        /// The columns of the server grids; grid_CellPainting paints the headers 0, 1, 2 and 7 as
        /// icons.
        /// </summary>
        public static List<DataGridViewColumn> GetColumns()
        {
            return new List<DataGridViewColumn>
            {
                imageColumn("Favorite", "FavoriteImage", Language.Favorites),
                imageColumn("Password", "PasswordImage", Language.Password),
                imageColumn("Whitelist", "WhitelistImage", ""),
                textColumn("ServerName", Language.ServerName),
                textColumn("Difficulty", Language.Difficulty),
                textColumn("Ping", Language.Ping),
                textColumn("Players", Language.Players),
                imageColumn("PlayersListButton", "PlayerIcon", Language.Players),
                textColumn("IPPort", Language.IPPort),
                imageColumn("ThirdPersonView", "ThirdPersonViewImage", ""),
                imageColumn("WeaponCrosshair", "WeaponCrosshairImage", ""),
                imageColumn("Nameplates", "NameplatesImage", ""),
                imageColumn("Tracers", "TracersImage", ""),
                imageColumn("Arma2DeathMessages", "Arma2DeathMessagesImage", "")
            };
        }

        private static DataGridViewColumn textColumn(string name, string headerText)
        {
            return new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = headerText, SortMode = DataGridViewColumnSortMode.Programmatic };
        }

        private static DataGridViewColumn imageColumn(string name, string property, string headerText)
        {
            DataGridViewImageColumn column = new DataGridViewImageColumn { Name = name, DataPropertyName = property, HeaderText = headerText, SortMode = DataGridViewColumnSortMode.Programmatic, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, Width = 40 };
            // A server without password or players has no image: the cell stays empty.
            column.DefaultCellStyle.NullValue = null;
            return column;
        }

        public static void LoadServerListe(DataGridView grid, Action callback)
        {
            serverList = queryServers(Server.GetServerList());
            bind(grid, serverList, callback);
        }

        public static void LoadFavoriteListe(DataGridView grid, Action callback)
        {
            bind(grid, queryServers(Server.GetServerList(true)), callback);
        }

        /// <summary>
        /// Queries every server on its own thread, then drops those the filters hide.
        /// </summary>
        private static List<Server> queryServers(List<Server> list)
        {
            List<Thread> threads = list.Select(server => new Thread(server.LoadServerInformations)).ToList();
            threads.ForEach(thread => thread.Start());
            threads.ForEach(thread => thread.Join());
            return list.Where(server => !(hideEmptyServer && server.OnlinePlayers == 0) && !(hideOfflineServer && server.Ping == 999)).ToList();
        }

        /// <summary>
        /// Binds the list on the grid's thread, once its window exists.
        /// </summary>
        private static void bind(DataGridView grid, List<Server> list, Action callback)
        {
            Control window = grid.FindForm() ?? (Control)grid;
            while (!window.IsHandleCreated)
            {
                if (window.IsDisposed)
                {
                    return;
                }
                Thread.Sleep(100);
            }
            try
            {
                window.Invoke(new MethodInvoker(delegate
                {
                    gridLists[grid] = list;
                    grid.DataSource = list;
                }));
            }
            catch (ObjectDisposedException)
            {
                // The window closed after the check above.
                return;
            }
            catch (InvalidOperationException)
            {
                // Its handle was destroyed after the check above.
                return;
            }
            if (callback != null)
            {
                callback();
            }
        }

        public static int GetTotalServer()
        {
            return serverList.Count;
        }

        public static int GetTotalPlayers()
        {
            return serverList.Sum(server => server.OnlinePlayers);
        }

        /// <summary>
        /// Shows only the servers whose name holds the text; an empty text shows them all.
        /// </summary>
        public static void Search(DataGridView grid, string text)
        {
            List<Server> list;
            if (!gridLists.TryGetValue(grid, out list))
            {
                return;
            }
            grid.DataSource = list.Where(server => server.ServerName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        /// <summary>
        /// Adds the row's server to the favourites, or takes it out.
        /// </summary>
        public static void ChangeBookmark(DataGridView grid, int rowIndex, Action loadFavorites, bool favoritesShown)
        {
            Server server = (Server)grid.Rows[rowIndex].DataBoundItem;
            if (!Settings.Bookmarks.Remove(server.IPPort))
            {
                Settings.Bookmarks.Add(server.IPPort);
            }
            Settings.Save(SettingsFile);
            grid.Refresh();
            if (favoritesShown)
            {
                loadFavorites();
            }
        }
        #endregion

        #region Game
        public static bool Arma2OAIsRunning
        {
            get { return Process.GetProcessesByName("ArmA2OA").Length > 0 || Process.GetProcessesByName("ArmA2OA_BE").Length > 0; }
        }

        /// <summary>
        /// Starts the game through its BattlEye launcher in the Arma 2 OA folder.
        /// </summary>
        public static void StartGame(string cmd)
        {
            if (Arma2OAIsRunning)
            {
                MessageBox.Show(Language.Arma2AlreadyRunning);
                return;
            }
            string folder = GetArma2OAPath();
            string exe = Path.Combine(folder, BattleyeExe);
            if (!File.Exists(exe))
            {
                MessageBox.Show(Language.Arma2OABENotFound);
                return;
            }
            Process.Start(new ProcessStartInfo(exe, cmd) { WorkingDirectory = folder, UseShellExecute = false });
        }

        /// <summary>
        /// Downloads the BattlEye client into Expansion\BattlEye; runs off the window's thread.
        /// </summary>
        public static void UpdateBattleye(Control button, Control statusLabel)
        {
            string folder = GetArma2OAPath();
            if (!File.Exists(Path.Combine(folder, BattleyeExe)))
            {
                statusLabel.Invoke(new MethodInvoker(() => statusLabel.Text = Language.Arma2OABENotFound));
                return;
            }
            BattleyeUpdateInProgress = true;
            button.Invoke(new MethodInvoker(() => button.Enabled = false));
            bool downloaded = DownloadFile(LauncherInfo.BattleyeUrl, Path.Combine(folder, "Expansion", "BattlEye", "BEClient.dll"), true);
            statusLabel.Invoke(new MethodInvoker(() => statusLabel.Text = downloaded ? Language.DownloadComplete : Language.BattleyeUpdateFailed));
            button.Invoke(new MethodInvoker(() => button.Enabled = true));
            BattleyeUpdateInProgress = false;
        }
        #endregion

        #region Web and Log
        /// <summary>
        /// Fetches an http:// or file:// address into the file, creating its folder. Without
        /// overwrite an existing file is kept. A failure is logged and leaves the old file.
        /// </summary>
        public static bool DownloadFile(string url, string fileName, bool overwrite)
        {
            if (string.IsNullOrEmpty(url) || (!overwrite && File.Exists(fileName)))
            {
                return File.Exists(fileName);
            }
            try
            {
                byte[] data;
                using (WebClient client = new WebClient())
                {
                    data = client.DownloadData(url);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                File.WriteAllBytes(fileName, data);
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex, "Helper.DownloadFile " + url);
                return false;
            }
        }

        /// <summary>
        /// Reports a start of the launcher, with its version.
        /// </summary>
        public static void PostStats()
        {
            post(LauncherInfo.LauncherStatsUrl, new NameValueCollection { { "version", Application.ProductVersion } });
        }

        /// <summary>
        /// Reports a join of a server.
        /// </summary>
        public static void PostConnect(string ip, int port, string name)
        {
            post(LauncherInfo.LauncherConnectUrl, new NameValueCollection { { "ip", ip }, { "port", port.ToString() }, { "name", name } });
        }

        /// <summary>
        /// Nothing is sent to an empty address; a failure is logged, never shown.
        /// </summary>
        private static void post(string url, NameValueCollection values)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadValues(url, values);
                }
            }
            catch (Exception ex)
            {
                LogInfo(ex.ToString(), "Helper.post " + url);
            }
        }

        /// <summary>
        /// Logs the error to OriginsLauncher.log, shows message when it isn't empty, and reports
        /// the error to the website.
        /// </summary>
        public static void LogError(Exception ex, string source, string message = "")
        {
            LogInfo(ex.ToString(), source);
            if (!string.IsNullOrEmpty(message))
            {
                MessageBox.Show(message);
            }
            if (LauncherInfo != null)
            {
                post(LauncherInfo.LauncherErrorUrl, new NameValueCollection { { "version", Application.ProductVersion }, { "source", source }, { "error", ex.ToString() } });
            }
        }

        public static void LogInfo(string text, string source)
        {
            lock (logLock)
            {
                File.AppendAllText(LogFile, DateTime.Now + " " + source + ": " + text + Environment.NewLine);
            }
        }
        #endregion
    }
}
