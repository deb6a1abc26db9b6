using System.Windows.Forms;

namespace MonoEmu {
    // bootGame constructs this form for a game with no linked emulator, and never shows it
    public partial class GamePathForm : Form {

        public GamePathForm(HomeForm homeForm) {
            InitializeComponent();
        }
    }
}
