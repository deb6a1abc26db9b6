/*
 * Lists one settings section, chosen by mode, and deletes the selected entry. Removal goes through
 * HomeForm, then its game images are reset and the list is reloaded from the file.
 */
using System;
using System.Windows.Forms;

namespace MonoEmu {
    // File > Un-Link: mode 0 Game Directory, 1 Emulator File, 2 Linked Directory
    public partial class RemoveDirForm : Form {

        // each mode's settings section runs from its header to the next one
        string[] sectionHeaders = new string[] { "GamePaths", "EmulatorPaths", "LinkedDirectories", "HiddenGames" };
        string[] modeNames = new string[] { "Game Directory", "Emulator File", "Linked Directory" };

        int mode;
        HomeForm homeForm;

        public RemoveDirForm(int mode, HomeForm homeForm) {
            InitializeComponent();
            this.mode = mode;
            this.homeForm = homeForm;
            Text = "Un-Link " + modeNames[mode];
            loadEntries();
            CenterToScreen();
            Show();
        }

        private void loadEntries() {
            entryList.Items.Clear();
            // The following header marks where the section ends, so mode 2 reads LinkedDirectories
            // up to HiddenGames.
            foreach (string entry in homeForm.fetchFromSettingsFile(sectionHeaders[mode], sectionHeaders[mode + 1])) {
                // Empty lines in the section are left out of the list.
                if (entry != "") {
                    entryList.Items.Add(entry);
                }
            }
        }

        private void removeSelectedEntry(object sender, EventArgs e) {
            if (entryList.SelectedItem != null) {
                homeForm.removeLineFromSettings((string)entryList.SelectedItem, sectionHeaders[mode]);
                homeForm.resetGameImages();
                // Rereading the file makes the list show only what remains after the removal.
                loadEntries();
            }
        }
    }
}
