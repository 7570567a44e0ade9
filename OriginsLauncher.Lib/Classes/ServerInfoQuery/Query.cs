/*
 * Talks to a game server's query port over UDP to read its info and its player list. Query pairs
 * one server with one socket. Info can use a fresh socket per call or a shared static one, while
 * Players uses a shared static socket. Each request is built by Request.outputAsBytes and sent
 * with one-second send and receive timeouts. The raw reply buffer is handed to ServerInfo or
 * ServerPlayers for parsing. Player queries take two round trips, and the second echoes a
 * challenge value taken from the first reply.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace OriginsLauncher.Lib.Classes.ServerInfoQuery
{
    public struct Player
    {
        public int Index
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public int Kills
        {
            get;
            set;
        }

        public float Time
        {
            get;
            set;
        }

        public TimeSpan TimeOnServer
        {
            get;
            set;
        }
    }

    internal class Query
    {

        #region Properties Private
        /// <summary>
        /// Every reply is read into a buffer of this many bytes.
        /// </summary>
        private const int packetSize = 12288;
        private const int sendTimeout = 1000;
        private const int receiveTimeout = 1000;
        private readonly Server server;
        private readonly Socket socket;

        /// <summary>
        /// These sockets are shared across all Query instances and threads. Info uses serverSocket
        /// when newsocket is false, and Players uses playerSocket.
        /// </summary>
        private static Socket serverSocket;
        private static Socket playerSocket;
        #endregion

        #region Constructors
        public Query(Server server)
        {
            this.server = server;
            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        }

        public Query(Server server, Socket socket)
        {
            this.server = server;
            this.socket = socket;
        } 
        #endregion

        #region Static Methods
        public static ServerInfo Info(Server server, bool newsocket = false)
        {
            Socket socket;
            // A fresh socket keeps concurrent callers off the shared one; it is disposed in the
            // finally block.
            if (newsocket)
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
            else
            {
                // The shared socket is created on first use and kept for later calls.
                if (serverSocket == null)
                {
                    serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    serverSocket.Blocking = true;
                }

                socket = serverSocket;
            }

            try
            {
                return new Query(server, socket).GetInfo();
            }
            finally
            {
                if (newsocket)
                    socket.Dispose();
            }
        }

        public static ServerPlayers Players(Server server)
        {
            if (playerSocket == null)
            {
                playerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                playerSocket.Blocking = true;
            }

            return new Query(server, playerSocket).GetPlayers(); 
        }
        #endregion

        #region Private Instance Methods
        private byte[] Send(Request packet)
        {
            // Setup socket

            this.socket.SendTimeout = sendTimeout;
            this.socket.ReceiveTimeout = receiveTimeout;

            // Destination endpoint
            IPEndPoint destination = new IPEndPoint(IPAddress.Parse(server.IP), server.SteamPort);

            try
            {
                // Send failures are swallowed, so the method still waits for a reply.
                this.socket.SendTo(packet.outputAsBytes(), destination);
            }
            catch (SocketException)
            {
            }

            // Receive
            byte[] buffer = new byte[packetSize];
            // ReceiveFrom needs a ref EndPoint, which it overwrites with the sender's address.
            EndPoint dest = destination;

            try
            {
                // On a timeout or socket error, the buffer is returned unfilled and parsed as if
                // it were a reply.
                this.socket.ReceiveFrom(buffer, ref dest);
            }
            catch (SocketException)
            {
            }
            return buffer;
        }

        public ServerInfo GetInfo()
        {
            return new ServerInfo(Send(new Request(Request.Type.INFO)));
        }

        public ServerPlayers GetPlayers()
        {
            // The first round trip asks for a challenge.
            Request playerRequest = new Request(Request.Type.PLAYERS_CHALLENGE);

            byte[] firstResponse = Send(playerRequest);

            // Get challenge byte data

            playerRequest._type = Request.Type.PLAYERS;
            // Bytes 5 to 8 of the first reply are copied as the challenge. With the type switched
            // to PLAYERS, the shorter header is sent with these four bytes appended.
            playerRequest._data = new byte[] { firstResponse[5], firstResponse[6], firstResponse[7], firstResponse[8] };

            return new ServerPlayers(Send(playerRequest));
        }
        #endregion


    }

    internal class Request
    {
        public enum Type
        {
            INFO = 0,
            PLAYERS_CHALLENGE = 1,
            PLAYERS = 2
        }

        public byte[] _data;
        public Type _type;

        public Request(Type type)
            : this(type, new byte[] { })
        {

        }

        public Request(Type type, byte[] data)
        {
            this._type = type;
            this._data = data;
        }

        /// <summary>
        /// The output is the fixed header for the type followed by _data. For example, a PLAYERS
        /// request is 5 header bytes plus 4 challenge bytes, 9 in all.
        /// </summary>
        public byte[] outputAsBytes()
        {
            // A type without a case leaves the header empty, so only _data is sent.
            byte[] header = new byte[0];

            switch (_type)
            {
                case Type.INFO:
                    header = new byte[] {
                    0xFF, 0xFF, 0xFF, 0xFF, 0x54, 
                    0x53, 0x6F, 0x75, 0x72, 0x63, 0x65, 0x20, 0x45, 0x6E, 0x67, 0x69, 0x6E, 0x65, 0x20, 0x51, 0x75, 0x65, 0x72, 0x79, 0x00 };
                    break;
                case Type.PLAYERS_CHALLENGE:
                    // This header is already nine bytes long, and _data is empty for this type, so
                    // nine bytes are sent.
                    header = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x55, 0xFF, 0xFF, 0xFF, 0xFF };
                    break;

                case Type.PLAYERS:
                    header = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x55 };
                    break;
            }

            byte[] output = new byte[header.Length + _data.Length];
            Buffer.BlockCopy(header, 0, output, 0, header.Length);
            Buffer.BlockCopy(_data, 0, output, header.Length, _data.Length);

            return output;
        }
    }
}
