/*
 * Starts HomeForm in three situations: with no settings.txt, with game folders plus a hidden
 * folder and view options, and with a folder holding several game layouts. It then checks the
 * settings written, the status line and the game tiles built.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonoEmu.Tests {
    public class StartTests : MonoEmuTest {

        [Fact]
        public void FirstStartWritesSettingsAndReportsStarted() {
            // No writeSettings call, so the fresh folder has no settings.txt and HomeForm writes
            // the default one.
            var form = new HomeForm();

            Assert.Equal(new[] { "DefaultDirectory", "C:/", "GamePaths", "EmulatorPaths", "LinkedDirectories", "HiddenGames", "GameImages", "ViewOptions", "List" },
                         File.ReadAllLines("settings.txt"));
            Assert.Equal("MonoEmu Started Successfully", lastStatusLine(form).Text);
            Assert.True(form.Visible && form.Enabled);
            // Any loading window must be closed by the time the constructor returns.
            Assert.Empty(Application.OpenForms.OfType<LoadingForm>());
        }

        [Fact]
        public void LaterStartListsEachShownGameOnceAndAppliesViewOptions() {
            makeFile("nes/Zelda.nes");
            makeFile("nes/Mario.nes");
            makeFile("hidden/Metroid.gba");
            writeSettings(gamePaths: new[] { Path.Combine(folder, "nes"), Path.Combine(folder, "hidden") },
                          hiddenGames: new[] { Path.Combine(folder, "hidden") },
                          viewOptions: new[] { "Grid", "NoExtension", "NoStatusBar" });

            var form = new HomeForm();

            // Sorted because tile order is not part of the check; Metroid.gba is missing because
            // its folder is listed under HiddenGames, and each game appears exactly once.
            Assert.Equal(new[] { "Mario.nes", "Zelda.nes" }, games(form).Select(panel => panel.gameFileName).OrderBy(name => name));
            Assert.Equal(new[] { "Mario", "Zelda" }, games(form).Select(panel => panel.displayText.Text).OrderBy(name => name));
            Assert.True(field<ToolStripMenuItem>(form, "gridToolStripMenuItem").Checked);
            // Tile width expected in Grid view before SizeBar is moved.
            Assert.Equal(150, games(form)[0].Width);
            Assert.False(field<Panel>(form, "debugBar").Visible);
            Assert.Equal("MonoEmu Started Successfully", lastStatusLine(form).Text);
        }

        [Fact]
        public void ScanFindsEachKindOfGame() {
            makeFile("games/Zelda.nes");
            makeFile("games/notes.txt");
            makeFile("games/Zelda BotW/code/U-King.rpx");
            makeFile("games/Crash/Crash.bin");
            makeFile("games/Demons Souls/PS3_GAME/USRDIR/EBOOT.BIN");
            writeSettings(gamePaths: new[] { Path.Combine(folder, "games") });

            var form = new HomeForm();

            // Each entry is file name, game type and shown name; notes.txt yields no tile, and the
            // PS3 game is named after Demons Souls, the folder that holds
            // PS3_GAME/USRDIR/EBOOT.BIN.
            Assert.Equal(new[] { "Crash.bin PS1 Crash.bin", "EBOOT.BIN PS3 Demons Souls", "U-King.rpx WiiU U-King.rpx", "Zelda.nes basic Zelda.nes" },
                         games(form).Select(panel => panel.gameFileName + " " + panel.typeOfGame + " " + panel.displayText.Text).OrderBy(text => text));
        }
    }
}
