/*
 * Drives the main window of an emulator front end: it scans the game folders listed in a
 * plain-text settings file, builds a clickable panel for each game file it finds, and starts the
 * linked emulator on a double click, Enter or the menu's Boot button. The settings file is split
 * into sections by heading lines (DefaultDirectory, GamePaths, EmulatorPaths, LinkedDirectories,
 * HiddenGames, GameImages, ViewOptions), and every read or write goes back to disk through
 * fetchFromSettingsFile, writeToSettingsFile and removeLineFromSettings. Almost every change (new
 * folder, link, hidden folder, resize, view mode) ends in resetGameImages, which disposes all game
 * panels and rebuilds them from the file. Links are stored as "gameDirectory|emulatorExecutable"
 * entries and are matched by equality or substring in either direction. A background timer scrolls
 * long game titles in grid mode, and a status bar at the bottom collects coloured log lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;

namespace MonoEmu {
    public partial class HomeForm : Form {

        /// <summary>
        /// Relative path, so the settings file is read from and written to the process's working
        /// directory; every settings helper opens this file afresh on each call.
        /// </summary>
        protected string filePath = "settings.txt";
        /// <summary>
        /// Written as the first DefaultDirectory entry when the settings file is created;
        /// writeToSettingsFile also skips any line equal to this value when it rebuilds the file.
        /// </summary>
        protected string defaultDirectory = "C:/";

        /// <summary>
        /// Most extensions are found by a top-level search of each game folder; ".rpx", ".bin" and
        /// ".BIN" replace that result with the nested searches in loadCemuGames, loadPS1Games and
        /// loadPS3Games.
        /// </summary>
        string[] fileTypesToGrab = new string[] { ".iso",".3ds",".bin",".cxi",".nds",".gba",".gbc",".gb",".ciso",".nes",".n64",".sfc", ".rpx",".wud", ".BIN" };
        /// <summary>
        /// Chooses how bootGame builds the emulator command line and, for PS3, how the display name
        /// is taken from the folder layout.
        /// </summary>
        public enum GameType { basic, WiiU, PS1, PS3 }

        /// Store Every Opening File In An Array  
        public string[] allOpenFiles = Array.Empty<string>();

        /// <summary>
        /// In list mode this is the running row index used for the vertical position; in grid mode
        /// it is the column within the current row and is reset to zero on each wrap.
        /// </summary>
        public int gameFileCount = 0;
        /// <summary>
        /// The highlighted game; Enter boots it and a left click on another panel moves the
        /// highlight.
        /// </summary>
        gamePanel selectedGame = null;
        /// <summary>
        /// The open right-click menu panel, disposed before a new one is made or when the pointer
        /// enters a different game.
        /// </summary>
        Panel selectedGameMenu = null;

        /// <summary>
        /// True lays games out as full-width rows; false lays them out as a grid sized by SizeBar.
        /// </summary>
        bool displayAsList = true;
        /// <summary>
        /// Grid row index, raised each time a row fills up and reset by resetGameImages.
        /// </summary>
        int vertPos = 0;
        /// <summary>
        /// 0 restores load order, 1 swaps panel positions by first letter, 2 changes nothing but
        /// the flag.
        /// </summary>
        int sortMode = 0;
        public bool isFullscreen = false;
        bool displayStatusBar = true;
        /// <summary>
        /// When false, names are shown without their extension, except PS3 games, which always show
        /// their folder name.
        /// </summary>
        bool displayGameExtensions = true;
        /// <summary>
        /// Set while sortGames moves panels so that the Resize handler does not rebuild the list in
        /// the middle.
        /// </summary>
        bool isSorting = false;

        /// <summary>
        /// The title label being scrolled by the timer; its Tag holds the location to return to.
        /// </summary>
        Label movingText;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why loopTimerEvent
        /// marshals every label change through Invoke.
        /// </summary>
        System.Timers.Timer loopTimer;

        LinkGameDirectoryToEmulatorForm linkForm;

        /// <summary>
        /// The emulator button chosen in the link window; its Tag carries the executable path that
        /// confirmLink stores.
        /// </summary>
        Button selectedExecutableToLink = null;
        /// <summary>
        /// Counts button slots in the link window so that each new button is placed one slot lower.
        /// </summary>
        int openCount = 0;

        /// <summary>
        /// The game directory the next confirmLink call will link to an emulator.
        /// </summary>
        public string selectedPathToAdd = string.Empty;

        public HomeForm() {

            Debug.WriteLine("started");
            // CreateDirectory does nothing if the folder already exists, so checkForGameImages can
            // always list it.
            Directory.CreateDirectory("Images");

            InitializeComponent();

            BackColor = System.Drawing.Color.FromArgb(3, 25, 38);
            debugBarTextPanel.BackColor = System.Drawing.Color.FromArgb(3, 25, 38);

            // The form stays disabled until loading ends, so no menu or game can be used while
            // panels are still being added.
            Enabled = false;

            var loadingStatusForm = new LoadingForm();
            CenterToScreen();
            loadingStatusForm.Show();
            loadingStatusForm.changeLoadingText("Scanning for settings file");
            loadingStatusForm.incrementProgressBar(10);

            // With an existing file, view settings are read first so displayAsList is known before
            // any panel is laid out.
            if (hasSettings()) {

                loadViewSettings();
                loadingStatusForm.changeLoadingText("Settings File Found, loading from settings");
                loadingStatusForm.changeLoadingText("Loading found game files");
                string[] gamePaths = fetchFromSettingsFile("GamePaths", "EmulatorPaths");
                // An empty section still comes back as a single empty string, because the fetched
                // text ends in a newline; one entry therefore means nothing is hidden.
                string[] hiddenGames = fetchFromSettingsFile("HiddenGames", "GameImages");

                if (hiddenGames.Length == 1) {
                    Debug.WriteLine("no games to hide");
                    hiddenGames = null;
                }
                
                if (gamePaths.Length != 0) {

                    noGamesLabel.Hide();
                    
                    foreach(string gamePath in gamePaths) {

                        // skip empty game paths
                        if (gamePath != "") {
                            addViewGameToolstrips(gamePath);
                            loadFilesFromDirectories(gamePath, loadingStatusForm, hiddenGames);
                            // Integer division spreads 20 progress points over the folders: with 3
                            // folders each adds 6, so 18 in total.
                            loadingStatusForm.incrementProgressBar(20 / gamePaths.Length);
                        }
                    }

                    loadingStatusForm.changeLoadingText("Game Files Loaded, finding emulators");
                }

                else {
                    loadingStatusForm.incrementProgressBar(20);
                    Label noGamesText = new Label();
                    noGamesText.Parent = this;
                    noGamesText.Location = new System.Drawing.Point(Size.Width / 2, Size.Height / 2);
                    noGamesText.Text = "No games found";

                }
            }

            else {

            // A new file holds only the section headings, the default directory under
            // DefaultDirectory and "List" under ViewOptions; the heading order here is the order
            // every section lookup relies on.
            loadingStatusForm.changeLoadingText("Settings File Missing, creating one now");

            using (StreamWriter sw = new StreamWriter(filePath,false)) {
                    sw.WriteLine("DefaultDirectory");
                    sw.WriteLine(defaultDirectory);
                    sw.WriteLine("GamePaths");
                    sw.WriteLine("EmulatorPaths");
                    sw.WriteLine("LinkedDirectories");
                    sw.WriteLine("HiddenGames");
                    sw.WriteLine("GameImages");
                    sw.WriteLine("ViewOptions");
                    sw.WriteLine("List");
                    sw.Close();
                }
            }

             // Runs again once games exist, so settings that act on the panels, such as hiding
             // extensions, now reach them.
             loadViewSettings();

            loadingStatusForm.incrementProgressBar(70);

            loadingStatusForm.Close();
            // The scrolling timer has to exist before any grid panel can be hovered, and the form
            // is only enabled after this.
            setupMovingTextTimer();
            BringToFront();
            Show();
            Enabled = true;

            addLineToDebugger("MonoEmu Started Successfully", System.Drawing.Color.White);

        }

        /// <summary>
        /// Skips InitializeComponent, so every designer control stays null and only members that
        /// touch the settings file and not the controls can be used on such an instance.
        /// </summary>
        public HomeForm(bool OnlyAccessingCalls) {
        }

        /// <summary>
        /// Copies the file line by line; from the first line equal to after onward, every line
        /// equal to lineToRemove is dropped, in any later section. Lines before that heading are
        /// always kept. For example, removing "Grid" after "ViewOptions" drops only the "Grid"
        /// entries below that heading. Blank lines are removed when the file is rewritten.
        /// </summary>
        public void removeLineFromSettings(string lineToRemove, string after) {

            string allLines = "";
            string line = "";
            bool isDeleting = false;

            StreamReader sr = new StreamReader(filePath);

            while ((line = sr.ReadLine()) != null) {

                if (line == after) {
                    isDeleting = true;
                }
                if (isDeleting) {
                    if (line != lineToRemove) {
                        allLines = allLines + line + "\n";
                    }
                }
                else {
                    allLines = allLines + line + "\n";
                }
            }
            sr.Close();

            // remove blank lines

            string[] lines = allLines.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            // The whole file is rewritten from the collected text, not edited in place.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, false)) {

                foreach (string curLine in lines) {
                    if (curLine != "" && curLine != "\n") {
                        sw.WriteLine(curLine);
                    }
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Adds one gamePanel to MainPanel for each matching file in path and returns early if path
        /// is in the hidden list. Positions are taken from gameFileCount and vertPos, so callers
        /// that start a fresh listing reset those first, as resetGameImages does; a second call
        /// without the reset continues below the panels already placed.
        /// </summary>
        public void loadFilesFromDirectories(string path, LoadingForm loadingStatusForm = null, string[] gamesToExclude = null) {

            if (gamesToExclude != null) {
                foreach (string gameToExclude in gamesToExclude) {
                    if (gameToExclude == path) {
                        return;
                    }
                }
            }

            foreach (string fileType in fileTypesToGrab) {

                GameType typeOfGame = GameType.basic;
                string ps3Loc = string.Empty;

                // Top-level search; for ".rpx", ".bin" and ".BIN" this result is replaced below by
                // the nested searches.
                string[] allfiles = Directory.GetFiles(path, "*" + fileType, SearchOption.TopDirectoryOnly);

                if (fileType == ".rpx") {

                    typeOfGame = GameType.WiiU;                                         // for wii 'rpx's are the file type
                    allfiles = loadCemuGames(path);                         // get all the files from the folder selected

                    Debug.WriteLine(allfiles.Length);
                }
                else if (fileType == ".wud") {
                    // ".wud" files keep the top-level result but are booted like ".rpx" games with
                    // the "-g" argument.
                    typeOfGame = GameType.WiiU;
                }
                else if (fileType == ".bin") {

                    typeOfGame = GameType.PS1;
                    allfiles = loadPS1Games(path);

                }
                else if (fileType == ".BIN") {

                    typeOfGame = GameType.PS3;
                    // PS3 games sit several folders down, so the scanned root is kept to pull the
                    // game's folder name out of the full path later.
                    ps3Loc = path;
                    allfiles = loadPS3Games(path);
                }

                if (allfiles.Length >= 1) {

                    foreach (string curFile in allfiles) {

                        string loopFileName = Path.GetFileName(curFile);

                        if (loadingStatusForm != null) {
                            loadingStatusForm.changeLoadingText("Game found: " + curFile);
                        }

                        gamePanel curGameIcon = new gamePanel();
                        curGameIcon.typeOfGame = typeOfGame;

                        curGameIcon.gameFileName = Path.GetFileName(curFile);
                        curGameIcon.gameNameExtensionless = Path.GetFileNameWithoutExtension(curFile);
                        curGameIcon.gameFileDirectory = Directory.GetParent(curFile).FullName;

                        curGameIcon.MouseClick += new MouseEventHandler(gameClick);


                        curGameIcon.DoubleClick += new EventHandler(bootGame);


                        curGameIcon.MouseEnter += new EventHandler(hoverGame);
                        curGameIcon.MouseLeave += new EventHandler(hoverGame);

                        PictureBox gameImage = new PictureBox();
                        Label displayText = new Label();
                        PictureBox emulatorIcon = new PictureBox();

                        gameImage.Parent = curGameIcon;
                        gameImage.SizeMode = PictureBoxSizeMode.AutoSize;
                        gameImage.BackColor = System.Drawing.Color.Transparent;

                        emulatorIcon.BackColor = System.Drawing.Color.Transparent;
                        emulatorIcon.BackgroundImageLayout = ImageLayout.Stretch;
                        emulatorIcon.SizeMode = PictureBoxSizeMode.AutoSize;

                        curGameIcon.Controls.Add(gameImage);
                        curGameIcon.Controls.Add(displayText);
                        curGameIcon.Controls.Add(emulatorIcon);

                        // List rows are the panel's width minus a scroll bar and 65 pixels high,
                        // stacked every 75 pixels: the third game (count 2) sits at y = 2 * 10 + 2
                        // * 65 = 150. Row colours alternate on even and odd counts.
                        if (displayAsList) {
                            curGameIcon.Width = MainPanel.Size.Width - SystemInformation.VerticalScrollBarWidth;
                            curGameIcon.Height = 65;

                            if ((gameFileCount % 2) == 0) {
                                curGameIcon.BackColor = System.Drawing.Color.FromArgb(119,172,162);
                            }
                            else {
                                curGameIcon.BackColor = System.Drawing.Color.FromArgb(157,190,187);
                            }

                            int topOffset = 10;

                            curGameIcon.Location = new System.Drawing.Point(0, gameFileCount * topOffset + (gameFileCount * curGameIcon.Height));

                            MainPanel.Controls.Add(curGameIcon);

                            gameImage.Dock = DockStyle.Left;
                            gameImage.Size = new Size(curGameIcon.Height, curGameIcon.Height);

                            displayText.Text = loopFileName;
                            displayText.Parent = curGameIcon;
                            displayText.AutoSize = true;
                            displayText.Font = new Font("Arial", 12, FontStyle.Regular);
                            displayText.BringToFront();
                            // The label starts right of the image and half its height down.
                            displayText.Location = new System.Drawing.Point(gameImage.Width, gameImage.Height / 2);
                            displayText.TextAlign = ContentAlignment.MiddleLeft;

                            emulatorIcon.Size = gameImage.Size;
                            emulatorIcon.Dock = DockStyle.Right;
                            emulatorIcon.Location = new System.Drawing.Point(curGameIcon.Width - emulatorIcon.Width, 0);
                        }
                        else {
                            // Tiles are square with side 150 + SizeBar.Value, and leftover width
                            // is shared out as a gap after each tile. For example, with a usable
                            // width of 1000 and SizeBar at 0, six tiles fit, the leftover 100
                            // gives gaps of 16, and the seventh tile (count 6) fails the check
                            // below, so it starts a new row.
                            int size = 150 + SizeBar.Value;
                            int margin = 150 + SizeBar.Value;

                            // Math.Max keeps at least one tile per row so the division below never
                            // divides by zero when the form is narrower than a tile.
                            int totalGamesPerRow = Math.Max(1, (Size.Width - SystemInformation.VerticalScrollBarWidth) / size);
                            int remainingSpace = (Size.Width - SystemInformation.VerticalScrollBarWidth - (totalGamesPerRow * size)) / totalGamesPerRow;
                            Debug.WriteLine((Size.Width - SystemInformation.VerticalScrollBarWidth - (totalGamesPerRow * size)) / totalGamesPerRow);
                            Debug.WriteLine(Size.Width - SystemInformation.VerticalScrollBarWidth);

                            // The measurement uses the form's width, not MainPanel's, when
                            // deciding whether this tile still fits on the row.
                            if ((gameFileCount + 1) * size + (remainingSpace * (1 + gameFileCount)) > Size.Width - SystemInformation.VerticalScrollBarWidth) {
                                vertPos += 1;
                                gameFileCount = 0;
                            }

                            if ((gameFileCount % 2) == 0) {
                                curGameIcon.BackColor = System.Drawing.Color.FromArgb(119,172,162);
                            }
                            else {
                                curGameIcon.BackColor = System.Drawing.Color.FromArgb(157,190,187);
                            }

                            curGameIcon.Width = size;
                            curGameIcon.Height = margin;

                            // Only grid tiles get the title-scrolling handlers, since only there
                            // can a long name be wider than its tile.
                            curGameIcon.MouseEnter += new EventHandler(hoverText);
                            curGameIcon.MouseLeave += new EventHandler(leaveTextHover);

                            // With the example above, the third tile of the second row (count 2,
                            // vertPos 1) sits at x = 2 * 150 + 2 * 16 = 332, y = 150 + 10 = 160.
                            curGameIcon.Location = new System.Drawing.Point(curGameIcon.Size.Width * gameFileCount + (remainingSpace * gameFileCount), (curGameIcon.Size.Height * vertPos) + (10 * vertPos));

                            MainPanel.Controls.Add(curGameIcon);

                            gameImage.Size = new System.Drawing.Size(curGameIcon.Width, curGameIcon.Height - 15);

                            displayText.Text = loopFileName;
                            displayText.Parent = curGameIcon;
                            displayText.AutoSize = true;
                            displayText.Font = new Font("Arial", 10, FontStyle.Regular);
                            displayText.BringToFront();
                            displayText.Location = new System.Drawing.Point(0, gameImage.Height);
                            displayText.TextAlign = ContentAlignment.MiddleLeft;

                            emulatorIcon.Size = new System.Drawing.Size(size / 5, size / 5);
                            emulatorIcon.BringToFront();
                        }

                        // Unlinked games get the placeholder icon and an empty Tag; linked ones
                        // get the emulator executable's icon.
                        if (!isGamePathLinked(curGameIcon.gameFileDirectory)) {                                                     // if game directory is not linked
                            emulatorIcon.BackgroundImage = Image.FromFile("LocalResources/needsLink.png");
                            curGameIcon.Tag = "";
                        }

                        else {
                            // load emulator icon

                            string[] splitString;
                            // Each entry has the form "gameDirectory|emulator"; entries of two
                            // characters or fewer are skipped so the trailing empty string from
                            // the fetch is ignored.
                            string[] pathsToEmulators = fetchFromSettingsFile("LinkedDirectories", "HiddenGames");

                            foreach (string curEmulator in pathsToEmulators) {
                                if (curEmulator.Length > 2) {

                                    splitString = curEmulator.Split('|');
                                    string linkedPath = splitString[0];
                                    string emulatorExec = splitString[1];

                                    // Compared against the scanned root folder, not the game's own
                                    // subfolder, so a link made on a parent folder covers the
                                    // games found inside it.
                                    if (linkedPath == path || linkedPath.Contains(path)) {
                                        // The extracted icon and its resized copy are disposed as
                                        // soon as the bitmap has been made from the handle.
                                        using (Icon icon = Icon.ExtractAssociatedIcon(emulatorExec))
                                        using (Icon sizedIcon = new Icon(icon, new Size(emulatorIcon.Size.Width, emulatorIcon.Size.Height))) {
                                            emulatorIcon.BackgroundImage = Bitmap.FromHicon(sizedIcon.Handle);
                                        }

                                        curGameIcon.linkedEmulator = emulatorExec;
                                        // The panel's Tag starts out holding the emulator path,
                                        // but hoverGame and gameClick later overwrite it with the
                                        // saved background colour.
                                        curGameIcon.Tag = emulatorExec;
                                    }

                                }
                            }
                        }

                        curGameIcon.Name = loopFileName;

                        // Disabled children do not handle the mouse themselves, which leaves
                        // clicks, double clicks and hovers to the gamePanel's handlers.
                        gameImage.Enabled = false;
                        displayText.Enabled = false;
                        emulatorIcon.Enabled = false;

                        curGameIcon.gameImage = gameImage;
                        curGameIcon.displayText = displayText;
                        curGameIcon.emulatorIcon = emulatorIcon;

                        if (typeOfGame == GameType.PS3) {                                                                                          // if we are on PS3 games (they are two folders deeper) 
                            curGameIcon.ps3Loc = ps3Loc;
                            curGameIcon.displayText.Text = getPS3GameName(curFile, ps3Loc);
                        }

                        Debug.WriteLine("found game " + loopFileName);
                        gameFileCount += 1;
                    }
                }
            }
            // Images are applied after every panel in this folder exists, since the lookup walks
            // all game panels in MainPanel.
            checkForGameImages();
        }

        /// <summary>
        /// Returns the first folder name below dir in loc. For a root "D:\PS3" and a file
        /// "D:\PS3\GameA\PS3_GAME\USRDIR\X.BIN" it returns "GameA"; passing the USRDIR folder
        /// instead of the file gives the same result.
        /// </summary>
        private string getPS3GameName(string loc, string dir) {

            Debug.WriteLine(loc);
            Debug.WriteLine(dir);

            string[] splitAtDir = loc.Split(new string[] { dir + Path.DirectorySeparatorChar }, StringSplitOptions.None);

            string[] foldersAfterDir = splitAtDir[1].Split(new string[] { Path.DirectorySeparatorChar.ToString() }, StringSplitOptions.None);

            return foldersAfterDir[0];
        }

        /// <summary>
        /// Looks exactly three levels deep: each subfolder of dirPath, then its PS3_GAME folder,
        /// then USRDIR, collecting ".BIN" files there. Files whose names begin with a dot are left
        /// out.
        /// </summary>
        private string[] loadPS3Games(string dirPath) {

            string[] directoryPaths = Directory.GetDirectories(dirPath);
            List<string> allGames = new List<string>();

            if (directoryPaths.Length != 0) {

                foreach (string ps3GameDirPath in directoryPaths) {
                    string[] gameDirPath = Directory.GetDirectories(ps3GameDirPath, "PS3_GAME");

                    foreach (string ps3GameDiscDirPath in gameDirPath) {

                        string[] usrDir = Directory.GetDirectories(ps3GameDiscDirPath, "USRDIR");

                        foreach (string curUsrDir in usrDir) {

                            string[] listBinaryExecs = Directory.GetFiles(curUsrDir, "*.BIN");

                            foreach (string curBinary in listBinaryExecs) {
                                if (Path.GetFileName(curBinary)[0] != '.') {
                                    allGames.Add(curBinary);
                                }
                            }
                        }
                    }
                }
            }

            return allGames.ToArray();

        }

        /// <summary>
        /// Looks one level deep: ".bin" files directly inside each subfolder of dirPath, leaving
        /// out names that start with a dot. Files in dirPath itself are not returned.
        /// </summary>
        private string[] loadPS1Games(string dirPath) {

            string[] directoryPaths = Directory.GetDirectories(dirPath);
            List<string> allGames = new List<string>();

            if (directoryPaths.Length != 0) {

                foreach (string ps1GameDirPath in directoryPaths) {

                    string[] listBinaryExecs = Directory.GetFiles(ps1GameDirPath, "*.bin");

                    foreach (string curBinary in listBinaryExecs) {
                        if (Path.GetFileName(curBinary)[0] != '.') {
                            allGames.Add(curBinary);
                        }
                    }

                }
            }

            return allGames.ToArray();
        }

        /// <summary>
        /// Collects ".rpx" files from a "code" folder inside each direct subfolder of dirPath; a
        /// subfolder without "code" adds nothing.
        /// </summary>
        private string[] loadCemuGames(string dirPath) {

           string[] directoryPaths = Directory.GetDirectories(dirPath);
            List<string> allGames = new List<string>();

            // just an interation through all games of the directory
            if (directoryPaths.Length != 0) {

                foreach (string gameDirectoryPath in directoryPaths) { 
                    string[] codeDir = Directory.GetDirectories(gameDirectoryPath, "code");

                    if (codeDir.Length != 0) {
                        Debug.WriteLine("has apt");
                        foreach (string dir in codeDir) {
                            string[] gameBinaries = Directory.GetFiles(dir, "*.rpx");
                            foreach (string gameBinary in gameBinaries) {
                                allGames.Add(gameBinary);
                            }
                        }
                    }
                }
            }
            return allGames.ToArray();
        }

        // reloop through every entry in the linked game files
        public bool isGamePathLinked(string path) {

            // Match is by equality or by either path containing the other, so "D:\Games" linked
            // also counts "D:\Games\PS1" as linked, and the reverse.
            string[] pathLinks = fetchFromSettingsFile("LinkedDirectories", "HiddenGames");

            foreach (string pathLine in pathLinks) {
                if (pathLine.Length > 2) {
                    string[] splitString = pathLine.Split('|');
                    string linkedPath = splitString[0];
                    string emulatorExec = splitString[1];

                    if (linkedPath == path || path.Contains(linkedPath) || linkedPath.Contains(path)) {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Adds a checkable entry under Display Games for one game folder; it starts unchecked only
        /// if the folder is listed under HiddenGames. Clicking it toggles hiding through
        /// hideGamesInDir.
        /// </summary>
        public void addViewGameToolstrips(string gameDir) {

            ToolStripMenuItem newMenuItem = new ToolStripMenuItem();
            newMenuItem.Text = gameDir;

            string[] hiddenGames = fetchFromSettingsFile("HiddenGames", "GameImages");
            if (hiddenGames.Length == 1) {
                Debug.WriteLine("no games to hide");
                hiddenGames = null;
                newMenuItem.Checked = true;
            }
            else {
                // Checked is reset to true for each non-matching entry and set to false and the
                // loop left on a match, so the final state reflects whether any hidden entry
                // equals gameDir.
                foreach(string gameToExclude in hiddenGames) {
                    if(gameToExclude == gameDir) {
                        newMenuItem.Checked = false;
                        break;
                    }
                    newMenuItem.Checked = true;
                }
            }

            newMenuItem.Click += new EventHandler(hideGamesInDir);
            displayGamesToolStripMenuItem.DropDownItems.Add(newMenuItem);
        }

        /// <summary>
        /// Removes at most one menu entry whose folder is no longer under GamePaths and then
        /// returns, because the item collection cannot change while foreach is still enumerating
        /// it. resetGameImages calls this once per entry so that every stale entry is removed.
        /// </summary>
        public void checkToolstripValidity() {

            string[] gamePaths = fetchFromSettingsFile("GamePaths", "EmulatorPaths");

            foreach (ToolStripMenuItem curDropdown in displayGamesToolStripMenuItem.DropDownItems) {
                bool isBeingDisplayed = false;
                foreach (string gamePath in gamePaths) {
                    if (curDropdown.Text == gamePath) {
                        isBeingDisplayed = true;
                    }
                }
                if (!isBeingDisplayed) {
                    displayGamesToolStripMenuItem.DropDownItems.Remove(curDropdown);
                    return;
                }
            }
        }

        /// <summary>
        /// Checked means shown: unchecking writes the folder at the end of the HiddenGames section
        /// (before the GameImages heading, skipped if already present), checking removes it, and
        /// the listing is then rebuilt.
        /// </summary>
        private void hideGamesInDir(object sender, EventArgs e) {

            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            if (menuItem.Checked) {
                menuItem.Checked = false;
                writeToSettingsFile(menuItem.Text, "GameImages", "HiddenGames");
            }
            else {
                removeLineFromSettings(menuItem.Text, "HiddenGames");
                menuItem.Checked = true;
            }
            resetGameImages();

        }

        private void checkForGameImages() {     // not an ideal implementation but works fine

            // The hierarchy is copied into a list first, so the walk is finished before any
            // picture box changes.
            var gChildren = GetControlHierarchy(MainPanel).ToList();

            foreach (Control curControl in gChildren) {
                if (curControl is gamePanel) {
                    gamePanel game = (gamePanel)curControl;
                    // Two sources are applied per game: files in Images whose base name equals the
                    // game's extensionless name, then entries under GameImages of the form
                    // "gamePath|imagePath", matched by the game path's base name. The GameImages
                    // entries are applied after the folder images, so they win.
                    string[] allFiles = { "*.jpg", "*.png" };

                    foreach (string curFileType in allFiles) {
                        string[] files = Directory.GetFiles("Images/", curFileType, SearchOption.TopDirectoryOnly);
                        string[] gamesWithCustomImages = fetchFromSettingsFile("GameImages", "ViewOptions");

                        if (files.Length != 0) {
                            // loop through all jpg and png files inside of the images folder
                            foreach (string file in files) {

                                // for every file name check against the current panel game name, if there is a match, set that image up (does not support duplicate game names) 
                                if (Path.GetFileNameWithoutExtension(file) == game.gameNameExtensionless) {
                                    Debug.WriteLine(file);
                                    Image gameImage = Image.FromFile(file);
                                    PictureBox gameImagePictureBox = game.gameImage;
                                    // The old image is disposed before it is replaced so repeated
                                    // rebuilds do not keep every earlier bitmap in memory.
                                    if (gameImagePictureBox.BackgroundImage != null) {
                                        gameImagePictureBox.BackgroundImage.Dispose();
                                    }
                                    gameImagePictureBox.Tag = file;
                                    gameImagePictureBox.BackgroundImage = gameImage;
                                    gameImagePictureBox.BackgroundImageLayout = ImageLayout.Stretch;
                                }
                                else if (game.gameImage.BackgroundImage == null) {
                                    Image gameImage = Image.FromFile("LocalResources/noGameImg.png");
                                    PictureBox gameImagePictureBox = game.gameImage;
                                    gameImagePictureBox.BackgroundImage = gameImage;
                                    // "noImg" in the picture box's Tag is what makes the
                                    // right-click menu offer "Add Game Icon" rather than "Change
                                    // Game Icon".
                                    gameImagePictureBox.Tag = "noImg";
                                    gameImagePictureBox.BackgroundImageLayout = ImageLayout.Stretch;
                                }
                            }
                        }

                        if (gamesWithCustomImages.Length != 0) {
                            foreach (string customImage in gamesWithCustomImages) {
                                if (customImage.Length > 2) {
                                    string[] splitString = customImage.Split('|');
                                    string gameName = Path.GetFileNameWithoutExtension(splitString[0]);
                                    string imageLoc = splitString[1];

                                    if (game.gameNameExtensionless == gameName) {
                                        Image pictureFile = Image.FromFile(imageLoc);
                                        PictureBox gameImagePictureBox = game.gameImage;
                                        if (gameImagePictureBox.BackgroundImage != null) {
                                            gameImagePictureBox.BackgroundImage.Dispose();
                                        }
                                        gameImagePictureBox.BackgroundImage = pictureFile;
                                        // The Tag holds the whole settings entry so addGameIcon
                                        // can remove exactly that line when the icon is changed.
                                        gameImagePictureBox.Tag = customImage;
                                        gameImagePictureBox.BackgroundImageLayout = ImageLayout.Stretch;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Breadth-first walk that yields root first and then every descendant, level by level; it
        /// is lazy, so callers that change the controls while walking take a list first.
        /// </summary>
        IEnumerable<Control> GetControlHierarchy(Control root) {
            var queue = new Queue<Control>();

            queue.Enqueue(root);

            do {
                Control control = queue.Dequeue();

                yield return control;

                if (control != null)
                    foreach (var child in control.Controls.OfType<Control>()) queue.Enqueue(child);
            } while (queue.Count > 0);
        }

        /// <summary>
        /// Returns the non-empty lines after the first line equal to delimeterLine1 (or from the
        /// file's start if that is empty) up to the next line equal to delimeterLine2. With an
        /// empty delimeterLine2, reading stops at the first blank line or the end of the file.
        /// Because each kept line gets a trailing newline, the split result always ends in an empty
        /// string: a section holding "D:\Games" returns ["D:\Games", ""], and an empty section
        /// returns [""].
        /// </summary>
        public string[] fetchFromSettingsFile(string delimeterLine1, string delimeterLine2) {

            bool shouldRead = false;
            string allLines = "";
            string line = "";

            StreamReader sr = new StreamReader(filePath);

            while ((line = sr.ReadLine()) != null) {

                if (line == delimeterLine1 || delimeterLine1 == "") {
                    shouldRead = true;
                }
                if (shouldRead && line != delimeterLine1 && line != delimeterLine2) {
                    if (line != "") {
                        allLines = allLines + line + "\n";
                    }
                }
                if (shouldRead && line == delimeterLine2) {
                    break;
                }
            }
            sr.Close();

            string[] lines = allLines.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            if (lines.Length == 0 || lines.Length == 1 && lines[0] == null) {
                return Array.Empty<string>();
            }
            return lines;
        }

        /// <summary>
        /// Inserts textToWrite just before the heading delimeterLine, which places it at the end of
        /// the section above that heading; with an empty delimeterLine it is added at the end of
        /// the file. When optionalDelemeterLine is given, the section from that heading to
        /// delimeterLine is read first and nothing is written if the text is already there. Lines
        /// equal to defaultDirectory are not copied back, and blank lines are dropped on rewrite.
        /// </summary>
        public void writeToSettingsFile(string textToWrite, string delimeterLine, string optionalDelemeterLine = "", bool append = false) { 

            if (optionalDelemeterLine != "") {
                string[] linesToCheck = fetchFromSettingsFile(optionalDelemeterLine, delimeterLine);
                if (linesToCheck != null) {
                    foreach (string line in linesToCheck) {
                        if (line == textToWrite) {
                            return;
                        }
                    }
                }
            }

            string allLines = string.Empty;
            StreamReader sr = new StreamReader(filePath);
            string curReadLine;

            while ((curReadLine = sr.ReadLine()) != null) {
                if (curReadLine == delimeterLine && delimeterLine != "") {
                    allLines = allLines + textToWrite + "\n";
                }

                if (curReadLine != defaultDirectory) {
                    allLines = allLines + curReadLine + "\n";
                }
            }
            sr.Close();

            if (delimeterLine == "") {
                allLines += textToWrite;
            }

            string[] lines = allLines.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            // The rebuilt file is written whole; append is passed straight to StreamWriter, and
            // all calls here use the default false, which overwrites the file.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, append)) {

                foreach (string curLine in lines) {
                    if (curLine != "" && curLine != "\n") {
                        sw.WriteLine(curLine);
                    }

                }
                sw.Close();
            }
        }

        private bool hasSettings() {

            return File.Exists(filePath);

        }

        /// <summary>
        /// Flow for adding a folder: record it at the end of GamePaths (skipped if already listed),
        /// rebuild the listing, and open the link window only if no link already covers the folder.
        /// </summary>
        private void openGameDirectory(object sender, EventArgs e) {

            selectedPathToAdd = string.Empty;

            var folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            // Opens at the first DefaultDirectory entry.
            folderBrowserDialog1.SelectedPath = fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];

            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK) {

                writeToSettingsFile(folderBrowserDialog1.SelectedPath, "EmulatorPaths", "GamePaths");

                selectedPathToAdd = folderBrowserDialog1.SelectedPath;
                resetGameImages();

                if (isGamePathLinked(selectedPathToAdd)) {
                    return;
                }

                selectEmulatorToLinkDialogue(this);
            }
        }

        /// <summary>
        /// Builds the link window from the EmulatorPaths section, one button per emulator, and
        /// disables this form until confirmLink or closeWindow runs. The confirm button stays
        /// hidden until an emulator is picked in selectObject, so selectedExecutableToLink is set
        /// before confirmLink can run. tempForm is used only for the settings read.
        /// </summary>
        public void selectEmulatorToLinkDialogue(HomeForm tempForm) {

            string[] emulatorPathsFetch = tempForm.fetchFromSettingsFile("EmulatorPaths", "LinkedDirectories");    // fetch all emulator paths from the settings file

            linkForm = new LinkGameDirectoryToEmulatorForm();   // initialize the link window             

            linkForm.ConfirmButton.Hide();
            linkForm.ConfirmButton.Click += new EventHandler(confirmLink);


            // The "Add New Emulator" button takes the first slot at the top, which is why
            // openCount is raised before the emulator buttons are added.
            Button btn = new System.Windows.Forms.Button();
            btn.Text = "Add New Emulator";

            btn.BackColor = System.Drawing.Color.FromArgb(3, 25, 38);
            btn.ForeColor = System.Drawing.SystemColors.Control;

            btn.Parent = linkForm.EmulatorListPanel;
            btn.Width = linkForm.EmulatorListPanel.Size.Width;
            btn.Click += new EventHandler(addEmuToDir);

            openCount += 1;

            if (emulatorPathsFetch.Length == 0 || emulatorPathsFetch.Length == 1 && emulatorPathsFetch[0] == "") {     

            }
            else {
                foreach (string emuPath in emulatorPathsFetch) {
                    Debug.WriteLine(emuPath);
                    if (emuPath != null && emuPath != "") {
                        addButtonToPanel(emuPath);
                    }
                    else {
                        Debug.WriteLine("nullpath");
                    }
                }
            }

            linkForm.CancelButton.Click += new EventHandler(closeWindow);
            linkForm.Show();
            Enabled = false;
        }

        /// <summary>
        /// Stores "selectedPathToAdd|emulator" at the end of the LinkedDirectories section (just
        /// before the HiddenGames heading), then closes the window and rebuilds the listing so the
        /// new emulator icons appear.
        /// </summary>
        private void confirmLink(object sender, EventArgs e) {

            string emulatorPath = (string)selectedExecutableToLink.Tag;

            string pathToWrite = selectedPathToAdd + "|" + emulatorPath;
            writeToSettingsFile(pathToWrite, "HiddenGames");

            Enabled = true;
            addLineToDebugger("All games located in [ " + selectedPathToAdd + " ] are now linked to [ " + emulatorPath + " ]", System.Drawing.Color.White);
            linkForm.Close();
            BringToFront();
            openCount = 0;
            disposeGamePanels();
            MainPanel.Controls.Clear();
            resetGameImages();
        }

        /// <summary>
        /// Places each button in the slot given by openCount: with button height h, slot 2 lands at
        /// y = 2 * 5 + 2 * h, so buttons are stacked with a 5-pixel gap. addEmuToDir also calls
        /// this, adding the new emulator below the existing ones.
        /// </summary>
        private void addButtonToPanel(string emuPath) {
            Button btn = new System.Windows.Forms.Button();
            btn.Parent = linkForm.EmulatorListPanel;
            btn.Width = linkForm.EmulatorListPanel.Size.Width;
            btn.Tag = emuPath;
            btn.BackColor = System.Drawing.Color.FromArgb(3, 25, 38);
            btn.ForeColor = System.Drawing.SystemColors.Control;

            Icon emulatorIcon = Icon.ExtractAssociatedIcon(emuPath);
            PictureBox image = new PictureBox();
            image.Size = new Size(btn.Size.Width, btn.Size.Width);
            // The button image is the executable's associated icon resized to a square the width
            // of the button.
            btn.Image = Bitmap.FromHicon(new Icon(emulatorIcon, new Size(image.Size.Width, image.Size.Height)).Handle);
            btn.ImageAlign = ContentAlignment.MiddleRight;
            btn.TextAlign = ContentAlignment.MiddleLeft;
            btn.Text = Path.GetFileName(emuPath);

            btn.Click += new EventHandler(selectObject);

            btn.Location = new System.Drawing.Point(0, (5 * openCount) + btn.Size.Height * openCount);

            btn.BringToFront();
            btn.Show();
            openCount += 1;
        }

        /// <summary>
        /// Same path as the File menu's Add Emulator, but also adds a button to the open link
        /// window. The path is compared with every EmulatorPaths entry, and a new one goes at the
        /// end of that section (before the LinkedDirectories heading).
        /// </summary>
        private void addEmuToDir(object sender, EventArgs e) {

            var openDialog1 = new System.Windows.Forms.OpenFileDialog();
            openDialog1.InitialDirectory = fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];
            DialogResult result = openDialog1.ShowDialog();

            if (result == DialogResult.OK) {
                string selectPath = openDialog1.FileName;
                string selectSafePath = openDialog1.SafeFileName;
                // Removing the file name from the full path leaves the containing folder with its
                // trailing separator.
                string directoryPath = selectPath.Replace(selectSafePath, "");


                if (File.Exists(directoryPath)) {

                    addLineToDebugger("Failed to find emulator", System.Drawing.Color.Red);

                }
                else {

                    string[] emulatorPaths = fetchFromSettingsFile("EmulatorPaths", "LinkedDirectories");

                    foreach (string emulatorPath in emulatorPaths) {

                        if (selectPath == emulatorPath) {

                            addLineToDebugger("Emulator has already been added", System.Drawing.Color.Yellow);
                            return;

                        }
                    }

                    writeToSettingsFile(selectPath, "LinkedDirectories", "EmulatorPaths");

                    addLineToDebugger("Emulator added to list", System.Drawing.Color.White);
                    addButtonToPanel(selectPath);
                }
            }
        }

        /// <summary>
        /// The previous button takes the clicked button's current colour before the highlight
        /// moves; clicking the selected button again leaves it highlighted.
        /// </summary>
        private void selectObject(object sender, EventArgs e) {

            Button button = (Button)sender;

            if (selectedExecutableToLink == null) {
                selectedExecutableToLink = button;
                selectedExecutableToLink.BackColor = System.Drawing.Color.FromArgb(70, 129, 137);
            }

            else {
                selectedExecutableToLink.BackColor = button.BackColor;
                selectedExecutableToLink = button;
                selectedExecutableToLink.BackColor = System.Drawing.Color.FromArgb(70, 129, 137);
            }
            linkForm.ConfirmButton.Show();
        }

        /// <summary>
        /// Cancelling the link window re-enables the form and resets the slot counter so the next
        /// window starts from the top again.
        /// </summary>
        private void closeWindow(object sender, EventArgs e) {
            linkForm.Dispose();
            Enabled = true;
            openCount = 0;
            BringToFront();
        }
        
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// Removes every DefaultDirectory entry that differs from the chosen folder, then writes
        /// the chosen folder at the end of that section, just before the GamePaths heading.
        /// </summary>
        private void ChangeDefaultDirectory(object sender, EventArgs e) {

            var folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];

            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK) {

                // remove the old default directory
                string[] oldDefaultDir = fetchFromSettingsFile("DefaultDirectory", "GamePaths");

                foreach (string curDefDir in oldDefaultDir) {
                    if (curDefDir == folderBrowserDialog1.SelectedPath) {
                        addLineToDebugger("Default Directory Is Already [  " + folderBrowserDialog1.SelectedPath + "  ]", System.Drawing.Color.Yellow);
                    }
                    else {
                        removeLineFromSettings(curDefDir, "DefaultDirectory");
                    }
                }

                writeToSettingsFile(folderBrowserDialog1.SelectedPath, "GamePaths");
                addLineToDebugger("Default Directory Changed To [  " + folderBrowserDialog1.SelectedPath + "  ]", System.Drawing.Color.White);
            }
        }

        /// <summary>
        /// Adds the chosen executable at the end of EmulatorPaths unless the same full path is
        /// already listed there; nothing is linked at this point.
        /// </summary>
        private void openEmulatorDirectory(object sender, EventArgs e) {
            var openDialog1 = new System.Windows.Forms.OpenFileDialog();
            openDialog1.InitialDirectory = fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];
            DialogResult result = openDialog1.ShowDialog();

            if (result == DialogResult.OK) {

                string selectPath = openDialog1.FileName;
                string selectSafePath = openDialog1.SafeFileName;
                string directoryPath = selectPath.Replace(selectSafePath, "");


                // The error is shown only when File.Exists is true for the selected path with its
                // file name removed.
                if (File.Exists(directoryPath)) {
                    MessageBox.Show("failed to add Emulator : Cannot find emulator executable at [" + selectPath + ", please select another directory ", "Error");
                }
                else {

                    string[] emulatorPaths = fetchFromSettingsFile("EmulatorPaths", "LinkedDirectories");

                    foreach (string emulatorPath in emulatorPaths) {

                        if (selectPath == emulatorPath) {

                            addLineToDebugger("Emulator already had been added", System.Drawing.Color.Yellow);
                            return;

                        }
                    }

                    writeToSettingsFile(selectPath, "LinkedDirectories", "EmulatorPaths");
                    addLineToDebugger("Emulator added to list", System.Drawing.Color.White);
                }
            }
        }

        /// <summary>
        /// Finds the first LinkedDirectories entry whose folder equals, contains or is contained in
        /// the game's folder, and starts that emulator with the game's full path. If no entry
        /// matches, the link window opens for the game's own folder instead, which is also how the
        /// right-click "Link Emulator" button works.
        /// </summary>
        private void bootGame(object sender, EventArgs e) {

            string[] directoriesWithKeys = fetchFromSettingsFile("LinkedDirectories", "HiddenGames");
            gamePanel game = (gamePanel)sender;    // casts the parent control to the component, allowing access to the game details (like typeOfGame for checking for cemu games)
            string path = "";

            foreach (string keyValuePair in directoriesWithKeys) {
                if (keyValuePair != "" & keyValuePair != " ") {
                    string[] splitString = keyValuePair.Split('|');
                    path = splitString[0];
                    string emulatorPath = splitString[1];

                    if (path == game.gameFileDirectory || path.Contains(game.gameFileDirectory) || game.gameFileDirectory.Contains(path)) {

                        // UseShellExecute false runs the executable directly, so FileName must be
                        // the emulator itself and not a document.
                        ProcessStartInfo procStartInfo = new ProcessStartInfo {
                            UseShellExecute = false,
                            FileName = emulatorPath
                        };

                        // Wii U games are passed with "-g" and the emulator's own folder as
                        // working directory. For example, a game at "D:\WiiU\Game\code\a.rpx"
                        // gives Arguments: -g "D:\WiiU\Game\code\a.rpx".
                        if (game.typeOfGame == GameType.WiiU) { // loads in cemu
                            Debug.WriteLine("is cemu");
                            procStartInfo.WorkingDirectory = Path.GetDirectoryName(emulatorPath);
                            procStartInfo.Arguments = "-g \"" + Path.Combine(game.gameFileDirectory, game.gameFileName) + "\"";
                        }
                        else if (game.typeOfGame == GameType.PS1) { // loads in psx
                            procStartInfo.WorkingDirectory = Path.GetDirectoryName(emulatorPath);
                            procStartInfo.Arguments = "\"" + Path.Combine(game.gameFileDirectory, game.gameFileName) + "\"";
                        }
                        else {
                            procStartInfo.Arguments = "\"" + Path.Combine(game.gameFileDirectory, game.gameFileName) + "\"";
                        }

                        try {
                            Process proc = Process.Start(procStartInfo);
                            if (proc != null) {
                                // Close only releases this process handle; the emulator keeps
                                // running.
                                proc.Close();
                            }
                        }
                        catch (Exception ex) {
                            Debug.WriteLine(ex.Message);
                            addLineToDebugger("Failed to boot : " + game.gameFileName, System.Drawing.Color.Red);
                            return;
                        }

                        string line = "Booting : " + game.gameFileName;

                        addLineToDebugger(line, System.Drawing.Color.Green);

                        return;
                    }
                }
                else {

                }
            }

            path = game.gameFileDirectory;
            selectedPathToAdd = path;

            selectEmulatorToLinkDialogue(this);
            Debug.WriteLine("missing link");
        }

        private void openEmulatorPathSelector(object sender, EventArgs e) {
            new EmulatorPathSelector().Show();
        }

        private void DisplayHelp(object sender, EventArgs e) {
            // Help here is the help form class, not the Help toolbar button field of the same
            // name.
            Help tempform = new Help();
            tempform.BringToFront();
            tempform.Show();
        }

        /// <summary>
        /// The number chooses what the removal window lists: 0 game directories, 1 emulator files,
        /// 2 links.
        /// </summary>
        private void RemoveGameDir(object sender, EventArgs e) {
            RemoveDirForm tempForm = new RemoveDirForm(0, this);
        }

        private void RemoveEmulatorFile(object sender, EventArgs e) {
            RemoveDirForm tempForm = new RemoveDirForm(1, this);
        }

        private void removeLinkedDir(object sender, EventArgs e) {
            RemoveDirForm tempForm = new RemoveDirForm(2, this);
        }

        private void setupMovingTextTimer() {
            loopTimer = new System.Timers.Timer();
            // Ticks every 45 ms, so a title moves about 22 pixels a second; the timer starts
            // disabled and is only switched on by hoverText.
            loopTimer.Interval = 45;
            loopTimer.Enabled = false;
            loopTimer.Elapsed += loopTimerEvent;
            loopTimer.AutoReset = true;
        }

        /// <summary>
        /// Puts the title back where it started, from the point saved in its Tag, and stops the
        /// timer; disposeGamePanels calls it with a null sender so no label stays referenced once
        /// the panels go.
        /// </summary>
        private void leaveTextHover(object sender, EventArgs e) {
            if (movingText != null) {
                Debug.WriteLine("left hover");
                loopTimer.Enabled = false;
                movingText.Location = (System.Drawing.Point)movingText.Tag;
                movingText.Tag = null;
                movingText = null;
            }
        }

        /// <summary>
        /// Starts scrolling the hovered tile's title only when no other title is scrolling, saving
        /// its start point in the label's Tag.
        /// </summary>
        private void hoverText(object sender, EventArgs e) {
            if (sender is gamePanel) {
                gamePanel game = (gamePanel)sender;
                if (movingText == null) {
                    Debug.WriteLine("found hover");
                    movingText = game.displayText;
                    movingText.Tag = movingText.Location;
                    loopTimer.Enabled = true;
                }

                else {
                    // do nothing
                }
            }
            else {                              // delegate the hovering to the gamepanel for more flexability when adding buttons to it later
                if (movingText != null) {

                    loopTimer.Enabled = false;
                    movingText = null;
                    movingText.Tag = null;

                }
            }
        }

        /// <summary>
        /// Moves the title one pixel left per tick on the UI thread via Invoke. The null checks
        /// inside the lambdas matter because leaveTextHover can clear movingText on the UI thread
        /// between the tick and the invoked call.
        /// </summary>
        private void loopTimerEvent(Object source, ElapsedEventArgs e) {
            if (movingText != null) {
                movingText.Invoke(new Action(() => { if (movingText != null) { movingText.Location = new System.Drawing.Point(movingText.Location.X - 1, movingText.Location.Y); } }));


                if (movingText != null && movingText.Parent is gamePanel) {
                    gamePanel game = (gamePanel)movingText.Parent;
                    // Resets once the text's end has scrolled into view: for a 300-pixel title on
                    // a 150-pixel tile, that is when X drops below -150.
                    if (movingText.Location.X < -(movingText.Size.Width - game.Size.Width)) {
                        movingText.Invoke(new Action(() => { if (movingText != null) { movingText.Location = (System.Drawing.Point)movingText.Tag; } }));
                    }
                }
            }
        }

        /// <summary>
        /// A right click opens the context menu at the cursor, converted to MainPanel coordinates,
        /// and then selects the game by calling this handler again as a left click.
        /// </summary>
        private void gameClick(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {
                gamePanel game = (gamePanel)sender;
                if (selectedGameMenu == null) {
                    createRightClickMenu(game, MainPanel.PointToClient(Cursor.Position));
                }
                else {
                    createRightClickMenu(game, MainPanel.PointToClient(Cursor.Position));
                }
                gameClick(game, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
            else if (e.Button == MouseButtons.Left) {
                if (sender is gamePanel) {
                    gamePanel game = (gamePanel)sender;
                    if (selectedGame == null) {
                        selectedGame = game;
                        // Hovering has usually already highlighted the panel and stored its real
                        // colour in Tag; this check keeps that saved colour from being replaced by
                        // the highlight colour.
                        if (selectedGame.BackColor != System.Drawing.Color.FromArgb(70, 129, 137)) {
                            selectedGame.Tag = selectedGame.BackColor;
                            selectedGame.BackColor = System.Drawing.Color.FromArgb(70, 129, 137);
                        }

                    }

                    else {
                        if (selectedGame == game) {
                            Debug.WriteLine("Boot");

                        }
                        else {
                            // Restores the previously selected panel from the colour saved in its
                            // Tag before moving the highlight.
                            selectedGame.BackColor = (Color)selectedGame.Tag;
                            Debug.WriteLine(selectedGame.Name);
                            selectedGame = game;
                            Debug.WriteLine(selectedGame.Name);
                            selectedGame.BackColor = System.Drawing.Color.FromArgb(70, 129, 137);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a small overlay panel of 175-pixel-wide buttons, each 43 pixels high (175 / 4),
        /// stacked at y = 0, 43 and 86. Both "Boot" and "Link Emulator" call bootGame, which boots
        /// when a link exists and opens the link window when it does not.
        /// </summary>
        private void createRightClickMenu(gamePanel panel, System.Drawing.Point menuLocation) {
            if (selectedGameMenu != null) {
                selectedGameMenu.Dispose();
            }
            Debug.WriteLine("rclk");
            var menuPanel = new Panel();

            menuPanel.Size = new Size(175, 0);

            menuPanel.BackColor = System.Drawing.Color.FromArgb(3, 25, 38);
            menuPanel.ForeColor = System.Drawing.SystemColors.Control;

            // Keeps the menu inside MainPanel horizontally: a click at x = 900 in a 1008-wide
            // panel moves the menu to x = 833.
            if (menuLocation.X + menuPanel.Width > MainPanel.Width) {
                menuLocation.X = MainPanel.Width - menuPanel.Width;
            }

            menuPanel.Location = menuLocation;
            menuPanel.AutoSizeMode = AutoSizeMode.GrowOnly;
            menuPanel.AutoSize = true;

            System.Drawing.Size menuButtonSize = new Size(menuPanel.Size.Width, menuPanel.Size.Width / 4);

            var bootButton = new Button();
            bootButton.Size = menuButtonSize;
            bootButton.ForeColor = System.Drawing.SystemColors.Control;

            if (isGamePathLinked(panel.gameFileDirectory)) {                                        // if the emulator is linked
                bootButton.Text = "Boot";
            }

            else {
                bootButton.Text = "Link Emulator";
            }
            bootButton.Click += (sender, e) => bootGame(panel, EventArgs.Empty);

            var setGameIcon = new Button();
            setGameIcon.Size = menuButtonSize;
            setGameIcon.Location = new System.Drawing.Point(0, setGameIcon.Height);

            if ((string)panel.gameImage.Tag == "noImg") {
                setGameIcon.Text = "Add Game Icon";
            }

            else {
                setGameIcon.Text = "Change Game Icon";
            }
            setGameIcon.Click += (sender, e) => addGameIcon(panel, EventArgs.Empty);

            menuPanel.Controls.Add(bootButton);
            menuPanel.Controls.Add(setGameIcon);

            // The location button is offered only when the game's folder still exists on disk.
            if (Directory.Exists(panel.gameFileDirectory)) {
                var viewLocationButton = new Button();
                viewLocationButton.Size = menuButtonSize;
                viewLocationButton.Location = new System.Drawing.Point(0, setGameIcon.Height * 2);
                viewLocationButton.Text = "View Game Location";
                viewLocationButton.Click += (sender, e) => viewFileLocation(panel, EventArgs.Empty);

                menuPanel.Controls.Add(viewLocationButton);
            }


            MainPanel.Controls.Add(menuPanel);
            menuPanel.BringToFront();
            selectedGameMenu = menuPanel;

            // The vertical check runs after the buttons are added, because AutoSize grows the
            // panel only then; the menu is pushed up so its bottom edge stays inside MainPanel.
            if (menuLocation.Y + menuPanel.Height > MainPanel.Height) {
                menuPanel.Location = new System.Drawing.Point(menuPanel.Location.X, MainPanel.Height - menuPanel.Height);
            }

        }

        /// <summary>
        /// Removes the line stored in the picture box's Tag from below the GameImages heading, then
        /// stores "gameFullPath|imageFile" at the end of GameImages (before ViewOptions, skipped if
        /// already present) and re-applies images without rebuilding the panels.
        /// </summary>
        private void addGameIcon(object sender, EventArgs e) {
            if (sender is gamePanel) {
                gamePanel game = (gamePanel)sender;

                if ((string)game.gameImage.Tag != "noImg") {
                    removeLineFromSettings((string)game.gameImage.Tag, "GameImages");
                }


                var openDialog = new System.Windows.Forms.OpenFileDialog();
                openDialog.InitialDirectory = fetchFromSettingsFile("DefaultDirectory", "GamePaths")[0];
                DialogResult result = openDialog.ShowDialog();

                if (result == DialogResult.OK) {

                    string gameImageLine = Path.Combine(game.gameFileDirectory, game.gameFileName) + "|" + openDialog.FileName;
                    writeToSettingsFile(gameImageLine, "ViewOptions", "GameImages");
                    checkForGameImages();
                }
            }
        }

        private void viewFileLocation(object sender, EventArgs e) {
            if (sender is gamePanel) {
                gamePanel game = (gamePanel)sender;

                // explorer.exe is started with the game's folder in quotes so paths with spaces
                // open as one argument.
                ProcessStartInfo procStartInfo = new ProcessStartInfo {
                    UseShellExecute = false,
                    FileName = "explorer.exe",
                    Arguments = "\"" + game.gameFileDirectory + "\""
                };

                Process proc = Process.Start(procStartInfo);

                if (proc != null) {
                    proc.Close();
                }
            }
        }

        // the panels of the last listing, with the images they show, are disposed before the list is cleared
        private void disposeGamePanels() {
            leaveTextHover(null, EventArgs.Empty);
            // Skip(1) leaves MainPanel itself alone, and the hierarchy is copied into a list first
            // because disposing a control also removes it from its parent's collection.
            foreach (Control curControl in GetControlHierarchy(MainPanel).Skip(1).ToList()) {
                if (curControl.BackgroundImage != null) {
                    curControl.BackgroundImage.Dispose();
                }
                curControl.Dispose();
            }
        }

        /// <summary>
        /// Full rebuild: every panel is disposed, the layout counters reset to zero, MainPanel
        /// resized between the toolbar and the status bar when that bar is shown, stale folder menu
        /// entries pruned, every non-hidden game folder rescanned, and the extension setting
        /// re-applied to the new labels.
        /// </summary>
        public void resetGameImages() {
            disposeGamePanels();
            MainPanel.Controls.Clear();
            gameFileCount = 0;
            vertPos = 0;

            string[] gamePaths = fetchFromSettingsFile("GamePaths", "EmulatorPaths");
            string[] hiddenGames = fetchFromSettingsFile("HiddenGames", "GameImages");

            if (hiddenGames.Length == 1) {
                Debug.WriteLine("no games to hide");
                hiddenGames = null;
            }
            

            if (displayStatusBar) {
                MainPanel.Width = Width - SystemInformation.VerticalScrollBarWidth;
                MainPanel.Height = debugBar.Location.Y - toolStrip1.Height;
            }

            // checkToolstripValidity removes at most one entry per call, so calling it once per
            // entry is enough to clear every stale one.
            int loopCount = displayGamesToolStripMenuItem.DropDownItems.Count;
            for (int i = 0; i < loopCount; i++) {
                checkToolstripValidity();
            }

            if (gamePaths.Length != 0) {
                foreach (string gamePath in gamePaths) {
                    if (gamePath != "") {
                        loadFilesFromDirectories(gamePath, null, hiddenGames);
                    }
                }
            }
            gameExtensions();
        }

        private void HomeForm_Resize(object sender, EventArgs e) {
            // Skipped while sortGames is moving panels and while the form is not yet visible,
            // since the constructor loads the games itself.
            if (!isSorting && Visible) { resetGameImages(); }
        }

        private void ResizeIcons(object sender, EventArgs e) {
            resetGameImages();
        }

        /// <summary>
        /// Both the List and Grid items use this handler, so each click flips the mode whichever
        /// item was chosen. The old word is removed from below ViewOptions and the new one added at
        /// the end of the file, and the size bar is shown only in grid mode.
        /// </summary>
        private void SwitchIconDisplayType(object sender, EventArgs e) {
            if (!displayAsList) {
                gridToolStripMenuItem.Checked = false;
                listToolStripMenuItem.Checked = true;
                displayAsList = true;
                removeLineFromSettings("Grid", "ViewOptions");
                writeToSettingsFile("List", "", "ViewOptions");
                label1.Hide();
                SizeBar.Hide();
            }
            else {
                gridToolStripMenuItem.Checked = true;
                listToolStripMenuItem.Checked = false;
                displayAsList = false;
                removeLineFromSettings("List", "ViewOptions");
                writeToSettingsFile("Grid", "", "ViewOptions");
                label1.Show();
                SizeBar.Show();
            }
            resetGameImages();
        }

        /// <summary>
        /// Wired to both MouseEnter and MouseLeave, so each call toggles: entering saves the
        /// panel's colour in Tag and highlights it, leaving restores it. The selected game is left
        /// alone so it stays highlighted, and an open context menu closes when the pointer reaches
        /// a different game.
        /// </summary>
        private void hoverGame(object sender, EventArgs e) {
            if (sender is gamePanel) {
                gamePanel game = (gamePanel)sender;

                if (selectedGameMenu != null && game != selectedGame) {
                    selectedGameMenu.Dispose();
                    selectedGameMenu = null;
                }

                if (game.BackColor == System.Drawing.Color.FromArgb(70, 129, 137) && game.Tag != null && game != selectedGame) {
                    game.BackColor = (Color)game.Tag;
                    game.Tag = null;
                }
                else {
                    if (game != selectedGame) {
                        game.Tag = game.BackColor;
                        game.BackColor = System.Drawing.Color.FromArgb(70, 129, 137);
                    }
                }
            }
        }

        private void FullScreenTabClick(object sender, EventArgs e) {
            fullscreen();
        }

        /// <summary>
        /// Maps fullscreen to a maximized window and records it as "Fullscreen" under ViewOptions,
        /// so loadViewSettings maximizes the window on the next start.
        /// </summary>
        private void fullscreen() {

            if (isFullscreen) {
                isFullscreen = false;
                WindowState = FormWindowState.Normal;
                removeLineFromSettings("Fullscreen", "ViewOptions");
            }
            else {
                WindowState = FormWindowState.Maximized;
                isFullscreen = true;
                writeToSettingsFile("Fullscreen", "", "ViewOptions");
            }
            fullScreenF12ToolStripMenuItem.Checked = isFullscreen;
        }

        /// <summary>
        /// F12 toggles fullscreen, Enter boots the selected game and F11 toggles the status bar;
        /// the null sender tells statusBarClick to flip the menu check itself.
        /// </summary>
        private void checkForKeyCode(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.F12) {
                fullscreen();
            }

            else if (e.KeyCode == Keys.Enter) {
                if (selectedGame != null) {
                    bootGame(selectedGame, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.F11) {
                statusBarClick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mode 1 compares the first character of each panel's Name (its file name), upper-cased
        /// for letters, and swaps the two panels' Location values when the first is greater. Digits
        /// come before letters because '3' is 51 and 'A' is 65. Only positions move; the controls
        /// keep their order in MainPanel.Controls. Mode 0 simply rebuilds the listing in load
        /// order.
        /// </summary>
        private void sortGames() {
            isSorting = true;
            if (sortMode == 0) {
                resetGameImages();
            }
            else if (sortMode == 1) {

                var gChildren = GetControlHierarchy(MainPanel).ToList();

                for (int w = 0; w < gChildren.Count; w++) {


                    for (int e = 0; e < gChildren.Count; e++) {

                        if (gChildren[w] is gamePanel && gChildren[e] is gamePanel) {
                            char a = 'z';
                            char b = 'z';

                            if (char.IsDigit(gChildren[w].Name[0])) {
                                a = gChildren[w].Name[0];
                            }

                            else {
                                a = char.ToUpper(gChildren[w].Name[0]);
                            }

                            if (char.IsDigit(gChildren[e].Name[0])) {
                                b = gChildren[e].Name[0];
                            }

                            else {
                                b = char.ToUpper(gChildren[e].Name[0]);
                            }

                            if (a > b) {
                                Debug.WriteLine(gChildren[w].Name + " 2: " + gChildren[e].Name);
                                System.Drawing.Point movingLoc = new System.Drawing.Point(gChildren[w].Location.X, gChildren[w].Location.Y);
                                gChildren[w].Location = new System.Drawing.Point(gChildren[e].Location.X, gChildren[e].Location.Y);
                                gChildren[e].Location = new System.Drawing.Point(movingLoc.X, movingLoc.Y);
                                gChildren = GetControlHierarchy(MainPanel).ToList();
                            }
                        }
                    }
                }
            }
            else {

            }
            isSorting = false;
        }

        /// <summary>
        /// Applies each word found under ViewOptions up to the first blank line or the end of the
        /// file. label1 and SizeBar are visible from the designer, so only "List" has to hide them.
        /// </summary>
        private void loadViewSettings() {
            // get the details from the settings file
            string[] settingList = fetchFromSettingsFile("ViewOptions", "");

            // for each setting in settingList, check its value
            foreach (string curSetting in settingList) {

                // Entries of two characters or fewer are skipped, which drops the trailing empty
                // string from the fetch.
                if (curSetting.Length > 2) {
                    if (curSetting == "Grid") {
                        displayAsList = false;
                        gridToolStripMenuItem.Checked = true;
                        listToolStripMenuItem.Checked = false;
                    }

                    else if (curSetting == "List") {
                        displayAsList = true;
                        gridToolStripMenuItem.Checked = false;
                        listToolStripMenuItem.Checked = true;
                        label1.Hide();
                        SizeBar.Hide();
                    }
                    else if (curSetting == "Extensions") {
                        displayGameExtensions = true;
                        gameExtensions();
                    }
                    else if (curSetting == "NoExtension") {
                        displayGameExtensions = false;
                        gameExtensions();
                    }
                    else if (curSetting == "Fullscreen") {
                        WindowState = FormWindowState.Maximized;
                    }
                    else if (curSetting == "NoStatusBar") {
                        displayStatusBar = false;
                        statusBarToolStripMenuItem.Checked = false;
                        setStatusBar();
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies the extension setting to every game panel's label and syncs the menu check;
        /// PS3 games show their game folder name in both modes.
        /// </summary>
        private void gameExtensions() {

            var gChildren = GetControlHierarchy(MainPanel).ToList();

            showFileExtensionsToolStripMenuItem.Checked = displayGameExtensions;

            foreach (Control curControl in gChildren) {

                if (curControl is gamePanel) {
                    gamePanel game = (gamePanel)curControl;
                    if (displayGameExtensions == false) {
                        if (game.typeOfGame == GameType.PS3) {
                            game.displayText.Text = getPS3GameName(game.gameFileDirectory, game.ps3Loc);
                        }
                        else {
                            game.displayText.Text = game.gameNameExtensionless;
                        }
                    }

                    else {

                        if (game.typeOfGame == GameType.PS3) {
                            game.displayText.Text = getPS3GameName(game.gameFileDirectory, game.ps3Loc);
                        }
                        else {
                            game.displayText.Text = game.gameFileName;
                        }
                    }
                }
            }
        }

        private void SortByNone(object sender, EventArgs e) {
            sortMode = 0;
            sortGames();
        }

        private void sortAZ(object sender, EventArgs e) {
            sortMode = 1;
            sortGames();
        }

        private void sortLink(object sender, EventArgs e) {
            sortMode = 2;
            sortGames();

        }

        /// <summary>
        /// CheckOnClick has already flipped the menu check when Click runs, so the new state is
        /// read from it and then saved under ViewOptions, replacing the opposite word.
        /// </summary>
        private void fileExtensionToolbarClick(object sender, EventArgs e) {

            if (sender == showFileExtensionsToolStripMenuItem) {

                displayGameExtensions = showFileExtensionsToolStripMenuItem.Checked;

                if (displayGameExtensions) {
                    removeLineFromSettings("NoExtension", "ViewOptions");
                    writeToSettingsFile("Extensions", "", "ViewOptions");
                }
                else {
                    removeLineFromSettings("Extensions", "ViewOptions");
                    writeToSettingsFile("NoExtension", "", "ViewOptions");

                }

                gameExtensions();
            }

        }

        /// <summary>
        /// The menu item flips its own check through CheckOnClick; the close label and the F11 key
        /// (null sender) do not, so the check is flipped here for them before the state is read.
        /// </summary>
        private void statusBarClick(object sender, EventArgs e) {
            if (sender is Label || sender == null) {
                if (statusBarToolStripMenuItem.Checked) {
                    statusBarToolStripMenuItem.Checked = false;
                }
                else {
                    statusBarToolStripMenuItem.Checked = true;
                }
            }

            displayStatusBar = statusBarToolStripMenuItem.Checked;
            setStatusBar();
        }

        /// <summary>
        /// Hiding saves MainPanel's size in its Tag, lets it fill the form and records
        /// "NoStatusBar". Showing acts only when a size was saved: it restores it, shows the bar,
        /// fits MainPanel above it and removes "NoStatusBar" from the settings.
        /// </summary>
        private void setStatusBar() {
            if (displayStatusBar) {
                if (MainPanel.Tag != null) {
                    MainPanel.Dock = DockStyle.None;
                    MainPanel.Size = (Size)MainPanel.Tag;
                    debugBar.Show();
                    MainPanel.Width = Width - SystemInformation.VerticalScrollBarWidth;
                    MainPanel.Height = debugBar.Location.Y - toolStrip1.Height;
                    removeLineFromSettings("NoStatusBar", "ViewOptions");
                }
            }
            else {
                MainPanel.Tag = MainPanel.Size;
                MainPanel.Dock = DockStyle.Fill;
                debugBar.Hide();
                writeToSettingsFile("NoStatusBar", "", "ViewOptions");
            }
        }

        private void addLineToDebugger(string text, System.Drawing.Color txtColor) {

            int totalLength = 0;
            int lineGap = 1;
           
            var gChildren = GetControlHierarchy(debugBarTextPanel).ToList();

            foreach (Control child in gChildren) {
                if (child is Label) {
                    totalLength += child.Height;
                }

            }

            Label newDebugLine = new Label();
            newDebugLine.Text = text;
            newDebugLine.ForeColor = txtColor;
            newDebugLine.Width = debugBarTextPanel.Width - SystemInformation.VerticalScrollBarWidth;
            newDebugLine.Location = new System.Drawing.Point(0, totalLength + lineGap);
            debugBarTextPanel.Controls.Add(newDebugLine);

            consoleClearBtn.Show();

        }

        private void label2_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Removes every log line and hides the clear button until addLineToDebugger adds the next
        /// line.
        /// </summary>
        private void clearConsole(object sender, EventArgs e) {
            debugBarTextPanel.Controls.Clear();
            consoleClearBtn.Hide();
        }
    }
}
