using System.Windows.Forms;

namespace MonoEmu {
    // one game in the list: the panel HomeForm builds for each game file it finds
    public class gamePanel : Panel {

        public HomeForm.GameType typeOfGame = HomeForm.GameType.basic;
        /// <summary>
        /// Strings start empty rather than null, so a panel that is not yet filled in reads as
        /// empty values.
        /// </summary>
        public string gameFileName = string.Empty;
        public string gameNameExtensionless = string.Empty;
        public string gameFileDirectory = string.Empty;
        public string ps3Loc = string.Empty;
        public string linkedEmulator = string.Empty;

        public PictureBox gameImage;
        public Label displayText;
        public PictureBox emulatorIcon;
    }
}
