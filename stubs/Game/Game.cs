// Stand-in for the game's BattlEye launcher ArmA2OA_BE.exe: writes the arguments it was given, one
// a line, to arguments.txt beside it, then stays running for about thirty seconds.
using System;
using System.IO;
using System.Threading;

namespace Game
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllLines(Path.Combine(folder, "arguments.txt"), args);
            Thread.Sleep(30000);
        }
    }
}
