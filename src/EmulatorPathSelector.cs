using System;
using System.Windows.Forms;
using System.IO;

namespace MonoEmu
{
    public partial class EmulatorPathSelector : Form
    {
        public EmulatorPathSelector()
        {
            InitializeComponent();
            CenterToScreen();
            // Fills the label with the stored emulator list as soon as the form opens.
            loadEmulatorPaths();
        }
        private void openDirectoryBrowser(object sender, EventArgs e)
        {
            // The HomeForm instance is used here only for its settings file read and write
            // methods.
            HomeForm form = new HomeForm(true);
            OpenFileDialog filePathSelector = new OpenFileDialog();
            // Takes the first value stored for the default directory as the dialog's starting
            // folder.
            filePathSelector.InitialDirectory = form.fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];
            DialogResult result = filePathSelector.ShowDialog();
            // A cancelled dialog hides this form rather than closing it.
            if (result == DialogResult.OK)
            {
                string fullFilePath = filePathSelector.FileName;
                string FileName = filePathSelector.SafeFileName;
                // Strips the file name to leave the folder; Replace removes every occurrence of
                // the name, so C:\emu\nes.exe with nes.exe gives C:\emu\.
                string directoryPath = fullFilePath.Replace(FileName, "");
                if (File.Exists(directoryPath))
                {
                    MessageBox.Show("failed to add Emulator : Cannot find emulator executable at [" + fullFilePath + ", please select another directory ", "Error");
                    this.Close();
                }
                else
                {
                    // Stores the full executable path under the same names loadEmulatorPaths
                    // reads, then reloads so the label shows the new entry.
                    form.writeToSettingsFile(fullFilePath, "LinkedDirectories", "EmulatorPaths", false);
                    loadEmulatorPaths();
                    MessageBox.Show("Emulator added to list ", "Success");
                }
            }
            else
                this.Hide();
        }
        private void loadEmulatorPaths()
        {
            HomeForm form = new HomeForm(true);
            string[] EmulatorPaths = form.fetchFromSettingsFile("EmulatorPaths", "LinkedDirectories");
            // An empty array yields the prompt text; otherwise the label shows a header, one path
            // per line, and a closing prompt.
            if(EmulatorPaths.Length == 0)
                AddDirectoryText.Text = "You currently have no paths set for emulators... click here to add path(s)";
            else
            {
                AddDirectoryText.Text = "Emulators\n\n\n";
                foreach(string Emulator in EmulatorPaths)
                    AddDirectoryText.Text += Emulator + "\n";
                AddDirectoryText.Text += "\nClick to add new directory";
            }
                
        }
    }
}
