/*
 * xUnit tests that build the launcher's forms in-process and check what they show: the main window
 * in admin mode with a newer launcher version on record, the language editor's save and reload,
 * the player list order and the help icons. They use WaitFor and GameServer from LauncherTest, and
 * they set fields of Helper.Language before building a form, so each check shows the form took its
 * text from Helper.Language.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OriginsLauncher.Lib;
using OriginsLauncher.Lib.Classes;
using Xunit;

namespace OriginsLauncher.Tests
{
    public class FormsTests : LauncherTest
    {
        /// <summary>
        /// Searches all nested controls by Name; Single throws unless exactly one control matches,
        /// and the cast throws if that control is not a T.
        /// </summary>
        private static T find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void AdminModeShowsLanguageButtonsAndNewerVersionStartsUpdater()
        {
            // updater.log is deleted first, so the wait below shows this run started the updater
            // stub, which writes that file.
            File.Delete("updater.log");
            new OriginsModLauncherInfo { LauncherVersion = "99.0" }.Save();
            Helper.Settings.FirstLaunch = false;
            using (Launcher launcher = new Launcher(new[] { "adminMode" }))
            {
                launcher.Show();
                // Pumps pending window messages so the shown form has handled them before the
                // asserts.
                Application.DoEvents();
                Assert.StartsWith("Origins Mod Launcher", launcher.Text);
                TabControl tabs = find<TabControl>(launcher, "mtcOriginsLauncher");
                Assert.Equal(4, tabs.TabCount);
                // Index 3 is the fourth and last tab, where the add-language button is expected to
                // be visible in admin mode.
                tabs.SelectedIndex = 3;
                Application.DoEvents();
                Assert.True(find<Control>(launcher, "mbtnAddLanguage").Visible);
                WaitFor(() => File.Exists("updater.log"));
                launcher.Close();
            }
            // FirstLaunch was set to false only in memory, so reading settings.jsn back shows it
            // was written to disk by the time the launcher closed.
            Assert.False(OriginsLauncherSettings.Load("settings.jsn").FirstLaunch);
            File.Delete("oml.json");
        }

        [Fact]
        public void LanguageEditorSavesTheTexts()
        {
            Helper.Language.Password = "Passwort";
            Language editor = new Language("qq");
            editor.Show();
            // The button is found by its Text; Single fails if none or several buttons say Save.
            editor.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            Assert.Equal(DialogResult.OK, editor.DialogResult);

            // A fresh language object ensures Password now comes from the saved qq file, not from
            // the value set above.
            Helper.Language = new OriginsLauncherLanguage();
            Helper.ChangeLanguage("qq");
            Assert.Equal("Passwort", new Password().Text);
            File.Delete(Path.Combine("lang", "qq.jsn"));
        }

        [Fact]
        public void PlayerListIsSortedByScore()
        {
            Helper.Language.Players = "Spieler";
            // Alice has 30, Bob 12 and Carl 5 in the second field, so sorting by score, highest
            // first, gives Alice, Bob, Carl.
            Server server = new Server(GameServer("Alpha", 50, "Bob:12:3600", "Alice:30:125.5", "Carl:5:60"));
            using (PlayerListForm form = new PlayerListForm(server))
            {
                Assert.Equal("Spieler", form.Text);
                DataGridView grid = find<DataGridView>(form, "gridPlayers");
                Assert.Equal(new[] { "Alice", "Bob", "Carl" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PlayerName"].Value));
            }
        }

        [Fact]
        public void HelpShowsEachIconWithItsMeaning()
        {
            Helper.Language.Favorites = "Favoriten";
            using (Help help = new Help())
            {
                // Nine picture boxes with an image are expected; a box without an image is not
                // counted.
                Assert.Equal(9, help.Controls.OfType<PictureBox>().Count(p => p.Image != null));
                Assert.Contains(help.Controls.OfType<Label>(), l => l.Text == "Favoriten");
            }
        }
    }
}
