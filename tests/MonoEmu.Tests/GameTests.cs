/*
 * Checks how HomeForm's game panels boot, get selected and highlighted, offer right-click actions
 * and pick their artwork. Every test starts from startWithLinkedGames, which creates game files
 * under games/, links that folder to a fake emulator in the settings and builds HomeForm. Boots
 * are read back with startedWith after bootAndLog. Mouse and key events are raised straight on the
 * panels and the form, and the right-click menu is found as the one extra Panel in MainPanel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonoEmu.Tests {
    public class GameTests : MonoEmuTest {

        /// <summary>
        /// The colour a selected or hovered panel takes; tests compare BackColor against it.
        /// </summary>
        static Color highlight = Color.FromArgb(70, 129, 137);

        /// <summary>
        /// Set by startWithLinkedGames and read by bootAndLog and the asserts.
        /// </summary>
        string emulator, gamesFolder;

        // games/ linked to an emulator; an unlinked/ folder the test made is listed too
        HomeForm startWithLinkedGames(string[] gameFiles, string[] gameImages = null) {
            emulator = makeEmulator("emulators/cemu/emulator");
            gamesFolder = Path.Combine(folder, "games");
            foreach (string gameFile in gameFiles) {
                makeFile(Path.Combine("games", gameFile));
            }
            string unlinked = Path.Combine(folder, "unlinked");
            // unlinked/ is listed only if a test made it before calling, as the right-click and
            // artwork tests do; it never gets a link.
            writeSettings(gamePaths: Directory.Exists(unlinked) ? new[] { gamesFolder, unlinked } : new[] { gamesFolder }, emulatorPaths: new[] { emulator },
                          linkedDirectories: new[] { gamesFolder + "|" + emulator }, gameImages: gameImages);
            return new HomeForm();
        }

        string[] bootAndLog(Action boot) {
            // The old log is removed first, so what startedWith reads back can only come from this
            // boot.
            File.Delete(emulator + ".log");
            boot();
            return startedWith(emulator);
        }

        Panel rightClick(HomeForm form, gamePanel panel) {
            // A single right-button click at (5, 5) on the panel.
            raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            // The menu is the only Panel in MainPanel that is not a gamePanel; Single fails if
            // none opened or an earlier menu is still there.
            return form.MainPanel.Controls.OfType<Panel>().Single(control => !(control is gamePanel));
        }

        static Button menuButton(Panel menu, string text) {
            return menu.Controls.OfType<Button>().Single(button => button.Text == text);
        }

        static void saveImage(string path, int size) {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file format follows the extension; each test picks a distinct square size so an
            // image's Width tells which file was loaded.
            new Bitmap(size, size).Save(path, path.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
        }

        [Fact]
        public void DoubleClickBootsTheLinkedEmulatorWithTheGamePath() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes" });

            string[] started = bootAndLog(() => raise(game(form, "Zelda.nes"), "OnDoubleClick", EventArgs.Empty));

            // The first logged entry is expected to be the test folder, followed by the full game
            // path.
            Assert.Equal(new[] { folder, Path.Combine(gamesFolder, "Zelda.nes") }, started);
            Assert.Equal("Booting : Zelda.nes", lastStatusLine(form).Text);
            Assert.Equal(Color.Green, lastStatusLine(form).ForeColor);
        }

        [Fact]
        public void WiiUAndPS1GamesBootInTheEmulatorsFolder() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda BotW/code/U-King.rpx", "Crash/Crash.bin" });
            string emulatorFolder = Path.GetDirectoryName(emulator);

            // For the .rpx game the first entry is the emulator's folder and -g precedes the path;
            // the .bin game gets the emulator's folder with no flag.
            Assert.Equal(new[] { emulatorFolder, "-g", Path.Combine(gamesFolder, "Zelda BotW/code/U-King.rpx") },
                         bootAndLog(() => raise(game(form, "U-King.rpx"), "OnDoubleClick", EventArgs.Empty)));
            Assert.Equal(new[] { emulatorFolder, Path.Combine(gamesFolder, "Crash/Crash.bin") },
                         bootAndLog(() => raise(game(form, "Crash.bin"), "OnDoubleClick", EventArgs.Empty)));
        }

        [Fact]
        public void EnterAndRightClickBootBootTheSelectedGame() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes", "Mario.nes" });
            // A left click selects Mario, so Enter must boot Mario, not Zelda; [1] skips the
            // leading folder entry.
            raise(game(form, "Mario.nes"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

            Assert.Equal(Path.Combine(gamesFolder, "Mario.nes"), bootAndLog(() => raise(form, "OnKeyDown", new KeyEventArgs(Keys.Enter)))[1]);
            // The Boot button in the right-click menu boots the right-clicked panel, Zelda.
            Assert.Equal(Path.Combine(gamesFolder, "Zelda.nes"), bootAndLog(() => menuButton(rightClick(form, game(form, "Zelda.nes")), "Boot").PerformClick())[1]);
        }

        [Fact]
        public void BootThatCannotStartReportsFailure() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes" });
            // The emulator is replaced by a plain file made with makeFile, so the path still
            // exists but the boot fails and the status line turns red.
            File.Delete(emulator);
            makeFile("emulators/cemu/emulator");

            raise(game(form, "Zelda.nes"), "OnDoubleClick", EventArgs.Empty);

            Assert.Equal("Failed to boot : Zelda.nes", lastStatusLine(form).Text);
            Assert.Equal(Color.Red, lastStatusLine(form).ForeColor);
        }

        [Fact]
        public void ClickSelectsAGameAndHoverHighlightsIt() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes", "Mario.nes", "Metroid.nes" });
            gamePanel zelda = game(form, "Zelda.nes"), mario = game(form, "Mario.nes"), metroid = game(form, "Metroid.nes");
            Color zeldaColor = zelda.BackColor, metroidColor = metroid.BackColor;

            raise(zelda, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(highlight, zelda.BackColor);
            // Clicking Mario moves the highlight there and returns Zelda to its earlier colour.
            raise(mario, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(new[] { zeldaColor, highlight }, new[] { zelda.BackColor, mario.BackColor });

            // Hovering highlights Metroid, which is not selected, and leaving restores its colour.
            raise(metroid, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(highlight, metroid.BackColor);
            raise(metroid, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(metroidColor, metroid.BackColor);
        }

        [Fact]
        public void RightClickMenuOffersBootWhenLinkedAndLinkEmulatorWhenNot() {
            // Made before startWithLinkedGames so unlinked/ is listed without a link.
            makeFile("unlinked/Metroid.gba");
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes" });

            // A linked game's menu starts with Boot.
            Assert.Equal("Boot", rightClick(form, game(form, "Zelda.nes")).Controls[0].Text);
            // An unlinked game's menu has Link Emulator, which opens the link dialog for that
            // game's folder.
            menuButton(rightClick(form, game(form, "Metroid.gba")), "Link Emulator").PerformClick();

            Assert.Single(Application.OpenForms.OfType<LinkGameDirectoryToEmulatorForm>());
            Assert.Equal(Path.Combine(folder, "unlinked"), form.selectedPathToAdd);
        }

        [Fact]
        public void AddGameIconShowsTheChosenImage() {
            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes" });
            string image = Path.Combine(folder, "art", "zelda.png");
            saveImage(image, 3);

            // The answer is queued before the second menu button is clicked, as the image dialog
            // opens inside the click.
            answerNextDialog(image);
            ((Button)rightClick(form, game(form, "Zelda.nes")).Controls[1]).PerformClick();

            // The GameImages entry joins the full game path and the image path with a |, and the
            // picture's Tag holds the same string.
            string entry = Path.Combine(gamesFolder, "Zelda.nes") + "|" + image;
            Assert.Equal(new[] { entry }, section("GameImages"));
            Assert.Equal(entry, game(form, "Zelda.nes").gameImage.Tag);
            Assert.Equal(new Size(3, 3), game(form, "Zelda.nes").gameImage.BackgroundImage.Size);

            // a changed icon lets go of the image it replaces
            Image replaced = game(form, "Zelda.nes").gameImage.BackgroundImage;
            string otherImage = Path.Combine(folder, "art", "other.png");
            saveImage(otherImage, 5);
            answerNextDialog(otherImage);
            ((Button)rightClick(form, game(form, "Zelda.nes")).Controls[1]).PerformClick();
            Assert.Equal(new Size(5, 5), game(form, "Zelda.nes").gameImage.BackgroundImage.Size);
            // A disposed Image throws ArgumentException when its Size is read, so this checks the
            // replaced bitmap was disposed.
            Assert.Throws<ArgumentException>(() => replaced.Size);
        }

        [Fact]
        public void ViewGameLocationOpensTheGamesFolder() {
            // A fake explorer is made and its folder is put first on PATH, with : as separator, so
            // the process started for this action resolves to it; finally restores PATH even if an
            // assert fails.
            string explorer = makeEmulator("explorer/explorer.exe");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(explorer) + ":" + path);
            try {
                HomeForm form = startWithLinkedGames(new[] { "Zelda.nes" });

                menuButton(rightClick(form, game(form, "Zelda.nes")), "View Game Location").PerformClick();

                // The argument is games/, the folder holding the game, not the game file.
                Assert.Equal(gamesFolder, startedWith(explorer)[1]);
            }
            finally {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void GameArtComesFromImagesThenGameImagesElseThePlaceholders() {
            // Each image has its own width: Images/ holds 2, 4 and 6, the GameImages entry 7, and
            // the LocalResources images 8 and 9.
            saveImage(Path.Combine(folder, "Images", "Zelda.png"), 2);
            saveImage(Path.Combine(folder, "Images", "Mario.jpg"), 4);
            saveImage(Path.Combine(folder, "Images", "Metroid.png"), 6);
            saveImage(Path.Combine(folder, "art", "metroid.png"), 7);
            saveImage(Path.Combine(folder, "LocalResources", "noGameImg.png"), 8);
            saveImage(Path.Combine(folder, "LocalResources", "needsLink.png"), 9);
            makeFile("unlinked/Kirby.gba");

            HomeForm form = startWithLinkedGames(new[] { "Zelda.nes", "Mario.nes", "Metroid.nes", "Pong.nes" },
                                                 new[] { Path.Combine(folder, "games", "Metroid.nes") + "|" + Path.Combine(folder, "art", "metroid.png") });

            // Zelda and Mario take 2 and 4 from Images, png or jpg. Metroid shows 7, not the 6 in
            // Images, so its GameImages entry wins. Pong has neither and gets the 8-wide noGameImg
            // with Tag noImg.
            Assert.Equal(new[] { 2, 4, 7, 8 }, new[] { "Zelda.nes", "Mario.nes", "Metroid.nes", "Pong.nes" }.Select(name => game(form, name).gameImage.BackgroundImage.Width));
            Assert.Equal("noImg", game(form, "Pong.nes").gameImage.Tag);
            // The 9-wide needsLink image marks only the unlinked Kirby's emulator icon.
            Assert.Equal(9, game(form, "Kirby.gba").emulatorIcon.BackgroundImage.Width);
            Assert.NotEqual(9, game(form, "Zelda.nes").emulatorIcon.BackgroundImage.Width);
        }
    }
}
