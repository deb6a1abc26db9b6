using System.Windows.Forms;

namespace MonoEmu {
    // HomeForm.selectEmulatorToLinkDialogue fills EmulatorListPanel and handles both buttons
    public partial class LinkGameDirectoryToEmulatorForm : Form {

        public LinkGameDirectoryToEmulatorForm() {
            InitializeComponent();
            CenterToScreen();
        }
    }
}
