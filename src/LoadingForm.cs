using System.Windows.Forms;

namespace MonoEmu {
    public partial class LoadingForm : Form {

        public LoadingForm() {
            InitializeComponent();
            CenterToScreen();
        }

        // HomeForm loads on the UI thread, so each change is painted at once
        public void changeLoadingText(string text) {
            loadingText.Text = text;
            loadingText.Refresh();
        }

        public void incrementProgressBar(int amount) {
            loadingProgressBar.Increment(amount);
            Refresh();
        }
    }
}
