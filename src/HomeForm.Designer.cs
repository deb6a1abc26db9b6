namespace MonoEmu {
    partial class HomeForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeForm));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.noGamesLabel = new System.Windows.Forms.Label();
            this.SizeBar = new System.Windows.Forms.HScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.setDefaultDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeGameDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEmulatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emulatorPathsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gameDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emulatorDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkedDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.fullScreenF12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.displayGamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkedEmulatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFileExtensionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.debugBar = new System.Windows.Forms.Panel();
            this.consoleClearBtn = new System.Windows.Forms.PictureBox();
            this.StatusBarClose = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.debugBarTextPanel = new System.Windows.Forms.Panel();
            this.MainPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.debugBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleClearBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.AutoScroll = true;
            this.MainPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainPanel.Controls.Add(this.noGamesLabel);
            this.MainPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.MainPanel.Location = new System.Drawing.Point(0, 28);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1008, 416);
            this.MainPanel.TabIndex = 1;
            // 
            // noGamesLabel
            // 
            this.noGamesLabel.AutoSize = true;
            this.noGamesLabel.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noGamesLabel.Location = new System.Drawing.Point(4, 4);
            this.noGamesLabel.Name = "noGamesLabel";
            this.noGamesLabel.Size = new System.Drawing.Size(899, 24);
            this.noGamesLabel.TabIndex = 0;
            this.noGamesLabel.Text = "There are no games linked to MonoEmu. To link game files use File > Add Game Direc" +
    "tory on the toolbar";
            // 
            // SizeBar
            // 
            this.SizeBar.Location = new System.Drawing.Point(784, 0);
            this.SizeBar.Name = "SizeBar";
            this.SizeBar.Size = new System.Drawing.Size(224, 28);
            this.SizeBar.TabIndex = 2;
            this.SizeBar.ValueChanged += new System.EventHandler(this.ResizeIcons);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(694, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Icon Size";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setDefaultDirectoryToolStripMenuItem,
            this.changeGameDirectoryToolStripMenuItem,
            this.addEmulatorToolStripMenuItem,
            this.emulatorPathsToolStripMenuItem,
            this.toolStripSeparator2,
            this.removeDirectoryToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDropDownButton1.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(50, 26);
            this.toolStripDropDownButton1.Text = "File";
            // 
            // setDefaultDirectoryToolStripMenuItem
            // 
            this.setDefaultDirectoryToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setDefaultDirectoryToolStripMenuItem.Name = "setDefaultDirectoryToolStripMenuItem";
            this.setDefaultDirectoryToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.setDefaultDirectoryToolStripMenuItem.Text = "Set Default Directory";
            this.setDefaultDirectoryToolStripMenuItem.Click += new System.EventHandler(this.ChangeDefaultDirectory);
            // 
            // changeGameDirectoryToolStripMenuItem
            // 
            this.changeGameDirectoryToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.changeGameDirectoryToolStripMenuItem.Name = "changeGameDirectoryToolStripMenuItem";
            this.changeGameDirectoryToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.changeGameDirectoryToolStripMenuItem.Text = "Add Game Directory";
            this.changeGameDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openGameDirectory);
            // 
            // addEmulatorToolStripMenuItem
            // 
            this.addEmulatorToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addEmulatorToolStripMenuItem.Name = "addEmulatorToolStripMenuItem";
            this.addEmulatorToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.addEmulatorToolStripMenuItem.Text = "Add Emulator";
            this.addEmulatorToolStripMenuItem.Click += new System.EventHandler(this.openEmulatorDirectory);
            // 
            // emulatorPathsToolStripMenuItem
            // 
            this.emulatorPathsToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emulatorPathsToolStripMenuItem.Name = "emulatorPathsToolStripMenuItem";
            this.emulatorPathsToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.emulatorPathsToolStripMenuItem.Text = "Emulator Paths";
            this.emulatorPathsToolStripMenuItem.Click += new System.EventHandler(this.openEmulatorPathSelector);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(228, 6);
            // 
            // removeDirectoryToolStripMenuItem
            // 
            this.removeDirectoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gameDirectoryToolStripMenuItem,
            this.emulatorDirectoryToolStripMenuItem,
            this.linkedDirectoryToolStripMenuItem});
            this.removeDirectoryToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeDirectoryToolStripMenuItem.Name = "removeDirectoryToolStripMenuItem";
            this.removeDirectoryToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.removeDirectoryToolStripMenuItem.Text = "Un-Link";
            // 
            // gameDirectoryToolStripMenuItem
            // 
            this.gameDirectoryToolStripMenuItem.Name = "gameDirectoryToolStripMenuItem";
            this.gameDirectoryToolStripMenuItem.Size = new System.Drawing.Size(199, 26);
            this.gameDirectoryToolStripMenuItem.Text = "Game Directory";
            this.gameDirectoryToolStripMenuItem.Click += new System.EventHandler(this.RemoveGameDir);
            // 
            // emulatorDirectoryToolStripMenuItem
            // 
            this.emulatorDirectoryToolStripMenuItem.Name = "emulatorDirectoryToolStripMenuItem";
            this.emulatorDirectoryToolStripMenuItem.Size = new System.Drawing.Size(199, 26);
            this.emulatorDirectoryToolStripMenuItem.Text = "Emulator File";
            this.emulatorDirectoryToolStripMenuItem.Click += new System.EventHandler(this.RemoveEmulatorFile);
            // 
            // linkedDirectoryToolStripMenuItem
            // 
            this.linkedDirectoryToolStripMenuItem.Name = "linkedDirectoryToolStripMenuItem";
            this.linkedDirectoryToolStripMenuItem.Size = new System.Drawing.Size(199, 26);
            this.linkedDirectoryToolStripMenuItem.Text = "Linked Directory";
            this.linkedDirectoryToolStripMenuItem.Click += new System.EventHandler(this.removeLinkedDir);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(231, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fullScreenF12ToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.toolStripSeparator3,
            this.displayGamesToolStripMenuItem,
            this.iconDisplayToolStripMenuItem,
            this.sortByToolStripMenuItem,
            this.displayToolStripMenuItem});
            this.toolStripDropDownButton2.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDropDownButton2.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(61, 26);
            this.toolStripDropDownButton2.Text = "View";
            // 
            // fullScreenF12ToolStripMenuItem
            // 
            this.fullScreenF12ToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fullScreenF12ToolStripMenuItem.Name = "fullScreenF12ToolStripMenuItem";
            this.fullScreenF12ToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.fullScreenF12ToolStripMenuItem.Text = "FullScreen (F12)";
            this.fullScreenF12ToolStripMenuItem.Click += new System.EventHandler(this.FullScreenTabClick);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.statusBarToolStripMenuItem.Text = "Status Bar (F11)";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
            // 
            // displayGamesToolStripMenuItem
            // 
            this.displayGamesToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayGamesToolStripMenuItem.Name = "displayGamesToolStripMenuItem";
            this.displayGamesToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.displayGamesToolStripMenuItem.Text = "Display Games";
            // 
            // iconDisplayToolStripMenuItem
            // 
            this.iconDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listToolStripMenuItem,
            this.gridToolStripMenuItem});
            this.iconDisplayToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iconDisplayToolStripMenuItem.Name = "iconDisplayToolStripMenuItem";
            this.iconDisplayToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.iconDisplayToolStripMenuItem.Text = "Icon Display";
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Checked = true;
            this.listToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(111, 26);
            this.listToolStripMenuItem.Text = "List";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.SwitchIconDisplayType);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Size = new System.Drawing.Size(111, 26);
            this.gridToolStripMenuItem.Text = "Grid";
            this.gridToolStripMenuItem.Click += new System.EventHandler(this.SwitchIconDisplayType);
            // 
            // sortByToolStripMenuItem
            // 
            this.sortByToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.aZToolStripMenuItem,
            this.linkedEmulatorToolStripMenuItem});
            this.sortByToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sortByToolStripMenuItem.Name = "sortByToolStripMenuItem";
            this.sortByToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.sortByToolStripMenuItem.Text = "Sort By";
            this.sortByToolStripMenuItem.Visible = false;
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.SortByNone);
            // 
            // aZToolStripMenuItem
            // 
            this.aZToolStripMenuItem.Name = "aZToolStripMenuItem";
            this.aZToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.aZToolStripMenuItem.Text = "A-Z";
            this.aZToolStripMenuItem.Click += new System.EventHandler(this.sortAZ);
            // 
            // linkedEmulatorToolStripMenuItem
            // 
            this.linkedEmulatorToolStripMenuItem.Name = "linkedEmulatorToolStripMenuItem";
            this.linkedEmulatorToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.linkedEmulatorToolStripMenuItem.Text = "Linked Emulator";
            this.linkedEmulatorToolStripMenuItem.Click += new System.EventHandler(this.sortLink);
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gamesToolStripMenuItem});
            this.displayToolStripMenuItem.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.displayToolStripMenuItem.Text = "Game Info";
            // 
            // gamesToolStripMenuItem
            // 
            this.gamesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showFileExtensionsToolStripMenuItem});
            this.gamesToolStripMenuItem.Name = "gamesToolStripMenuItem";
            this.gamesToolStripMenuItem.Size = new System.Drawing.Size(151, 26);
            this.gamesToolStripMenuItem.Text = "File Name";
            // 
            // showFileExtensionsToolStripMenuItem
            // 
            this.showFileExtensionsToolStripMenuItem.Checked = true;
            this.showFileExtensionsToolStripMenuItem.CheckOnClick = true;
            this.showFileExtensionsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showFileExtensionsToolStripMenuItem.Name = "showFileExtensionsToolStripMenuItem";
            this.showFileExtensionsToolStripMenuItem.Size = new System.Drawing.Size(229, 26);
            this.showFileExtensionsToolStripMenuItem.Text = "Show File Extensions";
            this.showFileExtensionsToolStripMenuItem.Click += new System.EventHandler(this.fileExtensionToolbarClick);
            // 
            // Help
            // 
            this.Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Help.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Help.ForeColor = System.Drawing.SystemColors.Control;
            this.Help.Image = ((System.Drawing.Image)(resources.GetObject("Help.Image")));
            this.Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Help.Name = "Help";
            this.Help.Size = new System.Drawing.Size(47, 26);
            this.Help.Text = "Help";
            this.Help.ToolTipText = "Help";
            this.Help.Click += new System.EventHandler(this.DisplayHelp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.Help});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 29);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // debugBar
            // 
            this.debugBar.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.debugBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.debugBar.Controls.Add(this.consoleClearBtn);
            this.debugBar.Controls.Add(this.StatusBarClose);
            this.debugBar.Controls.Add(this.label2);
            this.debugBar.Controls.Add(this.debugBarTextPanel);
            this.debugBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.debugBar.Location = new System.Drawing.Point(0, 443);
            this.debugBar.Name = "debugBar";
            this.debugBar.Size = new System.Drawing.Size(1008, 118);
            this.debugBar.TabIndex = 4;
            // 
            // consoleClearBtn
            // 
            this.consoleClearBtn.BackColor = System.Drawing.Color.Transparent;
            this.consoleClearBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("consoleClearBtn.BackgroundImage")));
            this.consoleClearBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.consoleClearBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.consoleClearBtn.Location = new System.Drawing.Point(968, 0);
            this.consoleClearBtn.Name = "consoleClearBtn";
            this.consoleClearBtn.Size = new System.Drawing.Size(19, 19);
            this.consoleClearBtn.TabIndex = 3;
            this.consoleClearBtn.TabStop = false;
            this.consoleClearBtn.Click += new System.EventHandler(this.clearConsole);
            // 
            // StatusBarClose
            // 
            this.StatusBarClose.AutoSize = true;
            this.StatusBarClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.StatusBarClose.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusBarClose.ForeColor = System.Drawing.SystemColors.Control;
            this.StatusBarClose.Location = new System.Drawing.Point(987, 0);
            this.StatusBarClose.Name = "StatusBarClose";
            this.StatusBarClose.Size = new System.Drawing.Size(17, 18);
            this.StatusBarClose.TabIndex = 2;
            this.StatusBarClose.Text = "X";
            this.StatusBarClose.Click += new System.EventHandler(this.statusBarClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Status Bar";
            // 
            // debugBarTextPanel
            // 
            this.debugBarTextPanel.AutoScroll = true;
            this.debugBarTextPanel.BackColor = System.Drawing.Color.White;
            this.debugBarTextPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.debugBarTextPanel.ForeColor = System.Drawing.SystemColors.Control;
            this.debugBarTextPanel.Location = new System.Drawing.Point(0, 19);
            this.debugBarTextPanel.Name = "debugBarTextPanel";
            this.debugBarTextPanel.Size = new System.Drawing.Size(1004, 95);
            this.debugBarTextPanel.TabIndex = 0;
            // 
            // HomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Controls.Add(this.debugBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SizeBar);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HomeForm";
            this.Text = "MonoEmu V 0.1 ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkForKeyCode);
            this.Resize += new System.EventHandler(this.HomeForm_Resize);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.debugBar.ResumeLayout(false);
            this.debugBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleClearBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.HScrollBar SizeBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem setDefaultDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeGameDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEmulatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emulatorPathsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem removeDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gameDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emulatorDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkedDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem displayGamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Help;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem iconDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkedEmulatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem fullScreenF12ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showFileExtensionsToolStripMenuItem;
        private System.Windows.Forms.Label noGamesLabel;
        private System.Windows.Forms.Panel debugBar;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.Panel debugBarTextPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label StatusBarClose;
        private System.Windows.Forms.PictureBox consoleClearBtn;
    }
}
