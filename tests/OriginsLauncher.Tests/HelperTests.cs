/*
 * xUnit tests for the static Helper and for the launcher's settings, info and language files. They
 * use the folders, local website, posted-data reader and free port that LauncherTest provides.
 * Each test writes into Helper.Settings, Helper.LauncherInfo or Helper.Language, which are static
 * and shared. Several tests delete files such as oml.json that they create in the working
 * directory.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Controls;
using OriginsLauncher.Lib;
using OriginsLauncher.Lib.Classes;
using Xunit;

namespace OriginsLauncher.Tests
{
    public class HelperTests : LauncherTest
    {
        [Fact]
        public void BytesToStringUsesBinaryUnits()
        {
            // 1536 is 1.5 × 1024 and 1L << 30 is 1024³, so both results show units of 1024, not
            // 1000.
            Assert.Equal("0 B", Helper.BytesToString(0));
            Assert.Equal("1.5 KB", Helper.BytesToString(1536));
            Assert.Equal("1 GB", Helper.BytesToString(1L << 30));
        }

        [Fact]
        public void OpenURLHandsTheAddressToTheOpener()
        {
            string opened = Path.Combine(Folder, "opened.txt");
            // A fake xdg-open placed first on PATH writes its first argument to opened.txt, so the
            // test sees exactly what OpenURL passed. The full-string assert shows the query with
            // its & arrived as one argument.
            File.WriteAllText(Path.Combine(Folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
            // chmod and the ':' PATH separator mean this test needs a Unix-like system.
            Process.Start("chmod", "+x '" + Path.Combine(Folder, "xdg-open") + "'").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Folder + ":" + path);
            try
            {
                Helper.OpenURL("http://127.0.0.1/donate?cmd=x&id=1");
                // The opener may run after OpenURL returns, so the test waits until the file has
                // content.
                WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0);
                Assert.Equal("http://127.0.0.1/donate?cmd=x&id=1\n", File.ReadAllText(opened));
            }
            finally
            {
                // PATH is restored even when an assert fails, so later tests find the real tools.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void PathsSayNotFoundUntilTheyExist()
        {
            // With a path that does not exist, each lookup gives its not-found text and the
            // version falls back to 0.0.0.0.
            Helper.Settings.Arma2OAPath = Path.Combine(Folder, "missing");
            Helper.LauncherInfo.OriginsModFolderName = "@OriginsMod";
            Assert.Equal("Steam not found!", Helper.GetSteamPath());
            Assert.Equal("Arma 2 not found!", Helper.GetArma2Path());
            Assert.Equal("Arma 2 OA not found!", Helper.GetArma2OAPath());
            Assert.Equal("Origins Mod not found!", Helper.GetOriginsModPath());
            Assert.False(Helper.OriginsInstalled);
            Assert.Equal("0.0.0.0", Helper.OriginsVersion);

            // Once @OriginsMod with version.txt exists under the game folder, the same checks
            // pass. The OriginsModPath assert shows the lookup also stores the found folder in the
            // settings, and the trailing newline is trimmed from the version.
            string mod = Path.Combine(GameFolder(), "@OriginsMod");
            Directory.CreateDirectory(mod);
            File.WriteAllText(Path.Combine(mod, "version.txt"), "1.2.0\n");
            Assert.True(Helper.OriginsInstalled);
            Assert.Equal(mod, Helper.Settings.OriginsModPath);
            Assert.Equal("1.2.0", Helper.OriginsVersion);
        }

        [Fact]
        public void SettingsSurviveSaveAndLoad()
        {
            string file = Path.Combine(Folder, "settings.jsn");
            Helper.Settings.WindowSize = new Size(800, 600);
            Helper.Settings.WindowLocation = new Point(10, 20);
            Helper.Settings.WindowState = FormWindowState.Normal;
            Helper.Settings.Bookmarks.Add("1.2.3.4:2302");
            Helper.Settings.TorrentPort = 7000;
            Helper.Settings.Save(file);

            OriginsLauncherSettings loaded = OriginsLauncherSettings.Load(file);
            Assert.Equal(new Size(800, 600), loaded.WindowSize);
            Assert.Equal(new Point(10, 20), loaded.WindowLocation);
            Assert.Equal(FormWindowState.Normal, loaded.WindowState);
            Assert.Equal(new[] { "1.2.3.4:2302" }, loaded.Bookmarks);
            Assert.Equal(7000, loaded.TorrentPort);
            // Loading a file that does not exist gives default settings, with FirstLaunch true.
            Assert.True(OriginsLauncherSettings.Load(Path.Combine(Folder, "none.jsn")).FirstLaunch);
        }

        [Fact]
        public void LauncherInfoAndLanguageFiles()
        {
            // The saved info lists only xx as a launcher language; zz.jsn exists on disk but is
            // not listed.
            new OriginsModLauncherInfo { LauncherLanguages = { "xx" }, OriginsModVersion = "2.0" }.Save();
            Directory.CreateDirectory("lang");
            new OriginsLauncherLanguage { Server = "Servidor" }.Save(Path.Combine("lang", "xx.jsn"));
            File.WriteAllText(Path.Combine("lang", "zz.jsn"), "{}");

            Helper.LoadLauncherInfo(true);
            Assert.Equal("2.0", Helper.LauncherInfo.OriginsModVersion);
            Assert.Contains("xx", Helper.GetLanguages());
            // After an admin-mode load, the unlisted zz.jsn survives the cleanup.
            Helper.RemoveUnusedFilesAndFolders();
            Assert.True(File.Exists(Path.Combine("lang", "zz.jsn")));

            Helper.ChangeLanguage("xx");
            Assert.Equal("Servidor", Helper.Language.Server);
            // An unknown language falls back to the default text.
            Helper.ChangeLanguage("none");
            Assert.Equal("Server", Helper.Language.Server);

            // Out of admin mode the download from the launcher's website fails here: logged, and
            // the local file serves.
            Helper.LoadLauncherInfo(false);
            Assert.Equal("2.0", Helper.LauncherInfo.OriginsModVersion);
            Assert.Contains("Helper.DownloadFile", File.ReadAllText("OriginsLauncher.log"));
            // After a load outside admin mode, cleanup removes the unlisted zz.jsn and keeps the
            // listed xx.jsn.
            Helper.RemoveUnusedFilesAndFolders();
            Assert.False(File.Exists(Path.Combine("lang", "zz.jsn")));
            Assert.True(File.Exists(Path.Combine("lang", "xx.jsn")));
            File.Delete("oml.json");
        }

        [Fact]
        public void ReportsGoToTheWebsiteAndErrorsToTheLog()
        {
            // With no stats or error URL set, nothing is posted, yet the error is still logged, as
            // the later check for Test.Quiet shows.
            Helper.PostStats();
            Helper.LogError(new Exception("first"), "Test.Quiet");
            Assert.Equal("", Posts());

            string site = WebSite();
            Helper.LauncherInfo.LauncherStatsUrl = site + "stats";
            Helper.LauncherInfo.LauncherErrorUrl = site + "error";
            Helper.PostStats();
            Helper.LogError(new InvalidOperationException("broken"), "Test.Source");

            // Posts() holds one line per POST, path then body; the error post carries the
            // exception's message.
            Assert.Contains("/stats version=", Posts());
            Assert.Contains("/error ", Posts());
            Assert.Contains("broken", Posts());
            string log = File.ReadAllText("OriginsLauncher.log");
            Assert.Contains("Test.Quiet", log);
            Assert.Contains("Test.Source: System.InvalidOperationException: broken", log);
        }

        [Fact]
        public void BattleyeUpdate()
        {
            MetroButton button = new MetroButton();
            MetroLabel label = new MetroLabel();
            button.CreateControl();
            label.CreateControl();
            // Arma2OAPath set to the bare test folder gives the not-found text. After GameFolder()
            // prepares a game folder, the update succeeds.
            Helper.Settings.Arma2OAPath = Folder;
            Helper.UpdateBattleye(button, label);
            Assert.Equal(Helper.Language.Arma2OABENotFound, label.Text);

            string game = GameFolder();
            // The site from WebSite() serves Folder, so the download returns this file, which must
            // land under Expansion/BattlEye in the game folder.
            File.WriteAllText(Path.Combine(Folder, "BEClient.dll"), "client");
            Helper.LauncherInfo.BattleyeUrl = WebSite() + "BEClient.dll";
            Helper.UpdateBattleye(button, label);
            Assert.Equal(Helper.Language.DownloadComplete, label.Text);
            Assert.Equal("client", File.ReadAllText(Path.Combine(game, "Expansion", "BattlEye", "BEClient.dll")));
            // The button enabled again and the flag cleared show the update has finished by the
            // time UpdateBattleye returns.
            Assert.True(button.Enabled);
            Assert.False(Helper.BattleyeUpdateInProgress);

            // Nothing listens on a free port, so the download fails and the label shows the
            // failure text.
            Helper.LauncherInfo.BattleyeUrl = "http://127.0.0.1:" + FreePort() + "/BEClient.dll";
            Helper.UpdateBattleye(button, label);
            Assert.Equal(Helper.Language.BattleyeUpdateFailed, label.Text);
        }
    }
}
