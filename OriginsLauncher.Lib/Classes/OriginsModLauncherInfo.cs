/*
 * Reads and writes launcher metadata as JSON: launcher and mod versions, the URLs the launcher
 * contacts, the torrent and server list locations, folder and file names, and the offered language
 * codes. Load falls back to an instance holding the field defaults when the file is absent. Save
 * serializes the current instance back to the same default file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace OriginsLauncher.Lib.Classes
{
    //Json File
    public class OriginsModLauncherInfo
    {
        #region Properties
        public String LauncherVersion = "";

        public String LauncherStatsUrl = "";

        public String LauncherErrorUrl = "";

        public String LauncherConnectUrl = "";

        public String OriginsModVersion = "";

        public String OriginsModTorrent = "";

        public String OriginsModServerList = "";

        public String OriginsModFolderName = "";

        public String OriginsModTorrentFileName = "";

        public String BattleyeUrl = "";

        public List<String> LauncherLanguages = new List<string>()
        {
	        "en","de","ru"
        };
        #endregion

        //Filename
        private const string DefaultFilename = "oml.json";

        /// <summary>
        /// Loads Launcher Information from Oml.json file.
        /// </summary>
        public static OriginsModLauncherInfo Load(string fileName = DefaultFilename)
        {
            OriginsModLauncherInfo obj = new OriginsModLauncherInfo();
            if (File.Exists(fileName))
            {
                // The deserialized object replaces the default instance entirely. Malformed JSON
                // makes Deserialize throw out of Load.
                obj = (new JavaScriptSerializer()).Deserialize<OriginsModLauncherInfo>(File.ReadAllText(fileName));
            }
            return obj;
        }

        /// <summary>
        /// Saves Class to Json File.
        /// </summary>
        public void Save(string fileName = DefaultFilename)
        {
            File.WriteAllText(fileName, (new JavaScriptSerializer()).Serialize(this));
        }
    }
}
