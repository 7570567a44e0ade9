/*
 * Fetches the server list file and turns each non-empty line into a Server, optionally keeping
 * only bookmarked ones. GetServerList downloads to Helper.ServerListFile, then parses whatever
 * file is on disk. Errors are logged, and the list gathered so far is returned instead of an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace OriginsLauncher.Lib.Classes
{
    public partial class Server
    {
        #region Static Methods
        /// <summary>
        /// Returns a List of Servers from Serverlistfile.
        /// </summary>
        public static List<Server> GetServerList(bool onlyFavorite = false)
        {
            List<Server> list = new List<Server>();
            try
            {
                Helper.DownloadFile(Helper.LauncherInfo.OriginsModServerList, Helper.ServerListFile, true);

                if (System.IO.File.Exists(Helper.ServerListFile))
                {
                    String file = System.IO.File.ReadAllText(Helper.ServerListFile);
                    parseServerList(file, ref list, onlyFavorite);
                }
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Server.GetServerList");
            }
            return list;
        }

        /// <summary>
        /// Parse the Stringinput to Serverlist.
        /// </summary>
        private static void parseServerList(String file, ref List<Server> list, bool onlyFavorite)
        {
            try
            {
                // Lines are split on Environment.NewLine, so a file that uses bare \n endings
                // arrives as one line. A line that fails to parse still yields a Server, because
                // the constructor logs its own errors and leaves the fields at their defaults. The
                // filter keeps every server when onlyFavorite is false.
                list.AddRange(file.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(line => new Server(line)).Where(
                    server => (!onlyFavorite || Helper.Settings.Bookmarks.Contains(server.IPPort))));
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Server.parseServerList");
            }
        }
        #endregion
    }
}
