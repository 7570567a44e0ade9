/*
 * Builds and launches the game command line for one server, and exposes the server's data as
 * read-only properties for the server grid. Connect assembles the connect, port, optional password
 * and mod arguments, appends the user's startup parameters, reports the connect, and hands the
 * command to Helper.StartGame. The boolean flags read positions 1 to 10 of the settings array
 * parsed from the server list line. Each Image property picks an embedded 20x20 icon based on one
 * of those flags. PlayerList runs a live query every time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace OriginsLauncher.Lib.Classes
{
	public partial class Server
	{
		/// <summary>
		/// Connects to the Server.
		/// </summary>
		public void Connect(bool nopause, String password = "")
		{
			try
			{
                // Ping reports 999 when no time was recorded (-1) or when the timed query hit the
                // 999 ms cap, so such servers are not launched.
                if (this.Ping >= 999)
                {
                    return;
                }

				IPAddress address;
				// The ip field must be a literal address. A host name fails TryParse, and the
				// method returns without any message.
				if (!IPAddress.TryParse(this.ip, out address))
				{
					return;
				}

				StringBuilder sb = new StringBuilder();
				sb.Append("0 0 ");
				
				if (!string.IsNullOrEmpty(password))
				{
					// The whole -password= token is quoted so that spaces or quotes in the
					// password stay one argument. The trailing space separates it from the next
					// argument. An empty password leaves this slot empty.
					password = QuoteArgument("-password=" + password) + " ";
				}
				sb.Append(String.Format("-connect={0} -port={1} {2} ", address.ToString(), this.gamePort, password));

				//Check if Origins Mod is installed in the given Folder.
				if (Helper.GetOriginsModPath() != "Origins Mod not found!")
				{
					// The mod list is quoted as one argument: the Arma 2 path, Expansion, then the
					// mod path, each followed by a semicolon.
					sb.Append(String.Format("\"-mod={0};{1};{2};\" ",
						Helper.GetArma2Path(),
						"Expansion",
						Helper.GetOriginsModPath()));
				}
				else
				{
					// This exact message text is matched in the catch below, so that it is shown
					// to the user instead of logged.
					throw new Exception("Origins Mod not found!");
				}

				//Add startup parameters from settings to command.
				if (!String.IsNullOrEmpty(Helper.Settings.StartupParams))
				{
					// The parameters are appended verbatim, with no separator after them.
					sb.Append(Helper.Settings.StartupParams);
				}

				//Post connect to website count this call.
				Helper.PostConnect(this.IP, this.Port, this.ServerName);

				//Set cmd.
				String cmd = sb.ToString();
				
				//if no pausing isn't set in cmd and set no pause in settings, then do it.
				if (!cmd.ToLower().Contains("-nopause") & nopause)
				{
					// The flag is appended only when the caller asks for it and the command does
					// not already contain -nopause in any letter case, so it is never doubled.
					cmd += " -nopause";
				}
				// The connect has already been reported through Helper.PostConnect at this point,
				// even if StartGame fails.
				Helper.StartGame(cmd);
			}
			catch (Exception ex)
			{
				// Only the missing-mod case shows a message box; any other failure, including one
				// from StartGame, is only logged.
				if (ex.Message == "Origins Mod not found!")
					MessageBox.Show(ex.Message);
				else
					Helper.LogError(ex, "Server.Connect");
			}
		}

		/// <summary>
		/// Wraps a value in quotes so it is passed as a single command line argument.
		/// </summary>
		private static string QuoteArgument(string arg)
		{
			// Follows the Windows command-line quoting rules. Backslashes are counted and held
			// back until the next character shows how many to write. Before a quote, they are
			// doubled and one more escapes the quote; before anything else, they are written as
			// they are. Example: a\"b becomes "a\\\"b" including the surrounding quotes.
			StringBuilder sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in arg)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				if (c == '"')
					sb.Append('\\', backslashes * 2 + 1);
				else
					sb.Append('\\', backslashes);
				backslashes = 0;
				sb.Append(c);
			}
			// Trailing backslashes are doubled so they do not escape the closing quote; for
			// example, x\ becomes "x\\".
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		#region Properties
		public string IP
		{
			get
			{
				return this.ip;
			}
		}

		public String IPPort
		{
			get
			{
                // This uses the game port, not the query port, and the resulting string is also
                // the key stored in Bookmarks.
                return this.ip + ":" + this.gamePort;
			}
		}

		public int SteamPort
		{
			get
			{
				// The port queried for server info is the query port from the list line.
				return this.queryPort;
			}
		}

		public String ServerName
		{
			get
			{
                return this.serverName;
			}
		}

		public String Players
		{
			get
			{
                // Example: 12 of 50 gives "12/50". ServerComparer splits this text back into
                // numbers.
                return this.players + "/" + this.maxPlayers;
			}
		}

		public int OnlinePlayers
		{
			get
			{
				return this.players;
			}
		}

		public int Port
		{
			get
			{
				return this.gamePort;
			}
		}

		public int Ping
		{
			get
			{
				// The value -1 marks no measurement, and the property then reports 999 instead.
				if (this.ping != -1)
				{
					return this.ping;
				}
				return 999;
			}
		}

		public String Difficulty
		{
			get
			{
				// Settings come from the fourth field of the list line, split on '|'. Index 0 is
				// the difficulty text, which is returned as it is.
				return this.settings[0];
			}
		}

		public bool ThirdPersonView
		{
			get
			{
				// Each of positions 1 to 10 counts as on when it is non-empty and not "0". A list
				// line with fewer settings makes these getters throw IndexOutOfRangeException.
				return !string.IsNullOrEmpty(this.settings[1]) && this.settings[1] != "0";
			}
		}

		public bool WeaponCrosshair
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[2]) && this.settings[2] != "0";
			}
		}

		public bool MapMarkers
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[3]) && this.settings[3] != "0";
			}
		}

		public bool Nameplates
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[4]) && this.settings[4] != "0";
			}
		}

		public bool Waypoints
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[5]) && this.settings[5] != "0";
			}
		}

		public bool Whitelist
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[6]) && this.settings[6] != "0";
			}
		}

		public bool ServerPassword
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[7]) && this.settings[7] != "0";
			}
		}

		public bool Tracers
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[8]) && this.settings[8] != "0";
			}
		}

		public bool Arma2DeathMessages
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[9]) && this.settings[9] != "0";
			}
		}

		public bool CameraShake
		{
			get
			{
				return !string.IsNullOrEmpty(this.settings[10]) && this.settings[10] != "0";
			}
		}

        public bool Favorite
        {
            get
            {
                // This is read live from the bookmarks on each call, unlike the favorite field,
                // which is cached when the line is parsed.
                return Helper.Settings.Bookmarks.Contains(this.IPPort);
            }
        }

		public List<ServerInfoQuery.Player> PlayerList
		{
			get
			{
				// Every read sends a fresh two-step player query through the shared player socket,
				// so it can block for several timeouts.
				return ServerInfoQuery.Query.Players(this).Players;
			}
		}

		public Image PasswordImage
		{
			get
			{
                // Only the on state has an icon; without a password the cell stays empty.
                if (ServerPassword)
                    return Helper.GetImage("ServerIcons.password_on.gif", new Size(20, 20));
                return null;
			}
		}

		public Image WhitelistImage
		{
			get
			{
				if (Whitelist)
					return Helper.GetImage("ServerIcons.whitelist_on.png", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.whitelist_off.png", new Size(20, 20));
			}
		}

		public Image ThirdPersonViewImage
		{
			get
			{
				if (ThirdPersonView)
					return Helper.GetImage("ServerIcons.3rdPerson_on.gif", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.3rdPerson_off.gif", new Size(20, 20));
			}
		}

		public Image WeaponCrosshairImage
		{
			get
			{
				if (WeaponCrosshair)
					return Helper.GetImage("ServerIcons.crosshair_on.gif", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.crosshair_off.gif", new Size(20, 20));
			}
		}

		public Image Arma2DeathMessagesImage
		{
			get
			{
				if (Arma2DeathMessages)
					return Helper.GetImage("ServerIcons.deathmessage_on.gif", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.deathmessage_off.gif", new Size(20, 20));
			}
		}

		public Image NameplatesImage
		{
			get
			{
				if (Nameplates)
					return Helper.GetImage("ServerIcons.nameplate_on.gif", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.nameplate_off.gif", new Size(20, 20));
			}
		}

		public Image TracersImage
		{
			get
			{
				if (Tracers)
					return Helper.GetImage("ServerIcons.tracers_on.gif", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.tracers_off.gif", new Size(20, 20));
			}
		}

		public Image FavoriteImage
		{
			get
			{
				if (Favorite)
					return Helper.GetImage("ServerIcons.star.png", new Size(20, 20));
				else
					return Helper.GetImage("ServerIcons.star_grey.png", new Size(20, 20));
			}
		}

        public Image PlayerIcon
        {
            get
            {
                // Empty servers get no icon, so their player cell is blank.
                if (this.OnlinePlayers == 0)
                {
                    return null;
                }
                else
                {
                    return Helper.GetImage("ServerIcons.player.png", new Size(20, 20));
                }
            }
        }
        #endregion
    }
}
