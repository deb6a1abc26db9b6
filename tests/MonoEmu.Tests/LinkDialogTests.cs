/*
 * Exercises the dialog that links a game folder to an emulator, opened by double-clicking a game
 * in an unlinked folder. Each test uses the dialog's buttons and checks what they leave in
 * LinkedDirectories and EmulatorPaths, the status line and the state of both forms.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MonoEmu.Tests {
    public class LinkDialogTests : MonoEmuTest {

        string nes, emulator;
        HomeForm form;

        // an unlinked game, double-clicked: the link dialog opens for its directory
        LinkGameDirectoryToEmulatorForm openLinkDialog() {
            nes = Path.GetDirectoryName(makeFile("nes/Zelda.nes"));
            emulator = makeEmulator("emulator");
            // No LinkedDirectories entry is written, so the double-click finds Zelda unlinked and
            // opens the dialog; Single fails unless exactly one is open.
            writeSettings(gamePaths: new[] { nes }, emulatorPaths: new[] { emulator });
            form = new HomeForm();
            raise(game(form, "Zelda.nes"), "OnDoubleClick", System.EventArgs.Empty);
            return Application.OpenForms.OfType<LinkGameDirectoryToEmulatorForm>().Single();
        }

        static Button emulatorButton(LinkGameDirectoryToEmulatorForm linkForm, string text) {
            return linkForm.EmulatorListPanel.Controls.OfType<Button>().Single(button => button.Text == text);
        }

        [Fact]
        public void ConfirmLinksTheDirectoryToThePickedEmulator() {
            LinkGameDirectoryToEmulatorForm linkForm = openLinkDialog();
            // HomeForm stays disabled while the dialog is open.
            Assert.False(form.Enabled);

            // The old panel is kept to show after Confirm that it was disposed and a new panel
            // carrying the link took its place.
            gamePanel unlinked = game(form, "Zelda.nes");
            // The emulator is picked first by its button, whose text is its file name, then
            // Confirm writes the link.
            emulatorButton(linkForm, "emulator").PerformClick();
            linkForm.ConfirmButton.PerformClick();

            Assert.Equal(new[] { nes + "|" + emulator }, section("LinkedDirectories"));
            Assert.Equal("All games located in [ " + nes + " ] are now linked to [ " + emulator + " ]", lastStatusLine(form).Text);
            Assert.True(linkForm.IsDisposed && form.Enabled);
            Assert.Equal(emulator, game(form, "Zelda.nes").linkedEmulator);
            Assert.True(unlinked.IsDisposed);
        }

        [Fact]
        public void AddNewEmulatorRefusesADuplicateAndAddsANewOne() {
            LinkGameDirectoryToEmulatorForm linkForm = openLinkDialog();
            string newEmulator = makeEmulator("new emulator");

            // Picking a path already in EmulatorPaths leaves the list unchanged and warns in
            // yellow.
            answerNextDialog(emulator);
            emulatorButton(linkForm, "Add New Emulator").PerformClick();
            Assert.Equal("Emulator has already been added", lastStatusLine(form).Text);
            Assert.Equal(Color.Yellow, lastStatusLine(form).ForeColor);

            answerNextDialog(newEmulator);
            emulatorButton(linkForm, "Add New Emulator").PerformClick();

            Assert.Equal(new[] { emulator, newEmulator }, section("EmulatorPaths"));
            // A new emulator gets its own button, with the file name as text and the full path as
            // Tag.
            Assert.Equal(newEmulator, emulatorButton(linkForm, "new emulator").Tag);
        }

        [Fact]
        public void CancelClosesTheDialogWithoutALink() {
            LinkGameDirectoryToEmulatorForm linkForm = openLinkDialog();

            // Cancel disposes the dialog, enables HomeForm again and writes no link.
            linkForm.CancelButton.PerformClick();

            Assert.True(linkForm.IsDisposed && form.Enabled);
            Assert.Empty(section("LinkedDirectories"));
        }
    }
}
