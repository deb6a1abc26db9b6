namespace MonoEmu {
    partial class Help {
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
            this.helpText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // helpText
            // 
            this.helpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpText.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpText.ForeColor = System.Drawing.SystemColors.Control;
            this.helpText.Name = "helpText";
            this.helpText.Padding = new System.Windows.Forms.Padding(12);
            this.helpText.TabIndex = 0;
            this.helpText.Text = "Using MonoEmu\n\n" +
    "1. File > Add Game Directory: pick the folder that holds your games.\n" +
    "2. Link the folder to an emulator: pick one, or Add New Emulator, then Confirm.\n" +
    "3. Boot a game by double-clicking it, or select it and press Enter.\n" +
    "4. Right-click a game to boot it, link it, set its icon or view its location.\n" +
    "5. F11 shows or hides the status bar, F12 switches to full screen.\n" +
    "6. The View menu hides game directories, switches between List and Grid and shows or hides file extensions.\n" +
    "7. File > Un-Link removes a game directory, an emulator file or a link.";
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(25)))), ((int)(((byte)(38)))));
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.helpText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Help";
            this.Text = "MonoEmu Help";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label helpText;
    }
}
