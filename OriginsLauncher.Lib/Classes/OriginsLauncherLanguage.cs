/*
 * Holds every user-visible text of the launcher as a settable string property, with English
 * defaults assigned in the constructor. The defaults are in place as soon as an instance is built,
 * so any value that is never replaced keeps its English text. Entries containing {0} are format
 * strings that expect one value, such as a count or a version. GetTorrentStateText links these
 * texts to the download status line by turning a torrent state name into the matching translated
 * word.
 */
using System;

namespace OriginsLauncher.Lib.Classes
{
    public class OriginsLauncherLanguage : AppSettings<OriginsLauncherLanguage>
    {
        public OriginsLauncherLanguage()
        {
            this.Server = "Server";
            Favorites = "Favorites";
            Download = "Download";
            Settings = "Settings";
            ServerName = "Server Name";
            Players = "Players";
            Difficulty = "Difficulty";
            Ping = "Ping";
            IPPort = "Ip:Port";
            SteamPath = "Steam Path:";
            Arma2Path = "Arma 2 Path:";
            Arma2OAPath = "Arma 2 OA Path:";
            OriginsModPath = "Origins Mod Path:";
            StartupParams = "Startup Parameters:";
            TorrentPort = "Torrent Port:";
            SaveText = "Save";
            Connect = "Connect";
            CopyName = "Copy Name";
            // The doubled ampersand is how WinForms controls show a single & instead of treating
            // it as a mnemonic marker, so on screen this reads as Copy IP & Port.
            CopyIPPort = "Copy IP && Port";
            Refresh = "Refresh";
            LauncherName = "Origins Mod Launcher";
            Search = "Search";
            // {0} receives the count; formatting with 42 gives "Total Servers: 42", and
            // TotalPlayers works the same way.
            TotalServers = "Total Servers: {0}";
            TotalPlayers = "Total Players: {0}";
            Password = "Password";
            Language = "Language";
            Arma2AlreadyRunning = "Arma 2 OA already running!";
            ServerNeedPassword = "Selected Server need a Password!";
            // Environment.NewLine splits the message over two lines; Arma2OABENotFound below does
            // the same.
            FirstLaunch = "This is your First Start of Origins Mod Launcher!" + Environment.NewLine + "Please Check your Settings!";
            Install = "Install";
            Stop = "Stop";
            Verify = "Verify";
            // {0} takes a version string; OriginsModInstalled below uses the same placeholder.
            OriginsModVersion = "Origins Mod {0}";
            DownloadComplete = "Download Complete";
            Arma2OAIsRunning = "Arma 2 OA is runnning. You need to close it before start Downloading!";
            Donate = "Donate";
            CheckingFiles = "Checking files";
            Downloading = "Downloading";
            PlayerName = "Player Name";
            OnlineTime = "Online Time";
            Score = "Score";
            TryAgainLater = "Something went wrong. Try again later.";
            HideEmptyServer = "Hide empty Server";
            HideOfflineServer = "Hide offline Server";
            OriginsModInstalled = "Installed Origins Mod: {0}";
            BattleyeUpdateInProgess = "Wait a few Seconds, Battleye Update is in Progress!";
            Arma2OABENotFound = "Arma2OA_BE.exe not found." + Environment.NewLine + "Please Check your Settings!";
            BattleyeUpdateFailed = "There was an Error on Downloading Battleye!";
        }

        public String Server { get; set; }
        public String Favorites { get; set; }
        public String Download { get; set; }
        public String Settings { get; set; }
        public String ServerName { get; set; }
        public String Players { get; set; }
        public String Difficulty { get; set; }
        public String Ping { get; set; }
        public String IPPort { get; set; }
        public String PlayerName { get; set; }
        public String OnlineTime { get; set; }
        public String Score { get; set; }
        public String SteamPath { get; set; }
        public String Arma2Path { get; set; }
        public String Arma2OAPath { get; set; }
        public String OriginsModPath { get; set; }
        public String StartupParams { get; set; }
        public String TorrentPort { get; set; }
        public String SaveText { get; set; }
        public String Connect { get; set; }
        public String CopyName { get; set; }
        public String CopyIPPort { get; set; }
        public String Refresh { get; set; }
        public String CheckingFiles { get; set; }
        public String Downloading { get; set; }
        public String LauncherName { get; set; }
        public String Search { get; set; }
        public String TotalServers { get; set; }
        public String TotalPlayers { get; set; }
        public String Password { get; set; }
        public String Language { get; set; }
        public String Arma2AlreadyRunning { get; set; }
        public String ServerNeedPassword { get; set; }
        public String FirstLaunch { get; set; }
        public String Install { get; set; }
        public String Stop { get; set; }
        public String Verify { get; set; }
        public String OriginsModVersion { get; set; }
        public String DownloadComplete { get; set; }
        public String Arma2OAIsRunning { get; set; }
        public String Donate { get; set; }
        public String TryAgainLater { get; set; }
        public String HideEmptyServer { get; set; }
        public String HideOfflineServer { get; set; }
        public String OriginsModInstalled { get; set; }
        public String BattleyeUpdateInProgess { get; set; }
        public String Arma2OABENotFound { get; set; }
        public String BattleyeUpdateFailed { get; set; }

        /// <summary>
        /// Returns the translated text of a torrent state.
        /// </summary>
        public String GetTorrentStateText(String state)
        {
            // Only the names CheckingFiles and Downloading have translations. Any other state name
            // is returned unchanged and shows untranslated. The case labels must match the state's
            // ToString text exactly, including letter case.
            switch (state)
            {
                case "CheckingFiles":
                    return CheckingFiles;
                case "Downloading":
                    return Downloading;
                default:
                    return state;
            }
        }
    }
}
