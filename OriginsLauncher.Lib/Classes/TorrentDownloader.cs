/*
 * Downloads the mod through BitTorrent into the Arma 2 OA folder and reports progress on a status
 * label and a progress bar. Creating an instance starts StartTorrent on its own thread. That
 * thread adds the torrent from the launcher info URL, waits paused until the metadata arrives, and
 * deletes files under the mod folder that the torrent does not list. It then resumes and polls the
 * status once a second. StopTorrent only clears the running flag; the worker notices on its next
 * poll, reports completion if progress reached 1, and disposes the handle and session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using Ragnar;

namespace OriginsLauncher.Lib.Classes
{
    public class TorrentDownloader
    {
        #region Properties

        private TorrentHandle handle;
        /// <summary>
        /// StopTorrent writes this flag and the worker's loops read it; false ends both the
        /// metadata wait and the status loop.
        /// </summary>
        private bool TorrentRunning;
        private MetroLabel mlStatus;
        private MetroProgressBar mpbStatus;
        private string downloadsPath;

        #endregion
        #region Special Properties

        private Thread torrentProgressThread;
        private Ragnar.Session _session;
        #endregion

        /// <summary>
        /// Constructor of Class TorrentDownloader.
        /// </summary>
        public TorrentDownloader(MetroLabel mlStatus,MetroProgressBar progressBar)
        {
            try
            {
                // Downloads go into the Arma 2 OA folder, which is created here if it is missing.
                // A null path skips the creation.
                downloadsPath = Helper.GetArma2OAPath();
                if (!System.IO.Directory.Exists(downloadsPath) && downloadsPath != null)
                    System.IO.Directory.CreateDirectory(downloadsPath);

                this.mlStatus = mlStatus;
                mpbStatus = progressBar;
                // The download starts as soon as the object is built. StartTorrent runs on this
                // thread, so every control update goes through Invoke.
                //Run torrent.
                this.TorrentRunning = true;
                this.torrentProgressThread = new Thread(this.StartTorrent);
                this.torrentProgressThread.Start();
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "TorrentDownloader.Constructor");
            }
        }

        #region Torrent Seeding/Leeching

        public Ragnar.Session Session
        {
            get
            {
                // The session is built on first access and configured once. It sets the user agent
                // and connection options, then starts listening and the port mapping and peer
                // discovery services.
                if(this._session == null)
                {
                    this._session = new Ragnar.Session();
                    SessionSettings sessionSettings = this._session.QuerySettings();
                    sessionSettings.UserAgent = "Origins Mod Launcher / " + Application.ProductVersion;
                    sessionSettings.AlwaysSendUserAgent = true;
                    sessionSettings.AnonymousMode = false;
                    sessionSettings.AllowMultipleConnectionsPerIP = true;
                    this._session.SetSettings(sessionSettings);
                    // Listens between the configured port and eight above it; with the default
                    // 6881, that is 6881 to 6889.
                    this._session.ListenOn(Helper.Settings.TorrentPort, Helper.Settings.TorrentPort + 8);
                    this._session.StartUpnp();
                    this._session.StartDht();
                    this._session.StartNatPmp();
                    this._session.StartLsd();
                }
                return _session;
            }
        }

        private void writeState(TorrentStatus status)
        {
            if (Session != null)
            {
                System.Text.StringBuilder stage = new System.Text.StringBuilder();
                // The state's enum name goes through the translation lookup, and names without a
                // translation pass through unchanged.
                stage.Append(Helper.Language.GetTorrentStateText(status.State.ToString()));
                stage.Append(" - ");
                stage.AppendFormat("DL: {0}/s", Helper.BytesToString(status.DownloadRate));
                stage.Append(" | ");
                stage.AppendFormat("UL: {0}/s", Helper.BytesToString(status.UploadRate));
                stage.Append(" | ");
                // Downloaded bytes are estimated as Progress times TotalWanted. For example, a
                // progress of 0.25 shows one quarter of the total and 25.00 %.
                stage.AppendFormat("{0} of {1} ({2} %)", Helper.BytesToString((long)(((double)status.Progress) * status.TotalWanted)), Helper.BytesToString(status.TotalWanted), (status.Progress * 100).ToString("0.00"));
                if (mlStatus != null)
                {
                    // Invoke runs the update on the label's UI thread and blocks this worker until
                    // it finishes.
                    mlStatus.Invoke(
                        new MethodInvoker(() => 
                            { 
                                mlStatus.Text = stage.ToString(); 
                            }));
                }

                if (mpbStatus != null)
                {
                    mpbStatus.Invoke(
                        new MethodInvoker(() =>
                            {
                                // Progress in the range 0 to 1 becomes 0 to 100, truncated; for
                                // example, 0.999 shows 99.
                                mpbStatus.Value = (int)(status.Progress * 100);
                            }));
                }
                
            }
        }

        private void getTorrentHandle()
        {
            // UploadLimit from the settings is multiplied by 1024, so the default of 1000 becomes
            // 1,024,000.
            this.handle = this.Session.AddTorrent(new AddTorrentParams
            {
                SavePath = downloadsPath,
                Url = Helper.LauncherInfo.OriginsModTorrent,
                UploadLimit = Helper.Settings.UploadLimit * 1024,
                MaxConnections = 100
            });
        }

        /// <summary>
        /// Remove files which isn't needed.
        /// </summary>
        private void checkFiles(TorrentInfo torrentFile)
        {
            List<String> torrentInfoFiles = new List<string>();
            // Paths are collected as the torrent stores them, relative to the save path.
            for (int i = 0; i < torrentFile.NumFiles; i++)
            {
                FileEntry fe = torrentFile.FileAt(i);
                torrentInfoFiles.Add(fe.Path);
            }


            // The cleanup runs only when Helper reports the mod as installed.
            if (Helper.OriginsInstalled)
            {
                string[] fileArray = Directory.GetFiles(Helper.Settings.OriginsModPath, "*.*", SearchOption.AllDirectories);

                foreach (string fileName in fileArray)
                {
                    // Strips the Arma 2 OA folder prefix so the path matches the torrent's
                    // relative entries. For example, C:\Game\Mod\a.bin becomes Mod\a.bin and is
                    // deleted if the torrent has no such entry. List.Contains compares
                    // case-sensitively.
                    string newFileName = fileName.Replace(Helper.Settings.Arma2OAPath + Path.DirectorySeparatorChar, "");
                    if (!torrentInfoFiles.Contains(newFileName))
                    {
                        Helper.LogInfo("Invalid File -> Delete: " + newFileName, "TorrentDownloader.checkFiles");
                        File.Delete(fileName);
                    }
                }
            }
        }

		public void StopTorrent()
		{
			// The worker sees this on its next check: within about half a second while waiting for
			// metadata, or about a second while downloading.
			this.TorrentRunning = false;
		}

        public void StartTorrent()
        {
            try
            {
                // The handle is paused right after it is added and resumed only after checkFiles,
                // so the cleanup runs before any data is downloaded.
                getTorrentHandle();

                //Set to pause...
                this.handle.Pause();

                //Wait until Torrentfile is set.
                while (this.handle.TorrentFile == null && this.TorrentRunning)
                {
                    // TorrentFile stays null until the metadata from the URL arrives. This loop
                    // polls until then or until StopTorrent clears the flag.
                    System.Threading.Thread.Sleep(500);
                }
                // If stopping happened before the metadata arrived, the method returns here, and
                // the finally block still disposes the handle and session.
                if (!this.TorrentRunning)
                {
                    return;
                }
            

                TorrentInfo info = this.handle.TorrentFile;
                checkFiles(info);

                this.handle.Resume();
				while (this.TorrentRunning)
				{
					// Status is polled once per second until StopTorrent is called; the loop does
					// not end on its own when the download finishes.
					TorrentStatus status = this.handle.GetStatus();

                    writeState(status);
                    System.Threading.Thread.Sleep(1000);
				}

                // The completion text appears only if progress is exactly 1 after stopping;
                // otherwise the last status line stays.
                if (mlStatus != null && this.handle.GetStatus().Progress == 1)
                {
                    mlStatus.Invoke(
                        new MethodInvoker(() => 
                        {
                            mlStatus.Text = Helper.Language.DownloadComplete;
                        }));
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "TorrentDownloader.StartTorrent");
            }
            finally
            {
                // This runs on every exit path. _session is reset to null, so a later Session read
                // would build a new session.
                if (this.handle != null)
                {
                    handle.Dispose();
                }
                if (this._session != null)
                {
                    this._session.Dispose();
                    this._session = null;
                }
            }
        }
        #endregion
    }
}
