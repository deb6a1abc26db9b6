namespace MonoEmu
{
    partial class EmulatorPathSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AddDirectoryText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AddDirectoryText
            // 
            this.AddDirectoryText.AutoSize = true;
            this.AddDirectoryText.Enabled = false;
            this.AddDirectoryText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddDirectoryText.Location = new System.Drawing.Point(12, 9);
            this.AddDirectoryText.Name = "AddDirectoryText";
            this.AddDirectoryText.Size = new System.Drawing.Size(251, 24);
            this.AddDirectoryText.TabIndex = 1;
            this.AddDirectoryText.Text = "Click To Add A Directory..";
            // 
            // EmulatorPathSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(764, 526);
            this.Controls.Add(this.AddDirectoryText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "EmulatorPathSelector";
            this.Text = "Emulator Path Selector";
            this.Click += new System.EventHandler(this.openDirectoryBrowser);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AddDirectoryText;
    }
}
