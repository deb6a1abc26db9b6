/*
 * Drives the View menu, the F11 and F12 keys and the status bar buttons of a HomeForm started over
 * one games folder. After each change the tests check both the form and the ViewOptions or
 * HiddenGames section that HomeForm saved to settings.txt. The second game has a long name so that
 * its tile's hover scrolling can be observed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MonoEmu.Tests {
    public class ViewMenuTests : MonoEmuTest {

        /// <summary>
        /// Set by startWithGames; it is the full path of the games folder listed under GamePaths.
        /// </summary>
        string gamesFolder;

        HomeForm startWithGames() {
            gamesFolder = Path.GetDirectoryName(makeFile("games/Zelda.nes"));
            makeFile("games/The Legend of Zelda - A Link to the Past and Four Swords.gba");
            writeSettings(gamePaths: new[] { gamesFolder });
            return new HomeForm();
        }

        [Fact]
        public void F12SwitchesFullScreenAndKeepsIt() {
            HomeForm form = startWithGames();

            // Sent through OnKeyDown, so the form's key handling sees F12 just as it would from
            // the keyboard.
            raise(form, "OnKeyDown", new KeyEventArgs(Keys.F12));
            Assert.True(form.isFullscreen && field<ToolStripMenuItem>(form, "fullScreenF12ToolStripMenuItem").Checked);
            Assert.Contains("Fullscreen", section("ViewOptions"));

            // The menu item switches full screen back off, so both routes toggle the same state.
            click(form, "fullScreenF12ToolStripMenuItem");
            Assert.False(form.isFullscreen);
            Assert.DoesNotContain("Fullscreen", section("ViewOptions"));
        }

        [Fact]
        public void StatusBarHidesShowsAndClears() {
            HomeForm form = startWithGames();
            Panel statusBar = field<Panel>(form, "debugBar");

            // F11 hides the status bar and records NoStatusBar.
            raise(form, "OnKeyDown", new KeyEventArgs(Keys.F11));
            Assert.False(statusBar.Visible);
            Assert.Contains("NoStatusBar", section("ViewOptions"));

            // The test expects a click on StatusBarClose to bring the hidden bar back and drop
            // NoStatusBar.
            raise(field<Label>(form, "StatusBarClose"), "OnClick", EventArgs.Empty);
            Assert.True(statusBar.Visible);
            Assert.DoesNotContain("NoStatusBar", section("ViewOptions"));

            raise(field<PictureBox>(form, "consoleClearBtn"), "OnClick", EventArgs.Empty);
            Assert.Empty(field<Panel>(form, "debugBarTextPanel").Controls);
        }

        [Fact]
        public void DisplayGamesHidesAndShowsADirectory() {
            HomeForm form = startWithGames();
            // The Display Games menu gets one entry per game folder, titled with its path.
            ToolStripItem directoryItem = field<ToolStripMenuItem>(form, "displayGamesToolStripMenuItem").DropDownItems[0];
            Assert.Equal(gamesFolder, directoryItem.Text);

            // The first click hides the folder and records it under HiddenGames; the second click
            // lists both games again.
            directoryItem.PerformClick();
            Assert.Empty(games(form));
            Assert.Equal(new[] { gamesFolder }, section("HiddenGames"));

            directoryItem.PerformClick();
            Assert.Equal(2, games(form).Length);
            Assert.Empty(section("HiddenGames"));
        }

        [Fact]
        public void GridResizesTilesAndScrollsAHoveredName() {
            HomeForm form = startWithGames();

            click(form, "gridToolStripMenuItem");
            Assert.Equal(new[] { "Grid" }, section("ViewOptions"));
            field<HScrollBar>(form, "SizeBar").Value = 20;
            // Records the name's position, raises MouseEnter, then pumps messages for up to 100 ×
            // 20 ms = 2 s until the label moves, so that timer-driven scrolling can run on this
            // thread; it is true if the name moved left.
            Func<gamePanel, bool> hoveredNameScrolls = panel => {
                int start = panel.displayText.Left;
                raise(panel, "OnMouseEnter", EventArgs.Empty);
                for (int wait = 0; wait < 100 && panel.displayText.Left == start; wait++) {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return panel.displayText.Left < start;
            };
            gamePanel longName = game(form, "The Legend of Zelda - A Link to the Past and Four Swords.gba");
            // With SizeBar at 20 the tile is expected to be 170 wide, compared with 150 before
            // SizeBar is moved.
            Assert.Equal(170, longName.Width);
            Assert.True(hoveredNameScrolls(longName));

            // rebuilt under the mouse for a window narrower than one tile: one tile a row, the old panels let go, the next hovered name scrolls
            form.Width = 100;
            // At 100 pixels wide only one tile fits per row, so every tile sits at Left 0.
            Assert.All(games(form), panel => Assert.Equal(0, panel.Left));
            Assert.True(longName.IsDisposed);
            // Looked up again by file name because the earlier panel was disposed when the tiles
            // were rebuilt.
            Assert.True(hoveredNameScrolls(game(form, longName.gameFileName)));

            click(form, "listToolStripMenuItem");
            // Switching to List replaces Grid rather than adding to it.
            Assert.Equal(new[] { "List" }, section("ViewOptions"));
        }

        [Fact]
        public void ShowFileExtensionsSwitchesTheNamesAndKeepsTheChoice() {
            HomeForm form = startWithGames();

            // Extensions are shown by default, so the first click hides them.
            click(form, "showFileExtensionsToolStripMenuItem");
            Assert.Equal("Zelda", game(form, "Zelda.nes").displayText.Text);
            Assert.Contains("NoExtension", section("ViewOptions"));
            // a reload keeps the choice
            ToolStripItem directoryItem = field<ToolStripMenuItem>(form, "displayGamesToolStripMenuItem").DropDownItems[0];
            // Hiding and showing the folder rebuilds its tiles; the new tiles must still leave out
            // the extension.
            directoryItem.PerformClick();
            directoryItem.PerformClick();
            Assert.Equal("Zelda", game(form, "Zelda.nes").displayText.Text);

            click(form, "showFileExtensionsToolStripMenuItem");
            Assert.Equal("Zelda.nes", game(form, "Zelda.nes").displayText.Text);
            // Turning extensions back on records Extensions after List.
            Assert.Equal(new[] { "List", "Extensions" }, section("ViewOptions"));
        }

        [Fact]
        public void HelpButtonOpensTheHelpWindow() {
            HomeForm form = startWithGames();

            click(form, "Help");

            // Single also asserts that exactly one Help window is open.
            Assert.True(Application.OpenForms.OfType<Help>().Single().Visible);
        }
    }
}
