/*
 * Opens the help window centred on screen once its controls are built.
 */
using System.Windows.Forms;

namespace MonoEmu {
    public partial class Help : Form {

        public Help() {
            InitializeComponent();
            CenterToScreen();
        }
    }
}
