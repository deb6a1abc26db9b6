/*
 * Gives each UI test a fresh temporary working folder and helpers to drive MonoEmu inside it. The
 * constructor creates the folder, copies the top-level LocalResources files from the test
 * binaries' folder into it, and makes it the current directory. Dispose undoes this after
 * disposing every leftover dialog timer and open form. The helpers write and read settings.txt by
 * section, create files and logging shell-script emulators, reach non-public members by
 * reflection, and answer modal dialogs from a timer. Parallel runs are disabled because the
 * current directory and Application.OpenForms are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonoEmu.Tests {
    // Each test runs in a temporary folder of its own: the working directory that MonoEmu reads
    // settings.txt, Images/ and LocalResources/ from.
    public abstract class MonoEmuTest : IDisposable {

        /// <summary>
        /// The order matters: writeSettings pairs its arguments with these headers by index, and
        /// section stops reading at any of them.
        /// </summary>
        static string[] sectionHeaders = { "DefaultDirectory", "GamePaths", "EmulatorPaths", "LinkedDirectories", "HiddenGames", "GameImages", "ViewOptions" };

        protected string folder = Path.Combine(Path.GetTempPath(), "MonoEmuTest-" + Guid.NewGuid());
        string previousFolder = Directory.GetCurrentDirectory();
        /// <summary>
        /// Kept so Dispose can release timers, including any whose dialog never appeared.
        /// </summary>
        List<System.Windows.Forms.Timer> dialogAnswers = new List<System.Windows.Forms.Timer>();

        protected MonoEmuTest() {
            Directory.CreateDirectory(Path.Combine(folder, "LocalResources"));
            // Only files directly inside LocalResources are copied; subfolders are not.
            foreach (string resource in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalResources"))) {
                File.Copy(resource, Path.Combine(folder, "LocalResources", Path.GetFileName(resource)));
            }
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose() {
            dialogAnswers.ForEach(timer => timer.Dispose());
            // A snapshot is taken because disposing a form removes it from OpenForms while the
            // loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
                form.Dispose();
            }
            // The previous directory is restored first so the folder being deleted is no longer
            // the working directory.
            Directory.SetCurrentDirectory(previousFolder);
            Directory.Delete(folder, true);
        }

        // settings.txt holding these entries under their section headers
        // DefaultDirectory is this test's folder unless given: the file and folder dialogs open there, so they need a folder that exists
        protected void writeSettings(string[] gamePaths = null, string[] emulatorPaths = null, string[] linkedDirectories = null,
                                     string[] hiddenGames = null, string[] gameImages = null, string[] viewOptions = null, string defaultDirectory = null) {
            // For example, writeSettings(gamePaths: new[] { "a" }) gives DefaultDirectory, this
            // folder, GamePaths, a, then each remaining header on its own line, and List under
            // ViewOptions; a null section leaves just its header.
            string[][] entries = { new[] { defaultDirectory ?? folder }, gamePaths, emulatorPaths, linkedDirectories, hiddenGames, gameImages, viewOptions ?? new[] { "List" } };
            File.WriteAllLines("settings.txt", sectionHeaders.SelectMany((header, i) => new[] { header }.Concat(entries[i] ?? new string[0])));
        }

        protected static string[] section(string header) {
            // Returns the lines between the header and the next header; if the header is absent,
            // SkipWhile consumes everything and the result is empty.
            return File.ReadAllLines("settings.txt").SkipWhile(line => line != header).Skip(1).TakeWhile(line => !sectionHeaders.Contains(line)).ToArray();
        }

        protected string makeFile(string relativePath) {
            string path = Path.Combine(folder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
            return path;
        }

        // an emulator that writes its working directory and arguments to <its path>.log
        protected string makeEmulator(string relativePath) {
            string path = makeFile(relativePath);
            // The first log line is the working directory from pwd, then one line for each
            // argument; this needs /bin/sh and chmod on the host.
            File.WriteAllText(path, "#!/bin/sh\npwd > \"$0.log\"\nfor argument in \"$@\"; do echo \"$argument\" >> \"$0.log\"; done\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        protected static string[] startedWith(string emulator) {
            // Polls for up to 100 × 50 ms = 5 s; if the log never appears, ReadAllLines throws.
            for (int wait = 0; wait < 100 && !File.Exists(emulator + ".log"); wait++) {
                Thread.Sleep(50);
            }
            // The file exists once pwd has run, but the arguments may still be arriving, so it
            // waits a little longer.
            Thread.Sleep(100);
            return File.ReadAllLines(emulator + ".log");
        }

        protected static T field<T>(object owner, string name) {
            // Only fields declared on the runtime type are searched; if the name is not found,
            // GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        protected static void click(object owner, string itemName) {
            field<ToolStripItem>(owner, itemName).PerformClick();
        }

        // raises an event the way a user's input does, through the control's On<Event> method
        protected static void raise(Control control, string onEvent, EventArgs e) {
            // The method is looked up on Control, but Invoke dispatches virtually, so any override
            // in the form or panel runs too.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        protected static gamePanel[] games(HomeForm form) {
            // Only direct children of MainPanel count as game tiles.
            return form.MainPanel.Controls.OfType<gamePanel>().ToArray();
        }

        protected static gamePanel game(HomeForm form, string fileName) {
            // Single also asserts that exactly one tile has this file name.
            return games(form).Single(panel => panel.gameFileName == fileName);
        }

        protected static Label lastStatusLine(HomeForm form) {
            // The newest status message is taken to be the last label in the panel.
            return field<Panel>(form, "debugBarTextPanel").Controls.OfType<Label>().Last();
        }

        // answers the next file or folder dialog with this path, as a user picking it and pressing Open or OK
        protected void answerNextDialog(string path) {
            // A Windows Forms timer ticks on the UI thread's message loop, so it still fires while
            // the dialog's own modal loop runs.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            dialogAnswers.Add(timer);
            timer.Tick += (sender, e) => {
                // The dialog window is recognised as a form class nested inside CommonDialog,
                // which sets it apart from MonoEmu's forms.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().DeclaringType == typeof(CommonDialog));
                if (dialog != null) {
                    // Stopping first makes one timer answer exactly one dialog.
                    timer.Stop();
                    if (field<object>(dialog, "owner") is FolderBrowserDialog folderDialog) {
                        folderDialog.SelectedPath = path;
                    }
                    else {
                        // The exact type check skips ComboBox subclasses, and the one nearest the
                        // top gets the path.
                        dialog.Controls.OfType<ComboBox>().Where(box => box.GetType() == typeof(ComboBox)).OrderBy(box => box.Top).First().Text = path;
                    }
                    // Throws if the dialog has neither an Open nor an OK button.
                    dialog.Controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "OK").PerformClick();
                }
            };
            timer.Start();
        }
    }
}
