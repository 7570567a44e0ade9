// Stand-in for a game server: answers the info query and the player query (with its challenge)
// on a UDP port of 127.0.0.1.
// Usage: GameServer.exe <port> <name> <maxPlayers> <password 0|1> [player:score:seconds ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string name = args[1];
            byte maxPlayers = byte.Parse(args[2]);
            bool password = args[3] == "1";
            string[][] players = args.Skip(4).Select(player => player.Split(':')).ToArray();
            byte[] challenge = BitConverter.GetBytes(new Random().Next());

            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("Game server " + name + " on udp 127.0.0.1:" + port);
            while (true)
            {
                IPEndPoint client = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = udp.Receive(ref client);
                if (request.Length < 5 || request[0] != 0xFF || request[1] != 0xFF || request[2] != 0xFF || request[3] != 0xFF)
                {
                    continue;
                }
                MemoryStream reply = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(reply);
                writer.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
                if (request[4] == 0x54)
                {
                    writer.Write((byte)0x49);
                    writer.Write((byte)17);
                    // The map, folder and game names, protocol 17, server type 'd', environment
                    // 'w' and version "1.63" are fixed here whatever the arguments, and the bot
                    // count and VAC byte are always zero, where a real server reports its own.
                    foreach (string text in new[] { name, "Chernarus", "Arma2OA", "Arma 2 OA" })
                    {
                        writeString(writer, text);
                    }
                    writer.Write((short)0);
                    writer.Write((byte)players.Length);
                    writer.Write(maxPlayers);
                    writer.Write(new byte[] { 0, (byte)'d', (byte)'w' });
                    writer.Write((byte)(password ? 1 : 0));
                    writer.Write((byte)0);
                    writeString(writer, "1.63");
                }
                else if (request[4] == 0x55 && request.Length == 9 && request.Skip(5).SequenceEqual(challenge))
                {
                    writer.Write((byte)0x44);
                    writer.Write((byte)players.Length);
                    for (int i = 0; i < players.Length; i++)
                    {
                        writer.Write((byte)i);
                        writeString(writer, players[i][0]);
                        writer.Write(int.Parse(players[i][1]));
                        writer.Write(float.Parse(players[i][2]));
                    }
                }
                else if (request[4] == 0x55)
                {
                    writer.Write((byte)0x41);
                    writer.Write(challenge);
                }
                else
                {
                    continue;
                }
                udp.Send(reply.ToArray(), (int)reply.Length, client);
            }
        }

        private static void writeString(BinaryWriter writer, string text)
        {
            writer.Write(Encoding.UTF8.GetBytes(text));
            writer.Write((byte)0);
        }
    }
}
