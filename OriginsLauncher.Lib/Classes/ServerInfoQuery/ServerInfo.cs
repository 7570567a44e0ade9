using System;
using System.Text;

namespace OriginsLauncher.Lib.Classes.ServerInfoQuery
{
    /// <summary>
    /// The info reply (type 0x49): name, map, folder, game, app id, players, max players, bots,
    /// server type, environment, then the password flag.
    /// </summary>
    public class ServerInfo
    {
        public bool Password { get; private set; }
        public string PlayerCount { get; private set; }
        public string MaxPlayers { get; private set; }

        /// <summary>
        /// A buffer that is no info reply, such as the zeros after a time-out, gives an empty
        /// result.
        /// </summary>
        public ServerInfo(byte[] reply)
        {
            Reply reader = new Reply(reply, 0x49);
            if (!reader.Valid)
            {
                return;
            }
            try
            {
                reader.Byte(); // protocol
                for (int i = 0; i < 4; i++)
                {
                    reader.String(); // name, map, folder, game
                }
                reader.Position += 2; // app id
                PlayerCount = reader.Byte().ToString();
                MaxPlayers = reader.Byte().ToString();
                reader.Position += 3; // bots, server type, environment
                Password = reader.Byte() == 1;
            }
            catch (IndexOutOfRangeException)
            {
                // A reply cut short keeps what was read.
            }
        }
    }

    /// <summary>
    /// Reads a query reply: four 0xFF bytes, the reply type, then its fields.
    /// </summary>
    internal class Reply
    {
        private readonly byte[] data;

        public Reply(byte[] data, byte type)
        {
            this.data = data;
            Valid = data != null && data.Length > 5 && data[0] == 0xFF && data[1] == 0xFF && data[2] == 0xFF && data[3] == 0xFF && data[4] == type;
            Position = 5;
        }

        public bool Valid { get; private set; }
        public int Position { get; set; }

        public byte Byte()
        {
            return data[Position++];
        }

        public string String()
        {
            int end = Array.IndexOf(data, (byte)0, Position);
            if (end < 0)
            {
                throw new IndexOutOfRangeException();
            }
            string text = Encoding.UTF8.GetString(data, Position, end - Position);
            Position = end + 1;
            return text;
        }

        public int Int()
        {
            int value = BitConverter.ToInt32(data, Position);
            Position += 4;
            return value;
        }

        public float Float()
        {
            float value = BitConverter.ToSingle(data, Position);
            Position += 4;
            return value;
        }
    }
}
