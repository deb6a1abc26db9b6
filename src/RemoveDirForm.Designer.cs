namespace MonoEmu {
    partial class RemoveDirForm {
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
            this.entryList = new System.Windows.Forms.ListBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // entryList
            // 
            this.entryList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(25)))), ((int)(((byte)(38)))));
            this.entryList.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entryList.ForeColor = System.Drawing.SystemColors.Control;
            this.entryList.Location = new System.Drawing.Point(12, 12);
            this.entryList.Name = "entryList";
            this.entryList.Size = new System.Drawing.Size(460, 200);
            this.entryList.TabIndex = 0;
            this.entryList.DoubleClick += new System.EventHandler(this.removeSelectedEntry);
            // 
            // removeButton
            // 
            this.removeButton.ForeColor = System.Drawing.SystemColors.Control;
            this.removeButton.Location = new System.Drawing.Point(372, 222);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(100, 28);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeSelectedEntry);
            // 
            // RemoveDirForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(25)))), ((int)(((byte)(38)))));
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.entryList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RemoveDirForm";
            this.Text = "Un-Link";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox entryList;
        private System.Windows.Forms.Button removeButton;
    }
}
