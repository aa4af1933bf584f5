namespace MELTAZA.ELNOREN.Forms.Controls {
    partial class ObDsNote {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelTextAndPhoto = new System.Windows.Forms.Panel();
            this.buttonAddPhoto = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contMnuTabPages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageNote = new System.Windows.Forms.TabPage();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelTextAndPhoto.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.contMnuTabPages.SuspendLayout();
            this.tabPageNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTextAndPhoto
            // 
            this.panelTextAndPhoto.Controls.Add(this.buttonAddPhoto);
            this.panelTextAndPhoto.Controls.Add(this.tabControl1);
            this.panelTextAndPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTextAndPhoto.Location = new System.Drawing.Point(0, 0);
            this.panelTextAndPhoto.Name = "panelTextAndPhoto";
            this.panelTextAndPhoto.Size = new System.Drawing.Size(402, 318);
            this.panelTextAndPhoto.TabIndex = 0;
            // 
            // buttonAddPhoto
            // 
            this.buttonAddPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPhoto.Location = new System.Drawing.Point(305, 292);
            this.buttonAddPhoto.Name = "buttonAddPhoto";
            this.buttonAddPhoto.Size = new System.Drawing.Size(94, 23);
            this.buttonAddPhoto.TabIndex = 1;
            this.buttonAddPhoto.Text = "add photo";
            this.buttonAddPhoto.UseVisualStyleBackColor = true;
            this.buttonAddPhoto.Click += new System.EventHandler(this.buttonAddPhoto_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.ContextMenuStrip = this.contMnuTabPages;
            this.tabControl1.Controls.Add(this.tabPageNote);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(402, 283);
            this.tabControl1.TabIndex = 0;
            // 
            // contMnuTabPages
            // 
            this.contMnuTabPages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showImageToolStripMenuItem,
            this.renameImageToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteImageToolStripMenuItem});
            this.contMnuTabPages.Name = "contMnuTabPages";
            this.contMnuTabPages.Size = new System.Drawing.Size(147, 76);
            // 
            // showImageToolStripMenuItem
            // 
            this.showImageToolStripMenuItem.Name = "showImageToolStripMenuItem";
            this.showImageToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.showImageToolStripMenuItem.Text = "Export Image";
            this.showImageToolStripMenuItem.Click += new System.EventHandler(this.showImageToolStripMenuItem_Click);
            // 
            // renameImageToolStripMenuItem
            // 
            this.renameImageToolStripMenuItem.Name = "renameImageToolStripMenuItem";
            this.renameImageToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.renameImageToolStripMenuItem.Text = "Rename Image";
            this.renameImageToolStripMenuItem.Click += new System.EventHandler(this.renameImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // deleteImageToolStripMenuItem
            // 
            this.deleteImageToolStripMenuItem.Name = "deleteImageToolStripMenuItem";
            this.deleteImageToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.deleteImageToolStripMenuItem.Text = "Delete Image";
            this.deleteImageToolStripMenuItem.Click += new System.EventHandler(this.deleteImageToolStripMenuItem_Click);
            // 
            // tabPageNote
            // 
            this.tabPageNote.Controls.Add(this.txtNote);
            this.tabPageNote.Location = new System.Drawing.Point(4, 22);
            this.tabPageNote.Name = "tabPageNote";
            this.tabPageNote.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNote.Size = new System.Drawing.Size(394, 257);
            this.tabPageNote.TabIndex = 0;
            this.tabPageNote.Text = "Note";
            this.tabPageNote.UseVisualStyleBackColor = true;
            // 
            // txtNote
            // 
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(3, 3);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNote.Size = new System.Drawing.Size(388, 251);
            this.txtNote.TabIndex = 0;
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Image Files (*.bmp; *.jpg; *.gif, *.wmf)|*.bmp;*.jpg;*.gif;*.wmf|All Files (*.*)|*.*";
            // 
            // ObDsNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelTextAndPhoto);
            this.MinimumSize = new System.Drawing.Size(204, 122);
            this.Name = "ObDsNote";
            this.Size = new System.Drawing.Size(402, 318);
            this.panelTextAndPhoto.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.contMnuTabPages.ResumeLayout(false);
            this.tabPageNote.ResumeLayout(false);
            this.tabPageNote.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTextAndPhoto;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.Button buttonAddPhoto;
        protected System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageNote;
        protected System.Windows.Forms.TextBox txtNote;
        public System.Windows.Forms.ContextMenuStrip contMnuTabPages;
        protected System.Windows.Forms.ToolStripMenuItem showImageToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem deleteImageToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem renameImageToolStripMenuItem;
    }
}
