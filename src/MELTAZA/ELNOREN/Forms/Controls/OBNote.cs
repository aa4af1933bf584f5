/*
 * A note editor control: a multiline text box sits on the first tab, and each attached image gets
 * its own tab holding an OBNotePicBox. Images come in two ways: the Add Photo button loads a file,
 * or the ImageList setter (and AddImage) pastes a caller's list of IImages. Each picture box keeps
 * a link to its IImages entry, so adding or deleting an image updates that entry's Status in the
 * shared list the caller reads back. NoteChanged fires once per editing session, on the first
 * typed key, added image or deleted image, until Clear or the Modified setter resets the flag.
 */
using MELTAZA.CI;
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MELTAZA.ELNOREN.Applications;
using System.Collections.Generic;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for OBNote.
	/// </summary>
	public class OBNote : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised through RaiseNoteChanged with a null EventArgs, only when the control goes from
        /// unmodified to modified.
        /// </summary>
        public event OnNoteChanged NoteChanged;
        public event OnDeleteImage DeleteImage;

    	private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonAddPhoto;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Shown when the Bitmap constructor rejects the chosen file with an ArgumentException.
        /// </summary>
        private string errorMessageWrongFileType = "Invalid file type. Please choose a valid file type.";
        /// <summary>
        /// Standard dialog filter of description|pattern pairs; the first pair lists the accepted
        /// image extensions and the second allows any file.
        /// </summary>
        private string fileDialogFilter = "Image Files (*.bmp; *.jpg; *.gif, *.wmf)|*.bmp;*.jpg;*.gif;*.wmf|All Files (*.*)|*.*";

        private string fileDialogTitle;
    	private string contextMenuDeleteText;
		private string contextMenutShowImageText;
        private string showImageFileMenuText;
        private string showImageSubMenuText;
        private string showImageFileFilterText;

    	/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

        // Attributes
        private List<OBNotePicBox> picBoxList;
        /// <summary>
        /// Holds the same list reference the caller passed to the ImageList setter, so status
        /// changes made here are visible to the caller; it stays null until an image is added or a
        /// list is set.
        /// </summary>
        private List<IImages> imageList;

        private TabControl tabControl1;
        private TabPage tabPageNote;
        private System.Windows.Forms.TextBox textBoxNote;

        private const string myNoteHeader = "MyNote:";

        /// <summary>
        /// Gates NoteChanged so the event is raised only on the first change after a reset.
        /// </summary>
        private bool modified = false;

		public OBNote()
		{
			InitializeComponent();

            // The designer puts placeholder text into the box, so it is blanked here.
            textBoxNote.Text = String.Empty;
            textBoxNote.Font = OBFont.Standard;
			tabControl1.Font = OBFont.Standard;
			
		    tabPageNote.BackColor = Color.Transparent;

            fileDialogTitle = "Select image file";
            
            contextMenuDeleteText = "Delete Image";
            contextMenutShowImageText = "Show image";
            showImageFileMenuText = "File";
            showImageSubMenuText = "Save Image";

            // Four description|pattern pairs for the export dialog in ShowImageForm; their order
            // fixes the dialog's filter indexes.
            showImageFileFilterText = "BMP Files (*.bmp)|*.bmp|";
            showImageFileFilterText += "JPG Dateien (*.jpg)|*.jpg|";
            showImageFileFilterText += "GIF Files (*.gif)|*.gif|";
            showImageFileFilterText += "WMF Files (*.wmf)|*.wmf";

            // Only the picture box list is created here; imageList is created lazily on the first
            // added photo.
            picBoxList = new List<OBNotePicBox>();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAddPhoto = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageNote = new System.Windows.Forms.TabPage();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.panelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAddPhoto);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 224);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(384, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonAddPhoto
            // 
            this.buttonAddPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddPhoto.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddPhoto.Location = new System.Drawing.Point(232, 8);
            this.buttonAddPhoto.Name = "buttonAddPhoto";
            this.buttonAddPhoto.Size = new System.Drawing.Size(144, 24);
            this.buttonAddPhoto.TabIndex = 0;
            this.buttonAddPhoto.Text = "AddPhoto";
            this.buttonAddPhoto.Click += new System.EventHandler(this.buttonAddPhoto_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 224);
            this.panel1.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageNote);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(384, 224);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPageNote
            // 
            this.tabPageNote.BackColor = System.Drawing.Color.Transparent;
            this.tabPageNote.Controls.Add(this.textBoxNote);
            this.tabPageNote.Location = new System.Drawing.Point(4, 22);
            this.tabPageNote.Name = "tabPageNote";
            this.tabPageNote.Size = new System.Drawing.Size(376, 198);
            this.tabPageNote.TabIndex = 0;
            this.tabPageNote.Text = "Note";
            // 
            // textBoxNote
            // 
            this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNote.Location = new System.Drawing.Point(0, 0);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNote.Size = new System.Drawing.Size(376, 198);
            this.textBoxNote.TabIndex = 0;
            this.textBoxNote.Text = "textBox1";
            this.textBoxNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxNote_KeyPress);
            // 
            // OBNote
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelButtons);
            this.Name = "OBNote";
            this.Size = new System.Drawing.Size(384, 264);
            this.panelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageNote.ResumeLayout(false);
            this.tabPageNote.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		#region EventHandler

        #region Event-Methods

        /// <summary>
        /// KeyPress fires before the typed character is applied, so Text holds the content before
        /// this key; a first key typed into an empty box does not raise NoteChanged.
        /// </summary>
        private void richTextBoxNote_KeyPress(Object sender, KeyPressEventArgs e)
		{
            if (this.textBoxNote.Text.Length > 0)
                this.RaiseNoteChanged();
		}

		#endregion

        #endregion

        /// <summary>
        /// Resets the control to just an empty note tab and clears the modified flag without
        /// raising NoteChanged; imageList is not touched, so ImageList still returns the previous
        /// list.
        /// </summary>
        public void Clear()
        {
            this.textBoxNote.Text = string.Empty;

            foreach (Control c in this.tabControl1.Controls)
            {
                if (c is TabPage)
                {
                    TabPage tp = (TabPage)c;
                    if (!tp.Equals(this.tabPageNote))
                    {
                        this.tabControl1.Controls.Remove(tp);
                        tp.Dispose();
                    }
                }
            }

            this.picBoxList.Clear();
            // Clearing all pages and re-adding the note page leaves exactly one tab, whatever
            // pages remained after the loop.
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Add(this.tabPageNote);
            this.modified = false;
        }

		private void buttonAddPhoto_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			
			dlg.Filter = this.fileDialogFilter;
			dlg.RestoreDirectory = true;
			dlg.ShowHelp = false;
			dlg.Title = this.fileDialogTitle;

            // Nothing happens if the user cancels the dialog.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    Bitmap bmp = null;
                    // Throws ArgumentException when the file is not a readable image, which the
                    // catch below turns into a message box.
                    bmp = new Bitmap(dlg.FileName);

                    if (bmp != null)
                    {
                        /* PicBox and Page are named after the file name (without file extension).
                         */
                        OBNotePicBox notePicBox = new OBNotePicBox();
                        // The tab caption and the IImages name come from the file name without
                        // path or extension, trimmed of surrounding spaces.
                        notePicBox.ImageName = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName).Trim();
                        notePicBox.ImageBitmap = bmp;
                        // New photos are marked Modified so the caller's save logic treats them as
                        // needing storage.
                        notePicBox.Status = ImageStatus.Modified;

                        // Save ImageList for new PicBox
                        if (this.imageList == null)
                        {
                            this.imageList = new List<IImages>();
                        }

                        // ImageBmp takes the picture box's bitmap, which is already scaled down: a
                        // 2048 x 1536 file becomes 1024 x 768 through the ImageBitmap setter.
                        IImages images = new global::MELTAZA.ELNOREN.Applications.Images();
                        images.Name = notePicBox.ImageName;
                        images.ImageBmp = notePicBox.ImageBitmap;
                        images.Status = notePicBox.Status;
                        this.imageList.Add(images);
                        // Linking the picture box to its IImages entry lets the delete menu later
                        // set the entry's Status to Deleted.
                        notePicBox.CurrentImage = images;
                        // End Save ImageList for New PicBox

                        this.PasteBitmap(notePicBox);
                        // Raised after the tab exists, so a handler already sees the new image.
                        this.RaiseNoteChanged();
                    }
                }
                catch (ArgumentException)
                {
                    MessageBox.Show(this,
                                    this.errorMessageWrongFileType,
                                    Application.ProductName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                }
            }
		}

        /// <summary>
        /// Builds a tab named after the image, puts the picture box in it scaled to fit, and
        /// attaches a context menu with show and delete items; boxes without a bitmap are skipped.
        /// </summary>
        private void PasteBitmap(OBNotePicBox img)
        {
            if (img.ImageBitmap != null)
            {
                TabPage tp = new TabPage(img.ImageName);
				tp.BackColor = Color.Transparent;

                this.tabControl1.TabPages.Add(tp);

                // StretchImage lets ResizePictureBox control the displayed size by setting the
                // box's bounds alone.
                img.SizeMode = PictureBoxSizeMode.StretchImage;
                this.picBoxList.Add(img);

                tp.Controls.Add(img);
                ResizePictureBox(img, tp);
                // Keeps the picture fitted when the tab page changes size, for example when the
                // control is resized.
                tp.Resize += new EventHandler(this.tp_Resize);

                ContextMenu ctmnu = new ContextMenu();

                // Menu captions are read when the tab is created, so changing the caption
                // properties later affects only images pasted afterwards.
                MenuItem mnuItem = new MenuItem(contextMenutShowImageText);
                mnuItem.Click += new EventHandler(this.mi_Click);
                ctmnu.MenuItems.Add(mnuItem);
                
                mnuItem = new MenuItem(contextMenuDeleteText);
                mnuItem.Click += new EventHandler(this.mi_Delete_Click);
                ctmnu.MenuItems.Add(mnuItem);

                img.ContextMenu = ctmnu;
            }
        }

		/// <summary>
		/// Refits only the first PictureBox on the page, which is the single box PasteBitmap adds.
		/// </summary>
		private void tp_Resize(object sender, EventArgs e)
        {
            TabPage tp = (TabPage)sender;
            foreach (Control c in tp.Controls)
            {
                PictureBox p = c as PictureBox;
                if (p != null)
                {
                    ResizePictureBox(p, tp);
                    return;
                }
            }
        }

        /// <summary>
        /// The menu's SourceControl is the picture box that was right-clicked, which leads to its
        /// tab and its linked IImages entry.
        /// </summary>
        private void mi_Delete_Click(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)mi.Parent;
            OBNotePicBox pb = (OBNotePicBox)cm.SourceControl;

            Control parent = pb.Parent;
            if (parent is TabPage)
            {
                TabPage tp = (TabPage)parent;
                // Guards against removing the note tab, which never holds a picture box in this
                // code.
                if (!tp.Equals(this.tabPageNote))
                {
                    this.tabControl1.Controls.Remove(tp);
                    pb.Status = ImageStatus.Deleted;

                    // Modify Status of ImageList for Image to delete
                    pb.CurrentImage.Status = ImageStatus.Deleted;
                    // End Modify Status
                    tp.Dispose();

                    // The IImages entry stays in imageList with Status Deleted, so the caller
                    // learns of the deletion rather than losing the entry.
                    this.RaiseNoteChanged();
                }
            }
        }

        /// <summary>
        /// Opens the clicked picture full size in a modal ShowImageForm, passing on the configured
        /// menu texts and export filter.
        /// </summary>
        private void mi_Click(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            ContextMenu cm = (ContextMenu)mi.Parent;
            PictureBox pb = (PictureBox)cm.SourceControl;
            ShowImageForm sif = new ShowImageForm();

            sif.MnuItemFileText = this.showImageFileMenuText;
            sif.ExportImageText = this.showImageSubMenuText;
            sif.FileDialogFilter = this.showImageFileFilterText;
            sif.Text = String.Empty;

            sif.MyImage = pb.Image;

            // The dialog is owned by this control's parent window and disposed as soon as it
            // closes.
            sif.ShowDialog((IWin32Window)this.Parent);
            sif.Dispose();
        }

        /// <summary>
        /// Fits the picture box into the tab page's top-left corner while keeping the image's
        /// width-to-height ratio, filling whichever dimension limits it.
        /// </summary>
        private void ResizePictureBox(PictureBox picBox, TabPage tabPage)
        {
            picBox.Left = 0;
            picBox.Top = 0;

            // Calculate Ratio width / height
            double ratioImage = 1;
            // Test if height == 0 to avoid division by zero
            if (picBox.Image.PhysicalDimension.Height != 0)
                ratioImage = picBox.Image.PhysicalDimension.Width / picBox.Image.PhysicalDimension.Height;

            double ratioPage = 1;
            // Test if height == 0 to avoid division by zero
            if (tabPage.Height != 0)
                ratioPage = (double)tabPage.Width / (double)tabPage.Height;

            // An image narrower than the page fills the height: an 800 x 600 image (ratio 1.33) on
            // a 376 x 198 page (ratio 1.90) becomes 264 x 198.
            if (ratioImage < ratioPage)
            {
                picBox.Height = tabPage.Height;
                double w = picBox.Height * ratioImage;
                picBox.Width = (int)w;
            }
            else
            {
                // A wider image fills the width: a 1024 x 256 image (ratio 4) on the same 376 x
                // 198 page becomes 376 x 94.
                picBox.Width = tabPage.Width;

                // Test if ratio = 0 to avoid division by zero
                if (ratioImage != 0)
                {
                    double h = (double)picBox.Width / (double)ratioImage;
                    picBox.Height = (int)h;
                }
            }
        }

		private System.Drawing.Bitmap ResizeImage(System.Drawing.Bitmap image, int width)
		{
			if (image != null)
			{
				if (image.Width > width)
				{
					double tmpH = (double)image.Height;
					double tmpW = (double)image.Width;

					double ratio = (double)tmpH / (double)tmpW;
					int height = Convert.ToInt32(width * ratio);

					System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
					Graphics g = Graphics.FromImage(bitmap);

					g.DrawImage(image, 0, 0, bitmap.Width + 1, bitmap.Height + 1);

					return bitmap;
				}

				return image;
			}
			return null;
		}

		/// <summary>
		/// Pastes each entry of the given list as a new tab without removing existing image tabs,
		/// copying name, bitmap, owner, IDs and status into a new picture box; it does not raise
		/// NoteChanged.
		/// </summary>
		private void SetImageList(List<IImages> imgList)
		{
            this.imageList = imgList;

            // Paste Bitmaps of Collection and load according Properties
            if (imageList != null)
            {
                foreach (IImages image in imageList)
                {
                    OBNotePicBox notePicBox = new OBNotePicBox();

                    notePicBox.ImageName = image.Name;
                    notePicBox.ImageBitmap = image.ImageBmp;

                    notePicBox.ImageOwner = image.Owner;
                    notePicBox.ImageOwnerID = image.OwnerID;
                    notePicBox.ImageID = image.ImageID;
                    notePicBox.Status = image.Status;
                    // Save ImageList for each Image
                    notePicBox.CurrentImage = image;
                    this.PasteBitmap(notePicBox);
                }
            }    
		}

        /// <summary>
        /// Raises NoteChanged only if the control was unmodified and a handler is attached, then
        /// marks it modified either way.
        /// </summary>
        private void RaiseNoteChanged()
        {
            if (!this.modified && this.NoteChanged != null)
                this.NoteChanged((object)this, null);
            
            this.modified = true;        
        }

		#region Properties

        public string FileDialogTitle
        {
            get 
            { 
                return this.fileDialogTitle; 
            }
            set 
            { 
                this.fileDialogTitle = value; 
            }
        }    

        public Font FontRichTextBox
        {
            get 
            { 
                return this.textBoxNote.Font; 
            }
            set 
            { 
                this.textBoxNote.Font = value; 
            }
        }

        public string FileDialogFilter
        {
            get 
            { 
                return this.fileDialogFilter; 
            }
            set 
            { 
                this.fileDialogFilter = value; 
            }
        }
        
        public string ErrorMessageWrongFileType
        {
            get 
            { 
                return this.errorMessageWrongFileType; 
            }
            set 
            { 
                this.errorMessageWrongFileType = value; 
            }
        }
		
        public string NoteTabText
        {
			set
            { 
				this.tabPageNote.Text = value;
			}
		}

        public string ShowImageFileMenuText
        {
            set
            {
                this.showImageFileMenuText = value;
            }
        }

        public string ShowImageSubMenuText
        {
			set 
			{ 
				this.showImageSubMenuText = value;
			}
        }

        public string ContextMenutShowImage
        {
			set
			{ 
				this.contextMenutShowImageText = value; 
			}
        }

        public string ContextMenutDeleteText
        {
            set
            { 
                this.contextMenuDeleteText = value; 
            }
        }

        public string ButtonAddPhotoText
        {
            get
            { 
                return this.buttonAddPhoto.Text; 
            }
            set 
            { 
                this.buttonAddPhoto.Text = value; 
            }
        }

        public bool ButtonAddPhotoVisible
        {
            get 
            { 
                return this.buttonAddPhoto.Visible; 
            }
            set 
            { 
                this.buttonAddPhoto.Visible = value; 
                // The button panel is hidden along with the button so the tab area can take its
                // space.
                this.panelButtons.Visible = this.buttonAddPhoto.Visible;
            }
        }

        /// <summary>
        /// Property to get and set the ELNORENImages
        /// </summary>
        public List<IImages> ImageList
        {
            get 
            { 
                return this.imageList; 
            }
            set
            {
                SetImageList(value);
            }
        }

        /// <summary>
        /// Property to get and set the Modifed flag of the OBNote
        /// </summary>
        public bool Modified
        {
            // Callers clear this after saving so the next edit raises NoteChanged again.
            get 
            { 
                return this.modified; 
            }
            set 
            { 
                this.modified = value; 
            }
        }

        public string NoteText
        {
            get 
            { 
                return this.textBoxNote.Text; 
            }
            set
            {
                this.textBoxNote.Text = value; 
            }
        }

		#endregion
		
		/// <summary>
		/// Paste images into NoteControl
		/// </summary>
		/// <param name="imgs"></param>
		public void AddImage(List<IImages> imgs)
		{
			// Same as setting ImageList: the list becomes the control's image list and its entries
			// are pasted as new tabs.
			this.SetImageList(imgs);
		}
		
		/// <summary>
		/// Activate 
		/// </summary>
		public void Activate()
		{
			this.textBoxNote.Focus();
		}

        public void ChangeFont()
        {
            // Show the font dialog.
            FontDialog fnt = new FontDialog();

            fnt.Font = this.textBoxNote.Font;
            fnt.Color = this.textBoxNote.ForeColor;

            // Any result other than Cancel applies both the chosen font and color to the note box.
            if (fnt.ShowDialog(this) != DialogResult.Cancel)
            {
                // Change the font only if the user pressed anything but Cancel.
                this.textBoxNote.Font = fnt.Font;
                this.textBoxNote.ForeColor = fnt.Color;
            }
        }

        /// <summary>
        /// Writes the box's plain Text to the file; an empty file name does nothing.
        /// </summary>
        public void SaveRtf(string fileName)
        {
            if (fileName.Length > 0)
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.Write(this.textBoxNote.Text);
                }
            }
        }

        /// <summary>
        /// Replaces the note text with the whole file's content; an empty file name does nothing.
        /// </summary>
        public void LoadRtf(string fileName)
        {
            if (fileName.Length > 0)
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    this.textBoxNote.Text = sr.ReadToEnd();
                }
            }
        }
	}

	/// <summary>
	/// Picture box that carries an image's name, owner, IDs and status along with the displayed
	/// bitmap and a link back to its IImages entry.
	/// </summary>
	internal class OBNotePicBox : PictureBox
	{
		// Attributes
        private IImages currentImage;	//Collection of ELNORENImages
		private string imageOwner;
        private string imageName;
        private int imageOwnerID;
        private ImageStatus status;
        private int imageID;

		/// <summary>
		/// Owner ID -1 makes NewImage report true until an owner ID is assigned.
		/// </summary>
		public OBNotePicBox()
		{
            this.currentImage = null;
            this.imageID = -1;
            this.status = ImageStatus.Unmodified;
            this.imageOwnerID = -1;
            this.imageOwner = String.Empty;
            this.imageName = String.Empty;
		}

        public OBNotePicBox(string imageOwner, string imageName, int imageOwnerID, System.Drawing.Bitmap image)
        {
            this.imageOwner = imageOwner;
            this.imageName = imageName;
            this.imageOwnerID = imageOwnerID;		
        }

        /// <summary>
        /// Gets / sets the collection of Object ELNORENImages
        /// </summary>
        public IImages CurrentImage
        {
            get
            {
                return this.currentImage;
            }
            set
            {
                this.currentImage = value;
            }
        }

		public int ImageID
		{
			get
			{
				return this.imageID;
			}
			set
			{
				this.imageID = value;
			}
		}

		public string ImageName
		{
			get
			{
				return this.imageName;
			}
			set
			{
				this.imageName = value;
			}
		}

		public System.Drawing.Bitmap ImageBitmap
		{
			get
			{
                return (Bitmap)base.Image;
			}
			set
			{
                // Stores a copy scaled down to 1024 pixels wide when the bitmap is wider; narrower
                // bitmaps are stored as given.
                base.Image = ResizeImage(value, 1024);
			}
		}

		/// <summary>
		/// Gets the owner of the image (caf, source,..)
		/// </summary>
		public string ImageOwner
		{
			get
			{
				return this.imageOwner;
			}
			set
			{
				this.imageOwner = value;
			}
		}

        public int ImageOwnerID
        {
            get
            {
                return this.imageOwnerID;
            }
            set
            {
                this.imageOwnerID = value;
            }
        }

		/// <summary>
		/// Gets the flag if the image is a new image (true, an allready saved image (false).
		/// </summary>
		public bool NewImage
		{
			get
			{
				// Any non-negative owner ID counts as an already saved image.
				if (this.imageOwnerID >= 0)
					return false;
				return true;
			}
		}

        public ImageStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

		public System.Drawing.Image ImageBitmapResized
		{
			get
			{
				// When Image was set through ImageBitmap it is already at most 1024 wide, so this
				// returns that same image.
				return ResizeImage(base.Image, 1024);
			}
		}

		/// <summary>
		/// Scales an image wider than width down to that width, keeping the height-to-width ratio;
		/// for 3000 x 2000 and width 1024, ratio 0.667 gives height 683.
		/// </summary>
		private System.Drawing.Image ResizeImage(System.Drawing.Image image, int width)
		{
			if (image != null)
			{
				if (image.Width > width)
				{
					double tmpH = (double)image.Height;
					double tmpW = (double)image.Width;

					double ratio = (double)tmpH / (double)tmpW;
					int height = Convert.ToInt32(width * ratio);

					System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
					Graphics g = Graphics.FromImage(bitmap);

					g.DrawImage(image, 0, 0, bitmap.Width + 1, bitmap.Height + 1);

					return bitmap;
				}

				return image;
			}
			return null;
		}
	}
}
