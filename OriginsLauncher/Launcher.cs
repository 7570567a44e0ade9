/*
 * Main launcher window: it lists game servers and favorites in two grids, downloads or verifies
 * the mod, updates BattlEye, stores settings and starts the game on a chosen server. The
 * constructor loads launcher info, then builds styles, languages and images, starts loading the
 * server list on a background thread and applies saved settings; if any of that throws,
 * Launcher_Load closes the form. Most data work goes through the static Helper, whose Settings,
 * Language and LauncherInfo are state that every handler reads. Both grids share one set of
 * handlers and one context menu, and activeGrid, switched on tab change, decides which grid the
 * menu, search and refresh act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;
using OriginsLauncher.Lib;
using OriginsLauncher.Lib.Classes;

namespace OriginsLauncher
{
    public partial class Launcher : MetroForm
    {
        /// <summary>
        /// Thread that runs loadTorrent; while it is alive, further Install or Verify clicks are
        /// ignored.
        /// </summary>
        private Thread torrentThread;
        /// <summary>
        /// Grid that the context menu, search and Refresh act on. It is set to gridServer after
        /// init and is switched only by the tab Selected handler.
        /// </summary>
        private DataGridView activeGrid;
        /// <summary>
        /// True only when the program got exactly one argument equal to "adminMode". It shows the
        /// language add, edit and delete buttons and is passed to Helper.LoadLauncherInfo.
        /// </summary>
        private readonly bool adminMode;
        /// <summary>
        /// Current downloader. loadTorrent creates it when it is needed and stopTorrent sets it
        /// back to null, so null means no download is running.
        /// </summary>
        private TorrentDownloader torrent;
        /// <summary>
        /// Set when the constructor fails; Launcher_Load then closes the window.
        /// </summary>
        private readonly bool forceClose;
        /// <summary>
        /// Holds the font loaded from b52.ttf, used only to draw the donate caption.
        /// </summary>
        private PrivateFontCollection pfc;

        /// <summary>
        /// All steps share one try, so a failure in an early step skips the rest, logs the error
        /// with a message for the user and sets forceClose. The form is still created, and
        /// Launcher_Load closes it.
        /// </summary>
        public Launcher(string[] args)
        {
            try
            {
                InitializeComponent();

                // For example, "Launcher.exe adminMode" gives true; no arguments, or "adminMode
                // x", gives false.
                adminMode = args.Length == 1 && args[0] == "adminMode";

                // Launcher info is loaded before init because initLanguage compares the installed
                // mod version with Helper.LauncherInfo.
                Helper.LoadLauncherInfo(adminMode);
                Helper.RemoveUnusedFilesAndFolders();

                init();
                activeGrid = gridServer;
                Helper.PostStats();
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.Constructor", "There was an error on Starting Origins Launcher" + Environment.NewLine+"Please send us your OriginsLauncher.log");
                forceClose = true;
            }
        }

        /// <summary>
        /// Order matters: initLanguages fills the combo box before initSettings selects the saved
        /// language in it, and selecting that item runs initLanguage, which gives both grids their
        /// columns. An error is logged without a message and skips the remaining steps.
        /// </summary>
        private void init()
        {
            try
            {
                initThemesAndStyles();
                initLanguages();
                initImages();
                // loadServers returns at once; the list fills on its own thread while the rest of
                // init continues.
                loadServers();

                // Tab indexes follow the tab order: 0 Server, 1 Favorites, 2 Download, 3 Settings,
                // so a first launch opens on Settings.
                if (Helper.Settings.FirstLaunch)
                {
                    MessageBox.Show(Helper.Language.FirstLaunch);
                    mtcOriginsLauncher.SelectedIndex = 3;
                }
                else
                {
                    mtcOriginsLauncher.SelectedIndex = 0;
                }

                initSettings();
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.init", "");
            }
        }
        
        /// <summary>
        /// Copies theme and style from the style manager onto the form, then styles grids, tab
        /// pages, labels, buttons and text boxes with one dark back colour and white text.
        /// AddFontFile reads b52.ttf relative to the working directory. If that throws, the rest of
        /// this method is skipped and init logs the error.
        /// </summary>
        private void initThemesAndStyles()
        {
            pfc = new PrivateFontCollection();
            pfc.AddFontFile("b52.ttf");
            Theme = originsModLauncherStyleManager.Theme;
            Style = originsModLauncherStyleManager.Style;

            Color backColor = ColorTranslator.FromHtml("#444444");
            Color foreColor = Color.White;

            initStyleGrids(backColor, foreColor);
            initStyleTabPages(backColor);
            initStyleLabel(backColor);
            initButtons();
            initTextBoxes();
        }
        
        /// <summary>
        /// Gives the seven text boxes a 3-pixel inner padding.
        /// </summary>
        private void initTextBoxes()
        {
            foreach (MetroTextBox metroTextBox in new[] {mtbSteamPath,mtbArma2OAPath,mtbArma2Path,mtbOriginsModPath, mtbSearch, mtbStartupParams, mtbTorrentPort})
            {
                metroTextBox.Padding = new Padding(3);
            }
        }

        /// <summary>
        /// mbtnInstall and mbtnVerify sit at overlapping spots and are both wired to
        /// mbtnInstall_Click, so only one of them shows: Verify when the mod is installed, Install
        /// otherwise.
        /// </summary>
        private void initButtons()
        {
            foreach (MetroButton metroButton in new[] { mbtnAddLanguage, mbtnDeleteLanguage, mbtnEditLanguage })
            {
                metroButton.Visible = adminMode;
            }

            mbtnStop.Visible = false;
            mbtnVerify.Visible = Helper.OriginsInstalled;
            mbtnInstall.Visible = !Helper.OriginsInstalled;
            mbtnSearch.FontSize = MetroButtonSize.Tall;
        }

        /// <summary>
        /// UseCustomBackColor is set so each Metro page takes the given colour rather than its
        /// theme colour.
        /// </summary>
        private void initStyleTabPages(Color backColor)
        {
            foreach (MetroTabPage metroTabPage in mtcOriginsLauncher.TabPages)
            {
                metroTabPage.UseCustomBackColor = true;
                metroTabPage.BackColor = backColor;
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off because columns come only from Helper.GetColumns in
        /// initLanguage, so binding a server list adds none of its own. CellPainting is hooked
        /// here, so every header cell of both grids passes through grid_CellPainting.
        /// </summary>
        private void initStyleGrids(Color backColor, Color foreColor)
        {
            foreach (MetroGrid metroGrid in new[] {gridServer, gridFavorites})
            {
                metroGrid.AutoGenerateColumns = false;
                metroGrid.UseCustomBackColor = true;
                metroGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                metroGrid.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#e07e00");
                metroGrid.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
                metroGrid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                metroGrid.GridColor = ColorTranslator.FromHtml("#3c3c3c");
                metroGrid.RowTemplate.Height = 35;
                metroGrid.ColumnHeadersHeight = 35;
                metroGrid.DefaultCellStyle.Padding = new Padding(3);
                metroGrid.DefaultCellStyle.BackColor = backColor;
                metroGrid.DefaultCellStyle.ForeColor = foreColor;
                metroGrid.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#b4422c");

                metroGrid.CellPainting += grid_CellPainting;
            }
        }
        
        /// <summary>
        /// Gives the labels and the -nopause check box on the dark tab pages the same custom back
        /// colour.
        /// </summary>
        private void initStyleLabel(Color backColor)
        {
            foreach (MetroLabel metroLabel in new[]
            {
                mlArma2OAPath,
                mlArma2Path,
                mlLanguage,
                mlOriginsMod,
                mlOriginsModPath,
                mlStartupParams,
                mlStatus,
                mlSteamPath,
                mlTorrentPort,
                mlBattleye,
                mlStatusBattleye
            })
            {
                metroLabel.UseCustomBackColor = true;
                metroLabel.BackColor = backColor;
            }

            mcbnopause.UseCustomBackColor = true;
            mcbnopause.BackColor = backColor;
        }

        /// <summary>
        /// Switches Helper.Language, then rewrites every visible caption. It also rebuilds both
        /// grids' columns so their headers follow the new language, and redraws the donate picture,
        /// whose text is painted in pbDonate_Paint. It runs on each combo box change and after a
        /// language is edited.
        /// </summary>
        private void initLanguage(string lang)
        {
            try
            {
                Helper.ChangeLanguage(lang);

                Text = Helper.Language.LauncherName + " " + Application.ProductVersion;
                // The version label is green only when the installed mod version equals the one in
                // LauncherInfo, and red otherwise; stopTorrent repeats this check after a
                // download.
                lblOriginsVersion.Text = String.Format(Helper.Language.OriginsModInstalled, Helper.OriginsVersion);

                if (Helper.OriginsVersion == Helper.LauncherInfo.OriginsModVersion)
                {
                    lblOriginsVersion.BackColor = Color.Green;
                }
                else
                {
                    lblOriginsVersion.BackColor = Color.Red;
                }

                mtpServer.Text = Helper.Language.Server;
                mtpFavorites.Text = Helper.Language.Favorites;
                mtpDownload.Text = Helper.Language.Download;
                mbtnDownloadBE.Text = Helper.Language.Download;
                mtpSettings.Text = Helper.Language.Settings;

                mlSteamPath.Text = Helper.Language.SteamPath;
                mlArma2Path.Text = Helper.Language.Arma2Path;
                mlArma2OAPath.Text = Helper.Language.Arma2OAPath;
                mlOriginsModPath.Text = Helper.Language.OriginsModPath;
                mlStartupParams.Text = Helper.Language.StartupParams;
                mlTorrentPort.Text = Helper.Language.TorrentPort;
                mbtnSave.Text = Helper.Language.SaveText;
                mlLanguage.Text = Helper.Language.Language;

                contextMenuConnect.Text = Helper.Language.Connect;
                contextMenuCopyName.Text = Helper.Language.CopyName;
                contextMenuCopyIpPort.Text = Helper.Language.CopyIPPort;
                contextMenuRefresh.Text = Helper.Language.Refresh;

                mbtnSearch.Text = Helper.Language.Search;
                mbtnStop.Text = Helper.Language.Stop;
                mbtnVerify.Text = Helper.Language.Verify;
                mbtnInstall.Text = Helper.Language.Install;

                lblTotalPlayers.Text = String.Format(Helper.Language.TotalPlayers, Helper.GetTotalPlayers());
                lblTotalServers.Text = String.Format(Helper.Language.TotalServers, Helper.GetTotalServer());
                mbtnRefreshAll.Text = Helper.Language.Refresh;

                chkHideEmptyServer.Text = Helper.Language.HideEmptyServer;
                chkHideOfflineServer.Text = Helper.Language.HideOfflineServer;

                foreach (MetroGrid metroGrid in new[] { gridServer, gridFavorites })
                {
                    // Replacing the columns also drops any sort glyph set earlier by
                    // grid_ColumnHeaderMouseClick.
                    metroGrid.Columns.Clear();
                    metroGrid.Columns.AddRange(Helper.GetColumns().ToArray());
                }

                // This label shows the mod version from LauncherInfo, while lblOriginsVersion
                // shows the installed one.
                mlOriginsMod.Text = String.Format(Helper.Language.OriginsModVersion, Helper.LauncherInfo.OriginsModVersion);
                pbDonate.Refresh();

            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.initLanguage", "");
            }

        }
        
        /// <summary>
        /// Restores window position, size and state, selects the saved language and fills the
        /// settings tab from Helper. A saved location with a negative X or Y, such as (-8, 120), is
        /// replaced by (0, 0). A saved minimized state opens maximized, so the window never starts
        /// minimized.
        /// </summary>
        private void initSettings()
        {
            if (Helper.Settings.WindowLocation.X < 0 || Helper.Settings.WindowLocation.Y < 0)
            {
                Helper.Settings.WindowLocation = default(Point);
            }
            Location = Helper.Settings.WindowLocation;

            Size = Helper.Settings.WindowSize;
            if (Helper.Settings.WindowState == FormWindowState.Minimized)
            {
                Helper.Settings.WindowState = FormWindowState.Maximized;
            }
            WindowState = Helper.Settings.WindowState;

            // Setting SelectedItem raises SelectedValueChanged when the item is in the list, and
            // that runs initLanguage.
            cbLanguage.SelectedItem = Helper.Settings.Language;
            
            mtbSteamPath.Text = Helper.GetSteamPath();
            mtbArma2Path.Text = Helper.GetArma2Path();
            mtbArma2OAPath.Text = Helper.GetArma2OAPath();
            mtbOriginsModPath.Text = Helper.GetOriginsModPath();
            // Makes the mod path box read-only like the other path boxes; unlike them it has no
            // browse button.
            mtbOriginsModPath.ReadOnly = true;
            mtbStartupParams.Text = Helper.Settings.StartupParams;
            // The port is shown as text and parsed back in mbtnSave_Click.
            mtbTorrentPort.Text = Helper.Settings.TorrentPort.ToString();
            mcbnopause.Checked = Helper.Settings.NoPause;
        }
        
        /// <summary>
        /// Each image comes from Helper.GetImage by resource name and target size. The donate
        /// picture starts with its normal-state image, which the mouse handlers swap.
        /// </summary>
        private void initImages()
        {
            pbLogo.Image = Helper.GetImage("Logos.logo.png", new Size(153, 78));
            pbHomepage.Image = Helper.GetImage("Logos.world.png", new Size(40, 40));
            pbFacebook.Image = Helper.GetImage("Logos.facebook.png", new Size(40, 40));
            pbVK.Image = Helper.GetImage("Logos.vk.png", new Size(40, 40));
            pbYoutube.Image = Helper.GetImage("Logos.youtube.png", new Size(40, 40));
            pbHelp.Image = Helper.GetImage("Logos.Help.png", new Size(40, 40));
            pbDonate.Image = Helper.GetImage("donate.n.png", new Size(180, 32));
            pbSteam.Image = Helper.GetImage("Logos.steam.png", new Size(40, 40));
        }
        
        /// <summary>
        /// The list is cleared first, so if GetLanguages throws, the error is logged and the list
        /// stays empty, leaving initSettings nothing to select.
        /// </summary>
        private void initLanguages()
        {
            try
            {
                cbLanguage.Items.Clear();
                cbLanguage.Items.AddRange(Helper.GetLanguages());
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.initLanguages", "");
            }
        }
        
        /// <summary>
        /// Runs on torrentThread and creates the downloader once, handing it the status label and
        /// progress bar. A call made while a downloader exists does nothing.
        /// </summary>
        private void loadTorrent()
        {
            try
            {
                if (torrent == null)
                {
                    torrent = new TorrentDownloader(mlStatus, mpbStatus);
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.loadTorrent", "");
            }
        }

        /// <summary>
        /// Flips the header's sort glyph and returns the new order: None or Descending becomes
        /// Ascending, and Ascending becomes Descending. So the first click on a column sorts
        /// ascending and each further click alternates. An invalid column index is logged and gives
        /// None.
        /// </summary>
        private SortOrder getSortOrder(DataGridView grid, int columnIndex)
        {
            try
            {
                if (grid.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None || grid.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                {
                    grid.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    return SortOrder.Ascending;
                }
                else
                {
                    grid.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    return SortOrder.Descending;
                }

            }
            catch (Exception e)
            {
                Helper.LogError(e, "Launcher.getSortOrder", "");
            }
            return SortOrder.None;
        }

        /// <summary>
        /// Stops any running download first. A rowIndex of -1 means the grid's selected row. For a
        /// password-protected server, the password comes from the Password dialog; cancelling shows
        /// a notice and does not connect. The -nopause check box state is passed to Server.Connect.
        /// </summary>
        private void connectToServer(object sender, int rowIndex = -1)
        {
            try
            {
                stopTorrent();

                Server server = getServerFromSender(sender,rowIndex);
                if (server == null)
                {
                    return;
                }

                // While a BattlEye update is running, joining is refused with a message.
                if (Helper.BattleyeUpdateInProgress)
                {
                    MessageBox.Show(Helper.Language.BattleyeUpdateInProgess);
                    return;
                }

                if (server.ServerPassword)
                {
                    Password p = new Password();
                    if (p.ShowDialog() == DialogResult.OK)
                    {
                        server.Connect(mcbnopause.Checked, p.PasswordEntered);
                    }
                    else
                    {
                        MessageBox.Show(Helper.Language.ServerNeedPassword);
                    }
                }
                else
                {
                    server.Connect(mcbnopause.Checked, "");
                }
            }
            catch (Exception e)
            {
                Helper.LogError(e, "Launcher.connectToServer", "There was an error on joining Server"+Environment.NewLine+"Please send us your OriginsLauncher.log");
            }
        }
        
        /// <summary>
        /// Returns the Server bound to the given row, or to the first selected row when rowIndex is
        /// -1. It returns null when sender is not a grid, when the row is not bound to a Server, or
        /// when no row is selected. In the last case, indexing SelectedRows throws and the
        /// exception is logged before null is returned.
        /// </summary>
        private Server getServerFromSender(object sender, int rowIndex = -1)
        {
            Server server = null;
            try
            {
                DataGridView grid = sender as DataGridView;
                if (grid == null)
                {
                    return null;
                }

                if (rowIndex == -1)
                {
                    rowIndex = grid.SelectedRows[0].Index;
                }
                
                server = grid.Rows[rowIndex].DataBoundItem as Server;
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.getServerFromSender", "");
            }
            return server;
        }

        /// <summary>
        /// Starts a new thread on every call and returns at once. Helper.LoadServerListe fills
        /// gridServer on that thread and is given refreshStatistics as its callback.
        /// </summary>
        private void loadServers()
        {
            try
            {
                Thread t = new Thread(() =>
                {
                    Helper.LoadServerListe(gridServer, refreshStatistics);
                });
                t.Start();
            }
            catch (Exception e)
            {
                Helper.LogError(e, "Launcher.loadServers", "");
            }
        }

        /// <summary>
        /// Works like loadServers for the favorites grid, but passes no statistics callback, so the
        /// totals labels follow only the full server list.
        /// </summary>
        private void loadFavorites()
        {
            try
            {
                Thread t = new Thread(() =>
                {
                    Helper.LoadFavoriteListe(gridFavorites, null);
                });
                t.Start();
            }
            catch (Exception e)
            {
                Helper.LogError(e, "Launcher.loadFavorites", "");
            }
        }

        /// <summary>
        /// Handed to Helper.LoadServerListe, which is called on a worker thread, so each label is
        /// changed through Invoke on the label's own thread. The IsDisposed check skips the update
        /// when the window has closed while the load was still running.
        /// </summary>
        private void refreshStatistics()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                lblTotalServers.Invoke(new MethodInvoker(delegate { lblTotalServers.Text = string.Format(Helper.Language.TotalServers, Helper.GetTotalServer()); }));
                lblTotalPlayers.Invoke(new MethodInvoker(delegate { lblTotalPlayers.Text = string.Format(Helper.Language.TotalPlayers, Helper.GetTotalPlayers()); }));
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.refreshStatistics", "");
            }
        }
        
        /// <summary>
        /// Does nothing when no downloader exists. Otherwise it stops the download and resets the
        /// Download tab: Install or Verify is shown according to the current installation state,
        /// Stop is hidden, the status text is cleared, and the progress bar is set to 0 and hidden.
        /// The version label is rebuilt because the download may have changed the installed
        /// version.
        /// </summary>
        private void stopTorrent()
        {
            try
            {
                if (torrent == null)
                {
                    return;
                }

                torrent.StopTorrent();
                // Clearing the field lets loadTorrent create a new downloader on the next Install
                // or Verify click.
                torrent = null;
                mbtnVerify.Visible = Helper.OriginsInstalled;
                mbtnInstall.Visible = !Helper.OriginsInstalled;
                mbtnVerify.Enabled = true;
                mbtnStop.Visible = false;
                mlStatus.Text = "";
                mpbStatus.Value = 0;
                mpbStatus.Visible = false;

                lblOriginsVersion.Text = String.Format(Helper.Language.OriginsModInstalled, Helper.OriginsVersion);

                if (Helper.OriginsVersion == Helper.LauncherInfo.OriginsModVersion)
                {
                    lblOriginsVersion.BackColor = Color.Green;
                }
                else
                {
                    lblOriginsVersion.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.stopTorrent", "");
            }
        }


        #region Events

        /// <summary>
        /// Saves window position, size and state, the language and the -nopause choice to
        /// settings.jsn, and clears FirstLaunch, so the first-launch message appears until the
        /// window has been closed once. Saving is skipped when Helper.Settings is null.
        /// </summary>
        private void Launcher_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Helper.Settings != null)
                {
                    Helper.Settings.WindowLocation = Location;
                    Helper.Settings.WindowSize = Size;
                    Helper.Settings.WindowState = WindowState;
                    if (cbLanguage != null && cbLanguage.SelectedItem != null)
                    {
                        Helper.Settings.Language = cbLanguage.SelectedItem.ToString();
                    }
                    Helper.Settings.FirstLaunch = false;
                    Helper.Settings.NoPause = mcbnopause.Checked;
                    Helper.Settings.Save("settings.jsn");
                }

                // The download runs on the downloader's own thread, which only StopTorrent ends.
                stopTorrent();
                if (torrentThread != null && torrentThread.IsAlive)
                {
                    torrentThread.Abort();
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.Launcher_FormClosed", "");
            }
        }

        /// <summary>
        /// Runs on each selection change, including the ones made by initSettings and by adding or
        /// deleting a language. When the selection is cleared, SelectedItem is null; the resulting
        /// exception is logged and a message is shown to the user.
        /// </summary>
        private void cbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                initLanguage(cbLanguage.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.cbLanguage_SelectedValueChanged", "There was an error on changing Language" + Environment.NewLine + "Please send us your OriginsLauncher.log");
            }
        }

        private void grid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click sends RowIndex -1, which connectToServer would take as the
            // selected row.
            if (e.RowIndex == -1)
            {
                return;
            }
            connectToServer(sender, e.RowIndex);
        }

        /// <summary>
        /// Handles clicks in the button-like columns of both grids. In the Favorite column it
        /// toggles the row's bookmark, passing loadFavorites so Helper can reload the favorites
        /// grid, plus a flag for whether the Favorites tab is the selected one. In the
        /// PlayersListButton column it opens the player list, but not for a server with no players
        /// online.
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView grid = sender as DataGridView;
                if (grid == null)
                {
                    return;
                }
                if (e.RowIndex == -1)
                {
                    return;
                }
                
                if (grid.Columns[e.ColumnIndex].Name == "Favorite")
                {
                    Helper.ChangeBookmark(grid, e.RowIndex, loadFavorites, mtcOriginsLauncher.SelectedTab == mtpFavorites);
                }

                if (grid.Columns[e.ColumnIndex].Name == "PlayersListButton")
                {
                    Server server = grid.Rows[e.RowIndex].DataBoundItem as Server;
                    if (server.OnlinePlayers == 0)
                    {
                        return;
                    }
                    PlayerListForm f = new PlayerListForm(server);
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.grid_CellContentClick", "");
            }
        }
        
        /// <summary>
        /// Keeps activeGrid in step with the visible tab. Favorites reload on every visit to that
        /// tab. The Download and Settings tabs point activeGrid back at gridServer, so a search
        /// from there targets the server list.
        /// </summary>
        private void mtcOriginsLauncher_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                if (e.TabPage == mtpFavorites)
                {
                    activeGrid = gridFavorites;
                    loadFavorites();
                }
                else
                {
                    activeGrid = gridServer;
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mtcOriginsLauncher_Selected", "");
            }
        }

        /// <summary>
        /// Shared by Install and Verify. The click is refused while Arma 2 OA is running, and
        /// ignored while torrentThread is alive, so a second click cannot start another downloader.
        /// The buttons change before the thread starts: Install is hidden, Verify disabled, and
        /// Stop and the progress bar shown; stopTorrent reverses this.
        /// </summary>
        private void mbtnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                //Check if Arma 2 OA is running
                if (Helper.Arma2OAIsRunning)
                {
                    MessageBox.Show(Helper.Language.Arma2OAIsRunning);
                    return;
                }

                if (torrentThread != null && torrentThread.IsAlive)
                {
                    return;
                }
                mbtnInstall.Visible = false;
                mbtnVerify.Enabled = false;
                mbtnStop.Visible = true;
                mpbStatus.Visible = true;

                torrentThread = new Thread(loadTorrent);
                torrentThread.Start();
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnInstall_Click", "");
            }
        }

        /// <summary>
        /// Copies the settings tab into Helper.Settings and writes settings.jsn. The port changes
        /// only when the text parses as an int: "6881" stores 6881, while "abc" or an empty box
        /// keeps the previous port. Language and -nopause are stored by Launcher_FormClosed, not
        /// here.
        /// </summary>
        private void mbtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Helper.Settings.SteamPath = mtbSteamPath.Text;
                Helper.Settings.Arma2Path = mtbArma2Path.Text;
                Helper.Settings.Arma2OAPath = mtbArma2OAPath.Text;
                Helper.Settings.OriginsModPath = mtbOriginsModPath.Text;
                Helper.Settings.StartupParams = mtbStartupParams.Text;
                int torrentPort = -1;
                if (int.TryParse(mtbTorrentPort.Text, out torrentPort))
                {
                    Helper.Settings.TorrentPort = torrentPort;
                }

                Helper.Settings.Save("settings.jsn");
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnSave_Click", "");
            }
        }

        /// <summary>
        /// Opens the link kept in the clicked picture's Tag, which is set with the picture's other
        /// properties. A picture without a Tag throws on ToString, and the error is logged.
        /// </summary>
        private void pbLink_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is PictureBox)
                {
                    Helper.OpenURL(((PictureBox)sender).Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.pbLink_Click", "");
            }
        }

        /// <summary>
        /// Sorts the bound list in place with ServerComparer, keyed by the column name, in the
        /// order given by getSortOrder. DataSource is set to null before the same list is put back,
        /// because assigning the reference that is already bound would not make the grid show the
        /// new order. For a grid not bound to a List&lt;Server&gt;, data is null, Sort throws and
        /// the error is logged.
        /// </summary>
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                MetroGrid grid = sender as MetroGrid;
                if (grid == null)
                {
                    return;
                }

                string columnName = grid.Columns[e.ColumnIndex].Name;
                SortOrder order = getSortOrder(grid, e.ColumnIndex);
                List<Server> data = grid.DataSource as List<Server>;
                data.Sort(new ServerComparer(columnName, order));
                grid.DataSource = null;
                grid.DataSource = data;
                // The glyph is set again after rebinding so the header shows the order just
                // applied.
                grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order;
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.grid_ColumnHeaderMouseClick", "");
            }
        }

        /// <summary>
        /// A right click selects the row under the pointer before the context menu opens, so the
        /// menu acts on that row and not on an older selection. A click on the header or on empty
        /// space gives RowIndex -1 and leaves the selection as it is.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right && sender is DataGridView)
                {
                    DataGridView grid = sender as DataGridView;

                    DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                    if (hit.RowIndex == -1)
                    {
                        return;
                    }
                    grid.ClearSelection();
                    grid.Rows[hit.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.grid_MouseDown", "");
            }
        }

        /// <summary>
        /// The menu handlers use activeGrid because the sender here is the menu item, not a grid.
        /// </summary>
        private void contextMenuConnect_Click(object sender, EventArgs e)
        {
            connectToServer(activeGrid);
        }

        /// <summary>
        /// Copies the selected server's name to the clipboard; nothing happens when no server is
        /// selected.
        /// </summary>
        private void contextMenuCopyName_Click(object sender, EventArgs e)
        {
            try
            {
                Server server = getServerFromSender(activeGrid);
                if (server == null)
                {
                    return;
                }
                Clipboard.SetText(server.ServerName);
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.contextMenuCopyName_Click", "");
            }
        }
        
        /// <summary>
        /// Works like the copy-name handler, but copies the server's IP and port text.
        /// </summary>
        private void contextMenuCopyIpPort_Click(object sender, EventArgs e)
        {
            try
            {
                Server server = getServerFromSender(activeGrid);
                if (server == null)
                {
                    return;
                }
                Clipboard.SetText(server.IPPort);
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.contextMenuCopyIpPort_Click", "");
            }
        }
        
        /// <summary>
        /// Reloads one server's information on a new thread, passing activeGrid as the thread
        /// argument. The grid is redrawn right away without waiting for that thread.
        /// </summary>
        private void contextMenuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Server server = getServerFromSender(activeGrid);
                if (server == null)
                {
                    return;
                }
                Thread thread = new Thread(server.LoadServerInformations);
                thread.Start(activeGrid);
                activeGrid.Refresh();
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.contextMenuRefresh_Click", "");
            }
        }

        /// <summary>
        /// Also runs on Enter, since mbtnSearch is the form's AcceptButton. Helper.Search receives
        /// the active grid and the raw search text.
        /// </summary>
        private void mbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Helper.Search(activeGrid, mtbSearch.Text);
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnSearch_Click", "");
            }
        }

        /// <summary>
        /// Opens the language editor for the selected language and, after OK, applies it again so
        /// edited texts show at once.
        /// </summary>
        private void mbtnEditLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                Language language = new Language(cbLanguage.SelectedItem.ToString());

                if (language.ShowDialog() == DialogResult.OK)
                {
                    initLanguage(cbLanguage.SelectedItem.ToString());
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnEditLanguage_Click", "");
            }
        }

        /// <summary>
        /// Asks for a language name, then opens the editor for it. The name is added and selected
        /// only when the editor returns OK, and selecting it runs initLanguage. Cancelling either
        /// dialog leaves the list unchanged.
        /// </summary>
        private void mbtnAddLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                NewLanguage newLang = new NewLanguage();
                if (newLang.ShowDialog() == DialogResult.OK)
                {
                    string languageName = newLang.mtbLanguage.Text;
                    Language language = new Language(languageName);
                    if (language.ShowDialog() == DialogResult.OK)
                    {
                        cbLanguage.Items.Add(languageName);
                        cbLanguage.SelectedIndex = cbLanguage.Items.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnAddLanguage_Click", "");
            }
        }

        /// <summary>
        /// Removes the selected language from the list, deletes its file lang\&lt;name&gt;.jsn and
        /// selects the last remaining entry. For example, with English, German and Russian listed
        /// and German selected, German.jsn is deleted and Russian becomes current. When the list
        /// becomes empty, the index is -1 and no language is selected.
        /// </summary>
        private void mbtnDeleteLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                string item = cbLanguage.SelectedItem.ToString();
                cbLanguage.Items.Remove(item);
                File.Delete(Path.Combine("lang", item + ".jsn"));
                cbLanguage.SelectedIndex = cbLanguage.Items.Count - 1;
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.mbtnDeleteLanguage_Click", "");
            }
        }

        /// <summary>
        /// Enables the four items only when exactly one row is selected. MultiSelect is off, so the
        /// count is 0 or 1, and an empty selection greys out all four items.
        /// </summary>
        private void serverContextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                contextMenuConnect.Enabled = activeGrid.SelectedRows.Count == 1;
                contextMenuCopyIpPort.Enabled = activeGrid.SelectedRows.Count == 1;
                contextMenuCopyName.Enabled = activeGrid.SelectedRows.Count == 1;
                contextMenuRefresh.Enabled = activeGrid.SelectedRows.Count == 1;
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Launcher.serverContextMenu_Opening", "");
            }
        }

        /// <summary>
        /// Stops the download and resets the Download tab through stopTorrent.
        /// </summary>
        private void mbtnStop_Click(object sender, EventArgs e)
        {
            stopTorrent();
        }

        /// <summary>
        /// Draws an icon in place of the text in the header cells of columns 0, 1, 2 and 7; all
        /// other cells keep default painting. serverIcons is indexed by column index, so entries 3
        /// to 6 are null placeholders that keep the player icon at index 7. The icon list is built
        /// on every call, before the check. The icon is centred: a header 100 pixels wide and 35
        /// high with a 20-pixel icon gives xOffset (100 - 20) / 2 = 40 and yOffset (35 - 20) / 2 =
        /// 7.
        /// </summary>
        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int[] imageColumnsIndexes = new[] {0, 1, 2, 7};

            List<Image> serverIcons = new List<Image>();
            int iconSize = 20;
            serverIcons.Add(Helper.GetImage("ServerIcons.star.png", new Size(iconSize, iconSize)));
            serverIcons.Add(Helper.GetImage("ServerIcons.password_on.gif", new Size(iconSize, iconSize)));
            serverIcons.Add(Helper.GetImage("ServerIcons.whitelist_on.png", new Size(iconSize, iconSize)));
            serverIcons.Add(null);
            serverIcons.Add(null);
            serverIcons.Add(null);
            serverIcons.Add(null);
            serverIcons.Add(Helper.GetImage("ServerIcons.player.png", new Size(iconSize, iconSize)));

            // Body cells (RowIndex not -1) and headers of other columns keep the default painting.
            if (e.RowIndex != -1 || !imageColumnsIndexes.Contains(e.ColumnIndex))
            {
                return;
            }

            Image itemImage = serverIcons[e.ColumnIndex];

            e.PaintBackground(e.ClipBounds, false);

            int xOffset = (e.CellBounds.Width - itemImage.Width) / 2;
            int yOffset = (e.CellBounds.Height - itemImage.Height) / 2;
            e.Graphics.DrawImageUnscaled(itemImage, e.CellBounds.Left + xOffset, e.CellBounds.Top + yOffset);

            // Setting Handled keeps the grid from painting the header text over the icon.
            e.Handled = true;
        }

        /// <summary>
        /// Opens the help window modally, centred on screen with a fixed tool-window frame;
        /// pbHelp's Tag link is not used here.
        /// </summary>
        private void pbHelp_Click(object sender, EventArgs e)
        {
            Help f = new Help();
            f.StartPosition = FormStartPosition.CenterScreen;
            f.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            f.ShowDialog();
        }

        #endregion Events

        /// <summary>
        /// First closes a window whose constructor failed. It then compares the online launcher
        /// version with this build: for example, "1.2.0" against "1.1.9" gives CompareTo 1 and
        /// starts OriginsLauncher.Updater.exe from the working directory. An equal or older online
        /// version does nothing.
        /// </summary>
        private void Launcher_Load(object sender, EventArgs e)
        {
            if (forceClose)
            {
                Close();
            }

            if (Helper.LauncherInfo != null && !string.IsNullOrEmpty(Helper.LauncherInfo.LauncherVersion))
            {
                Version onlineLauncherVersion = new Version(Helper.LauncherInfo.LauncherVersion);
                Version curLauncherVersion = new Version(Application.ProductVersion);
                if (onlineLauncherVersion.CompareTo(curLauncherVersion) > 0)
                {
                    Process p = new Process();
                    ProcessStartInfo psi = new ProcessStartInfo
                    {
                        FileName = @"OriginsLauncher.Updater.exe",
                        WorkingDirectory = Directory.GetCurrentDirectory()
                    };
                    p.StartInfo = psi;
                    p.Start();
                    p.Dispose();
                }
            }       
        }

        /// <summary>
        /// The donate picture swaps between three images: .h while the pointer is over it, .n when
        /// the pointer leaves and .c while pressed; releasing the button returns to .h.
        /// </summary>
        private void pbDonate_MouseEnter(object sender, EventArgs e)
        {
            pbDonate.Image = Helper.GetImage("donate.h.png", new Size(180, 32));
        }

        private void pbDonate_MouseLeave(object sender, EventArgs e)
        {
            pbDonate.Image = Helper.GetImage("donate.n.png", new Size(180, 32));
        }

        private void pbDonate_MouseDown(object sender, MouseEventArgs e)
        {
            pbDonate.Image = Helper.GetImage("donate.c.png", new Size(180, 32));
        }

        private void pbDonate_MouseUp(object sender, MouseEventArgs e)
        {
            pbDonate.Image = Helper.GetImage("donate.h.png", new Size(180, 32));
        }

        /// <summary>
        /// Draws the localized donate text over the image, using the first family of the private
        /// font at size 19, 45 pixels from the left. initLanguage calls pbDonate.Refresh so the
        /// text repaints after a language change.
        /// </summary>
        private void pbDonate_Paint(object sender, PaintEventArgs e)
        {
            using (Font f = new Font(pfc.Families[0], 19))
            {
                e.Graphics.DrawString(Helper.Language.Donate, f, Brushes.Black, new Point(45,0));
            }
        }

        /// <summary>
        /// The hide-empty and hide-offline check boxes take effect only here, when their states are
        /// copied into Helper's static flags before the active grid reloads. On the Download or
        /// Settings tabs activeGrid is gridServer, so the server list reloads.
        /// </summary>
        private void mbtnRefreshAll_Click(object sender, EventArgs e)
        {
            Helper.hideEmptyServer = chkHideEmptyServer.Checked;
            Helper.hideOfflineServer = chkHideOfflineServer.Checked;

            if (activeGrid == gridServer)
            {
                loadServers();
            }
            else if (activeGrid == gridFavorites)
            {
                loadFavorites();
            }
        }

        /// <summary>
        /// The window can be dragged only when it is not maximized.
        /// </summary>
        private void Launcher_Resize(object sender, EventArgs e)
        {
            Movable = !(WindowState == FormWindowState.Maximized);
        }

        /// <summary>
        /// When GetSteamPath gives anything but the "Steam not found!" text, the file dialog opens
        /// in that file's folder with the file preselected. The dialog filter allows only .exe
        /// files.
        /// </summary>
        private void mbtnSteamPath_Click(object sender, EventArgs e)
        {
            if (Helper.GetSteamPath() != "Steam not found!")
            {
                FileInfo info = new FileInfo(Helper.GetSteamPath());
                ofdSettings.InitialDirectory = info.Directory.FullName;
                ofdSettings.FileName = info.Name;
            }

            if (ofdSettings.ShowDialog() == DialogResult.OK)
            {
                mtbSteamPath.Text = ofdSettings.FileName;
            }
        }
        /// <summary>
        /// A chosen folder is accepted only if it contains arma2.exe. Otherwise the box shows "Arma
        /// 2 not found!", the same text GetArma2Path is compared with, and mbtnSave_Click would
        /// store that text as the path.
        /// </summary>
        private void mbtnArma2Path_Click(object sender, EventArgs e)
        {
            if (Helper.GetArma2Path() != "Arma 2 not found!")
            {
                fbdSettings.SelectedPath = Helper.GetArma2Path();
            }
            if (fbdSettings.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(Path.Combine(fbdSettings.SelectedPath, "arma2.exe")))
                {
                    mtbArma2Path.Text = fbdSettings.SelectedPath;
                }
                else
                {
                    mtbArma2Path.Text = "Arma 2 not found!";
                }
            }
        }
        /// <summary>
        /// Works like mbtnArma2Path_Click for the OA folder, which must contain ArmA2OA_BE.exe.
        /// </summary>
        private void mbtnArma2OAPath_Click(object sender, EventArgs e)
        {
            if (Helper.GetArma2OAPath() != "Arma 2 OA not found!")
            {
                fbdSettings.SelectedPath = Helper.GetArma2OAPath();
            }
            if (fbdSettings.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(Path.Combine(fbdSettings.SelectedPath, "ArmA2OA_BE.exe")))
                {
                    mtbArma2OAPath.Text = fbdSettings.SelectedPath;
                }
                else
                {
                    mtbArma2OAPath.Text = "Arma 2 OA not found!";
                }
            }
        }

        /// <summary>
        /// Ignored while an update is running. Otherwise Helper.UpdateBattleye runs on a new thread
        /// and receives the button and the BattlEye status label.
        /// </summary>
        private void mbtnDownloadBE_Click(object sender, EventArgs e)
        {
            if (Helper.BattleyeUpdateInProgress)
            {
                return;
            }

            Thread downloadThread = new Thread(el =>
            {
                Helper.UpdateBattleye(mbtnDownloadBE, mlStatusBattleye);
            });
            downloadThread.Start();
        }
    }
}
