/*
 * Holds one server's state: the fields from its server list line, plus the player counts, password
 * flag and ping filled in by a live query. The constructor parses the line immediately.
 * LoadServerInformations must run afterwards to fill players, maxPlayers and ping, and it can then
 * refresh a DataGridView on its UI thread. Fields that a failed parse did not set keep their
 * defaults.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Reflection;

namespace OriginsLauncher.Lib.Classes
{
    public partial class Server
    {
        private bool favorite;
        private bool password;
        private int players;
        private int maxPlayers;
        private int gamePort;
        private int queryPort;
        private String serverName;
        private String[] settings;
        private String ip;
        private int ping;
        private DateTime lastUpdate;

        private ServerInfoQuery.ServerInfo serverInfo;

        public Server(string line)
        {
            parseServerLine(line);
        }

        /// <summary>
        /// Parse one line of Stringinput from Serverlist.
        /// </summary>
        private void parseServerLine(String line)
        {
            try
            {
                // The limit of 5 keeps any further semicolons inside the name. The expected order
                // is ip;gamePort;queryPort;settings;name, with the settings separated by '|'.
                String[] serverinfo = line.Split(new char[] { ';' }, 5);
                // Quotes are removed from the name. A line with fewer than five fields throws
                // here, before any field is set.
                this.serverName = serverinfo[4].Replace("\"", "");
                this.ip = serverinfo[0];
                this.queryPort = Convert.ToInt32(serverinfo[2]);
                this.gamePort = Convert.ToInt32(serverinfo[1]);
                this.settings = serverinfo[3].Split('|');
                // This must follow the ip and gamePort assignments, because IPPort is built from
                // them.
                this.favorite = Helper.Settings.Bookmarks.Contains(this.IPPort);
            }
            catch (Exception ex)
            {
                Helper.LogError(ex, "Server.parseServerLine");
            }
        }

        /// <summary>
        /// Loads additional serverinfos like players and password.
        /// This is normally done in a thread.
        /// </summary>
        public void LoadServerInformations(object grid = null)
        {
            try
            {
                // The stopwatch times the whole info query, and that time becomes the ping.
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();

                // Passing true gives this call a dedicated socket that Query disposes afterwards,
                // so parallel loads do not share the static one.
                this.serverInfo = Classes.ServerInfoQuery.Query.Info(this, true);
                sw.Stop();

                // The time is capped at 999; for example, 1500 ms is stored as 999, which Connect
                // treats as unreachable.
                this.ping = ((sw.ElapsedMilliseconds > 999) ? 999 : (int)sw.ElapsedMilliseconds);
                this.password = this.serverInfo.Password;
                // Counts arrive as text, and anything non-numeric becomes 0.
                if (!int.TryParse(this.serverInfo.PlayerCount, out this.players)) this.players = 0;
                if (!int.TryParse(this.serverInfo.MaxPlayers, out this.maxPlayers)) this.maxPlayers = 0;
                this.lastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Socket exceptions are not logged. In this catch the ping keeps its previous
                // value.
                if(ex.GetType().ToString() != "System.Net.Sockets.SocketException")
                {
                    Helper.LogError(ex, "Server.LoadServerInformations");
                }

                this.password = false;
                this.players = 0;
                this.maxPlayers = 0;
            }
        

            if (grid != null)
            {
                // Invoke marshals the repaint onto the grid's UI thread, because this method runs
                // on a worker thread.
                if (!((DataGridView)grid).IsDisposed)
                {
                    try
                    {
                        ((DataGridView)grid).Invoke(new MethodInvoker(delegate
                        {
                            ((DataGridView)grid).Update();
                            ((DataGridView)grid).Refresh();
                        }));
                    }
                    catch (ObjectDisposedException)
                    {
                        // The window closed after the check above.
                    }
                    catch (InvalidOperationException)
                    {
                        // Its handle was destroyed after the check above.
                    }
                }
            }
        }
    }
}
