using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Controls;
using OriginsLauncher.Lib;
using OriginsLauncher.Lib.Classes;
using Xunit;

namespace OriginsLauncher.Tests
{
    public class TorrentTests : LauncherTest
    {
        [Fact]
        public void InstallFetchesTheModAndVerifyRepairsIt()
        {
            string source = Path.Combine(Folder, "seed");
            Directory.CreateDirectory(Path.Combine(source, "@OriginsMod", "addons"));
            File.WriteAllText(Path.Combine(source, "@OriginsMod", "version.txt"), "1.2.0");
            File.WriteAllBytes(Path.Combine(source, "@OriginsMod", "addons", "a.pbo"), new byte[300000]);
            File.WriteAllBytes(Path.Combine(Folder, "mod.torrent"), Torrent(source, "@OriginsMod", FileUrl(source) + "/"));
            Helper.LauncherInfo.OriginsModTorrent = FileUrl(Path.Combine(Folder, "mod.torrent"));
            Helper.LauncherInfo.OriginsModFolderName = "@OriginsMod";
            string pbo = Path.Combine(GameFolder(), "@OriginsMod", "addons", "a.pbo");

            TorrentDownloader torrent = new TorrentDownloader(null, null);
            WaitFor(() => File.Exists(pbo) && new FileInfo(pbo).Length == 300000 && Helper.OriginsVersion == "1.2.0");
            torrent.StopTorrent();

            string stray = Path.Combine(Path.GetDirectoryName(pbo), "stray.pbo");
            File.WriteAllText(stray, "not in the torrent");
            File.WriteAllBytes(pbo, new byte[10]);
            torrent = new TorrentDownloader(null, null);
            WaitFor(() => !File.Exists(stray) && new FileInfo(pbo).Length == 300000);
            torrent.StopTorrent();
            Assert.True(File.Exists(Path.Combine(Helper.GetArma2OAPath(), "ArmA2OA_BE.exe")));
        }

        [Fact]
        public void StopBeforeTheTorrentArrivesEndsTheDownload()
        {
            Helper.LauncherInfo.OriginsModTorrent = FileUrl(Path.Combine(Folder, "missing.torrent"));
            GameFolder();
            TorrentDownloader torrent = new TorrentDownloader(null, null);
            torrent.StopTorrent();

            Thread thread = (Thread)typeof(TorrentDownloader).GetField("torrentProgressThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(torrent);
            Assert.True(thread.Join(3000));
            Assert.False(File.Exists("OriginsLauncher.log"));
        }

        [Fact]
        public void ClosingTheWindowMidDownloadIsLogged()
        {
            string source = Path.Combine(Folder, "seed");
            Directory.CreateDirectory(Path.Combine(source, "@OriginsMod"));
            File.WriteAllBytes(Path.Combine(source, "@OriginsMod", "a.pbo"), new byte[300000]);
            File.WriteAllBytes(Path.Combine(Folder, "mod.torrent"), Torrent(source, "@OriginsMod", FileUrl(source) + "/"));
            Helper.LauncherInfo.OriginsModTorrent = FileUrl(Path.Combine(Folder, "mod.torrent"));
            GameFolder();
            Form form = new Form();
            MetroLabel label = new MetroLabel();
            MetroProgressBar bar = new MetroProgressBar();
            form.Controls.Add(label);
            form.Controls.Add(bar);
            form.Show();

            new TorrentDownloader(label, bar);
            WaitFor(() => { Application.DoEvents(); return bar.Value == 100; });
            form.Close();
            Thread.Sleep(1500);
            Assert.Contains("TorrentDownloader.StartTorrent", File.ReadAllText("OriginsLauncher.log"));
        }
    }
}
