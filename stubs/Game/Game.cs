// Stand-in for the game's BattlEye launcher ArmA2OA_BE.exe: writes the arguments it was given, one
// a line, to arguments.txt beside it, then a process named ArmA2OA_BE, as the game is seen, stays
// running for about thirty seconds.
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace Game
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllLines(Path.Combine(folder, "arguments.txt"), args);

            // Mono runs this program under its own name, so a copy of sleep named ArmA2OA_BE.exe
            // runs in its place.
            string sleep = Path.Combine(Path.GetTempPath(), "game-stand-in", "ArmA2OA_BE.exe");
            if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists("/bin/sleep"))
            {
                if (!File.Exists(sleep))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sleep));
                    File.Copy("/bin/sleep", sleep);
                }
                Process.Start(new ProcessStartInfo(sleep, "30") { UseShellExecute = false }).WaitForExit();
                return;
            }
            Thread.Sleep(30000);
        }
    }
}
