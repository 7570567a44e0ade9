using System;
using System.Collections.Generic;

namespace OriginsLauncher.Lib.Classes.ServerInfoQuery
{
    /// <summary>
    /// The player reply (type 0x44): the count, then for each player its index, name, score and
    /// seconds on the server.
    /// </summary>
    public class ServerPlayers
    {
        public List<Player> Players { get; private set; }

        /// <summary>
        /// A buffer that is no player reply gives an empty list.
        /// </summary>
        public ServerPlayers(byte[] reply)
        {
            Players = new List<Player>();
            Reply reader = new Reply(reply, 0x44);
            if (!reader.Valid)
            {
                return;
            }
            try
            {
                int count = reader.Byte();
                for (int i = 0; i < count; i++)
                {
                    Player player = new Player { Index = reader.Byte(), Name = reader.String(), Kills = reader.Int(), Time = reader.Float() };
                    player.TimeOnServer = TimeSpan.FromSeconds(player.Time);
                    Players.Add(player);
                }
            }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentException)
            {
                // A reply cut short keeps the players read so far.
            }
        }
    }
}
