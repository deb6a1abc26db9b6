/*
 * Drives HomeForm's File menu through its menu items by name, then checks the settings sections
 * and status lines each action leaves. Each test writes settings first and builds a fresh
 * HomeForm. Any file or folder dialog's answer is queued before the click that opens it. Results
 * are read back through section, lastStatusLine and the forms left in Application.OpenForms.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MonoEmu.Tests {
    public class FileMenuTests : MonoEmuTest {

        [Fact]
        public void AddGameDirectoryListsItsGamesAndAsksForALinkOnlyWhenUnlinked() {
            // Metroid's folder is linked in the settings and Zelda's is not, so only the second
            // add should open the link dialog.
            string nes = Path.Combine(folder, "nes"), gba = Path.Combine(folder, "gba");
            makeFile("nes/Zelda.nes");
            makeFile("gba/Metroid.gba");
            writeSettings(linkedDirectories: new[] { gba + "|" + makeEmulator("emulator") });
            var form = new HomeForm();

            // The answer is queued before the click because the folder dialog opens inside click.
            answerNextDialog(gba);
            click(form, "changeGameDirectoryToolStripMenuItem");
            Assert.Empty(Application.OpenForms.OfType<LinkGameDirectoryToEmulatorForm>());

            answerNextDialog(nes);
            click(form, "changeGameDirectoryToolStripMenuItem");

            // GamePaths keeps the order the folders were added, gba then nes; the games are sorted
            // because panel order is not part of the check.
            Assert.Equal(new[] { gba, nes }, section("GamePaths"));
            Assert.Equal(new[] { "Metroid.gba", "Zelda.nes" }, games(form).Select(panel => panel.gameFileName).OrderBy(name => name));
            // Exactly one link dialog is open after both adds, and selectedPathToAdd holds nes,
            // the folder it asks about.
            Assert.Single(Application.OpenForms.OfType<LinkGameDirectoryToEmulatorForm>());
            Assert.Equal(nes, form.selectedPathToAdd);
        }

        [Fact]
        public void AddEmulatorKeepsEachEmulatorOnce() {
            string emulator = makeEmulator("emulator");
            writeSettings();
            var form = new HomeForm();

            answerNextDialog(emulator);
            click(form, "addEmulatorToolStripMenuItem");
            // The first add of a new path reports success in the status line.
            Assert.Equal("Emulator added to list", lastStatusLine(form).Text);

            // The same path again leaves EmulatorPaths with one entry and turns the last status
            // line yellow.
            answerNextDialog(emulator);
            click(form, "addEmulatorToolStripMenuItem");

            Assert.Equal(new[] { emulator }, section("EmulatorPaths"));
            Assert.Equal(Color.Yellow, lastStatusLine(form).ForeColor);
        }

        [Fact]
        public void SetDefaultDirectoryReplacesTheEntryAndWarnsOnTheSameOne() {
            string games = Path.GetDirectoryName(makeFile("games/Zelda.nes"));
            // The default directory starts elsewhere, so the first pick replaces it and shows a
            // white status line.
            writeSettings(defaultDirectory: Path.Combine(folder, "LocalResources"));
            var form = new HomeForm();

            answerNextDialog(games);
            click(form, "setDefaultDirectoryToolStripMenuItem");
            Assert.Equal(new[] { games }, section("DefaultDirectory"));
            Assert.Equal(Color.White, lastStatusLine(form).ForeColor);

            // Picking the same folder again leaves the entry unchanged and warns instead.
            answerNextDialog(games);
            click(form, "setDefaultDirectoryToolStripMenuItem");

            Assert.Equal(games, section("DefaultDirectory")[0]);
            // The warning is the second label from the end of debugBarTextPanel, so another line
            // follows it; Reverse().Skip(1).First() picks that one.
            Label warning = field<Panel>(form, "debugBarTextPanel").Controls.OfType<Label>().Reverse().Skip(1).First();
            Assert.Equal("Default Directory Is Already [  " + games + "  ]", warning.Text);
            Assert.Equal(Color.Yellow, warning.ForeColor);
        }

        /// <summary>
        /// Each menu item opens RemoveDirForm on one settings section; the links pair nes with one
        /// emulator and gba with the other.
        /// </summary>
        [Theory]
        [InlineData("gameDirectoryToolStripMenuItem", "GamePaths")]
        [InlineData("emulatorDirectoryToolStripMenuItem", "EmulatorPaths")]
        [InlineData("linkedDirectoryToolStripMenuItem", "LinkedDirectories")]
        public void UnLinkRemovesTheChosenEntryOfItsSection(string menuItem, string header) {
            string nes = Path.GetDirectoryName(makeFile("nes/Zelda.nes")), gba = Path.GetDirectoryName(makeFile("gba/Metroid.gba"));
            string emulator = makeEmulator("emulator"), otherEmulator = makeEmulator("other");
            writeSettings(gamePaths: new[] { nes, gba }, emulatorPaths: new[] { emulator, otherEmulator },
                          linkedDirectories: new[] { nes + "|" + emulator, gba + "|" + otherEmulator });
            var form = new HomeForm();
            // Read before the click so the list and the section after removal can both be compared
            // to it.
            string[] before = section(header);

            click(form, menuItem);
            // Single fails if the menu opened no removal form or more than one.
            RemoveDirForm removeForm = Application.OpenForms.OfType<RemoveDirForm>().Single();
            ListBox entries = field<ListBox>(removeForm, "entryList");
            Assert.Equal(before, entries.Items.Cast<string>());
            // Removing index 0 must drop the first entry from both the section and the list box,
            // keeping the rest in order.
            entries.SelectedIndex = 0;
            field<Button>(removeForm, "removeButton").PerformClick();

            Assert.Equal(before.Skip(1), section(header));
            Assert.Equal(before.Skip(1), entries.Items.Cast<string>());
            // Two entries in each of three sections make six; five left shows that one entry went
            // and the other sections kept theirs.
            Assert.Equal(5, new[] { "GamePaths", "EmulatorPaths", "LinkedDirectories" }.Sum(other => section(other).Length));
        }

        [Fact]
        public void EmulatorPathsListsThePathsAndAddsOneOnAClick() {
            string emulator = makeEmulator("emulator"), newEmulator = makeEmulator("new emulator");
            writeSettings(emulatorPaths: new[] { emulator });
            var form = new HomeForm();

            click(form, "emulatorPathsToolStripMenuItem");
            EmulatorPathSelector selector = Application.OpenForms.OfType<EmulatorPathSelector>().Single();
            Assert.Contains(emulator, field<Label>(selector, "AddDirectoryText").Text);

            // The selector's own OnClick is raised directly; the dialog answer and the message box
            // closer are set up first because both open inside that call and would otherwise keep
            // it from returning.
            answerNextDialog(newEmulator);
            closeNextMessageBox();
            raise(selector, "OnClick", System.EventArgs.Empty);

            Assert.Equal(new[] { emulator, newEmulator }, section("EmulatorPaths"));
            // The label now lists the new path too.
            Assert.Contains(newEmulator, field<Label>(selector, "AddDirectoryText").Text);
        }

        [Fact]
        public void ExitClosesTheWindow() {
            writeSettings();
            // closed is written on the window's thread and read only after Join, once that thread
            // has finished.
            bool closed = false;
            // the window lives on a thread of its own, since Application.Exit also posts a quit message
            var thread = new Thread(() => {
                var form = new HomeForm();
                click(form, "exitToolStripMenuItem");
                closed = !Application.OpenForms.Cast<Form>().Contains(form);
            });
            thread.Start();
            thread.Join();
            Application.DoEvents();

            Assert.True(closed);
        }

        /// <summary>
        /// Polls every 50 ms for a form whose type is named MessageBoxForm and closes the first one
        /// found; the timer keeps ticking until then and stops after one close. Its ticks arrive
        /// through the message loop that a modal box keeps pumping, so it can close a box that
        /// blocks the calling test.
        /// </summary>
        static void closeNextMessageBox() {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) => {
                Form messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                if (messageBox != null) {
                    timer.Stop();
                    messageBox.Close();
                }
            };
            timer.Start();
        }
    }
}
