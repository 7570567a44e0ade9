/*
 * Gives each test a clean start and the programs it needs. The constructor resets the static
 * settings, texts and launcher information in Helper, makes the test binaries' folder the working
 * directory, creates a new temporary folder and deletes the log. Start runs a program from that
 * folder and returns once the program has printed its first line. GameServer and WebSite build on
 * Start and return the address a test points the launcher at. Dispose kills every program that was
 * started. Tests run one at a time because Helper's state and the working directory are shared by
 * all of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using OriginsLauncher.Lib;
using OriginsLauncher.Lib.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OriginsLauncher.Tests
{
    /// <summary>
    /// Gives each test fresh launcher state, a folder of its own and the stand-ins it starts.
    /// </summary>
    public abstract class LauncherTest : IDisposable
    {
        /// <summary>
        /// Filled by Start. Dispose kills each process in it.
        /// </summary>
        private readonly List<Process> processes = new List<Process>();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "olt-" + Guid.NewGuid().ToString("N"));

        protected LauncherTest()
        {
            // Helper's relative paths (settings.jsn, OriginsLauncher.log, lang) and the executable
            // names given to Start and GameFolder resolve against this folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Folder);
            Helper.Settings = new OriginsLauncherSettings();
            Helper.LauncherInfo = new OriginsModLauncherInfo();
            Helper.Language = new OriginsLauncherLanguage();
            Helper.hideEmptyServer = Helper.hideOfflineServer = false;
            // Removing the log leaves only this test's own entries in it.
            File.Delete("OriginsLauncher.log");
        }

        public void Dispose()
        {
            // The game program starts a separate process named ArmA2OA_BE, so that name is killed
            // too. If it kept running, Arma2OAIsRunning would stay true in the next test.
            foreach (Process process in processes.Concat(Process.GetProcessesByName("ArmA2OA_BE")))
            {
                // Kill throws for a process that has already exited, and that is ignored.
                try { process.Kill(); } catch (Exception) { }
            }
        }

        protected static int FreePort()
        {
            // Port 0 lets the system choose a free port. The listener is stopped so the program
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Starts a stand-in beside the tests and waits for its first line.
        /// </summary>
        protected void Start(string exe, params string[] args)
        {
            // Each argument is wrapped in quotes, so a server name with spaces still arrives as
            // one argument.
            Process process = Process.Start(new ProcessStartInfo(Path.GetFullPath(exe), string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            processes.Add(process);
            // Blocks until the program writes a line to its output.
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// A game server stand-in on a free port; gives the server list line that points at it.
        /// </summary>
        protected string GameServer(string name, int maxPlayers, params string[] players)
        {
            int port = FreePort();
            Start("GameServer.exe", new[] { port.ToString(), name, maxPlayers.ToString(), "0" }.Concat(players).ToArray());
            return "127.0.0.1;2302;" + port + ";Regular|1|0|0|1|0|0|0|1|1|0;\"" + name + "\"";
        }

        /// <summary>
        /// The website stand-in serving this test's folder; gives its address.
        /// </summary>
        protected string WebSite()
        {
            int port = FreePort();
            Start("WebSite.exe", port.ToString(), Folder);
            return "http://127.0.0.1:" + port + "/";
        }

        protected string Posts()
        {
            string file = Path.Combine(Folder, "posts.log");
            // An empty string means nothing has been posted.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        protected static string FileUrl(string path)
        {
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>
        /// A folder with the game's BattlEye launcher stand-in, set as the Arma 2 OA path.
        /// </summary>
        protected string GameFolder()
        {
            string folder = Path.Combine(Folder, "Arma 2 OA");
            Directory.CreateDirectory(folder);
            File.Copy("ArmA2OA_BE.exe", Path.Combine(folder, "ArmA2OA_BE.exe"));
            // StartGame and UpdateBattleye read the folder from this setting.
            Helper.Settings.Arma2OAPath = folder;
            return folder;
        }

        protected static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The test fails once the limit is reached. The condition is checked every 100 ms.
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A bencoded .torrent of the files below folder/name, with a web seed.
        /// </summary>
        protected static byte[] Torrent(string folder, string name, string webSeed)
        {
            StringBuilder files = new StringBuilder();
            string root = Path.Combine(folder, name);
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                // For root x/mod, the file x/mod/a/b.pbo gives the parts a and b.pbo.
                string[] parts = file.Substring(root.Length + 1).Split(Path.DirectorySeparatorChar);
                files.Append("d6:lengthi" + new FileInfo(file).Length + "e4:pathl" + string.Concat(parts.Select(text)) + "ee");
            }
            // The pieces field is empty, so the result lists the files and their sizes but holds
            // no hashes.
            return Encoding.UTF8.GetBytes("d8:url-list" + text(webSeed) + "4:infod5:filesl" + files + "e4:name" + text(name) + "12:piece lengthi16384e6:pieces0:ee");
        }

        private static string text(string value)
        {
            // A bencoded string is its UTF-8 byte count, a colon, then the text: "héllo" gives
            // "6:héllo".
            return Encoding.UTF8.GetByteCount(value) + ":" + value;
        }
    }
}
