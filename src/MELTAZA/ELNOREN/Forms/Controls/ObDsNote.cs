using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using MELTAZA.ELNOREN.Applications;

namespace MELTAZA.ELNOREN.Forms.Controls
{
    public partial class ObDsNote : UserControl
    {
        /// <summary>
        /// While null, AddImage adds nothing and returns null, and Clear and ShowDetails skip the
        /// list.
        /// </summary>
        protected List<IImages> imageList = null;
        protected bool textOnly = false;
        protected bool imageListModified = false;
        private string fileDialogTitle = null;
        private string fileDialogFilter = null;
        /// <summary>
        /// Starts true, so NoteModified stays silent until Clear has run and set it to false.
        /// </summary>
        protected bool disableNoteModified = true;
        private int ownerID = -1;

        public ObDsNote()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //Set the filter and title for the file dialog.
            fileDialogFilter = "JPG Files (*.jpg)|*.jpg|";
            fileDialogFilter += "BMP Files (*.bmp)|*.bmp|";
            fileDialogFilter += "GIF Files (*.gif)|*.gif|";
            fileDialogFilter += "WMF Files (*.wmf)|*.wmf";
            fileDialogTitle = "Save Image";
            // Replaces the filter set in the designer, so the open dialog offers only these four
            // types. The export dialog reuses the same string.
            openFileDialog.Filter = fileDialogFilter;
        }
        public int OwnerID
        {
            get
            {
                return ownerID;
            }
            set
            {
                ownerID = value;
            }
        }
        public bool ImageListModified
        {
            get
            {
                return this.imageListModified;
            }
        }
        public List<IImages> ImageList
        {
            get
            {
                return imageList;
            }
        }
        public string FileDialogFilter
        {
            get
            {
                return this.openFileDialog.Filter;
            }
            // Updates both the stored string used by the export dialog and the open dialog.
            set
            {
                this.fileDialogFilter = value;
                this.openFileDialog.Filter = this.fileDialogFilter;
            }
        }
        /// <summary>
        /// Should this Control display the Photos or text only?.
        /// </summary>
        /// <value><c>true</c> if text only; otherwise, <c>false</c>.</value>
        [DefaultValue(false), Browsable(true)]
        public bool ShowTextOnly
        {
            get
            {
                return textOnly;
            }
            set
            {
                // The layout is rebuilt only on an actual change.
                if (textOnly != value)
                {
                    textOnly = value;
                    ReAdjustDisplay();
                }
            }
        }

        public event EventHandler<NoteModifiedEventArgs> NoteModified;
        public event OnSetTabPageText SetTabPageText;

        private void buttonAddPhoto_Click(object sender, EventArgs e)
        {
            // Show the dialog and get result.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK 
                && this.openFileDialog.FileName.Length > 0)
            {
                // AddImage returns null when the file is missing, cannot be loaded, or there is no
                // image list. AddTabPage returns null when the image has no byte data.
                IImages im = AddImage(this.openFileDialog.FileName);
                if (im != null)
                {
                    TabPage tp = AddTabPage(im);
                    if (tp != null)
                        tabControl1.SelectedTab = tp;
                }
            }
        }

        private void deleteImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage tp = tabControl1.SelectedTab;
            if (tp != null)
            {
                IImages imgs = tp.Tag as IImages;
                if (imgs != null)
                {
                    // The image is marked Deleted but left in the list, so the list's owner can
                    // still see the deletion. ShowDetails skips Deleted images.
                    imgs.Status = ImageStatus.Deleted;
                    tabControl1.TabPages.Remove(tp);
                    tp.Dispose();
                    imageListModified = true;
                    RaiseNoteModified();
                }
            }
        }

        private void renameImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage tp = tabControl1.SelectedTab;
            if (tp != null)
            {
                IImages imgs = tp.Tag as IImages;
                if (imgs != null)
                {
                    // Without a SetTabPageText handler, renaming does nothing. The handler edits
                    // the name through the ref argument.
                    if (SetTabPageText != null)
                    {
                        String newTabPageName = tp.Text;
                        SetTabPageText(this, ref newTabPageName);
                        // The comparison ignores case, so a rename that only changes letter case
                        // is dropped.
                        if (!StrEq(newTabPageName, tp.Text))
                        {
                            imgs.Status = ImageStatus.Modified;
                            imgs.Name = newTabPageName;
                            tp.Text = imgs.Name;
                            RaiseNoteModified();
                        }
                    }
                }
            }
        }

        private void showImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage tp = tabControl1.SelectedTab;
            if (tp != null)
            {
                IImages imgs = tp.Tag as IImages;
                if (imgs != null)
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = this.fileDialogFilter;
                    fileDialog.Title = this.fileDialogTitle;
                    fileDialog.FileName = imgs.Name;
                    fileDialog.AddExtension = true;
                    fileDialog.ShowHelp = false;
                    if (fileDialog.ShowDialog(this) == DialogResult.OK
                        && fileDialog.FileName.Length > 0)
                    {
                        // The format follows the chosen extension, ignoring case; any other
                        // extension, .bmp included, saves as Bmp.
                        string ext = Path.GetExtension(fileDialog.FileName);
                        ImageFormat f = ImageFormat.Bmp;
                        // Saves a copy of ImageBmp rather than the image object itself.
                        Bitmap b = new Bitmap(imgs.ImageBmp);

                        if (String.Compare(ext, ".jpg", true) == 0)
                        {
                            f = ImageFormat.Jpeg;
                        }
                        else if (String.Compare(ext, ".gif", true) == 0)
                        {
                            f = ImageFormat.Gif;
                        }
                        else if (String.Compare(ext, ".wmf", true) == 0)
                        {
                            // No WMF encoder is available, so this format cannot be written.
                            f = null;
                        }
                        try
                        {
                            if (f != null)
                                b.Save(fileDialog.FileName, f);
                            else
                                MessageBox.Show(this, "Images cannot be saved in WMF format.", this.fileDialogTitle);
                        }
                        catch (Exception ex)
                        {
                            string s = ex.Message + "\n\n" +
                                        ex.StackTrace;
                            MessageBox.Show(this, s, "Function: mnuItemExportImage_Click");
                        }
                    }
                    fileDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Only the first PictureBox on the page is resized.
        /// </summary>
        private void tp_Resize(object sender, EventArgs e)
        {
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                foreach (object c in tp.Controls)
                {
                    PictureBox pic = c as PictureBox;
                    if (pic != null)
                    {
                        ResizePictureBox(pic, tp);
                        return;
                    }
                }
            }
        }

        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            RaiseNoteModified();
        }

        /// <summary>
        /// Fits the image inside the page at the top left, keeping its aspect ratio. Example: an
        /// 800x600 image (ratio 1.33) on a 400x200 page (ratio 2) gets height 200 and width 266. On
        /// a 300x300 page it gets width 300 and height 225. A zero height falls back to ratio 1.
        /// </summary>
        private static PictureBox ResizePictureBox(PictureBox picBox, TabPage tabPage)
        {
            picBox.Left = 0;
            picBox.Top = 0;
            if (picBox.Image != null)
            {
                // calculate ratio of picbox with + height and 
                // ratio of tabpage width + height
                double ratPic = 1;
                if (picBox.Image.PhysicalDimension.Height != 0)
                {
                    ratPic = picBox.Image.PhysicalDimension.Width / picBox.Image.PhysicalDimension.Height;
                }
                double ratTab = 1;
                if (tabPage.Height != 0)
                {
                    ratTab = (double)tabPage.Width / (double)tabPage.Height;
                }

                if (ratPic < ratTab)
                {
                    // we know the height of the tabpage and the physical ratio
                    picBox.Height = tabPage.Height;
                    double picW = picBox.Height * ratPic;
                    picBox.Width = (int)picW;
                }
                else
                {
                    // we know the width of the tabpage and the physical ratio
                    picBox.Width = tabPage.Width;
                    if (ratPic != 0)
                    {
                        double picH = picBox.Width / ratPic;
                        picBox.Height = (int)picH;
                    }
                }
            }
            return picBox;
        }

        protected static bool StrEq(string s1, string s2)
        {
            bool eq = false;
            // Ordinal and case-insensitive; two nulls compare equal.
            if (String.Compare(s1, s2, StringComparison.OrdinalIgnoreCase) == 0)
                eq = true;
            return eq;
        }

        /// <summary>
        /// Load failures are written to the console and give null. New images are marked Modified
        /// and named after the file name without its extension, e.g. "holiday" for holiday.jpg.
        /// </summary>
        private IImages AddImage(string fileName)
        {
            IImages im = null;
            if (File.Exists(fileName))
            {
                try
                {
                    if (imageList != null)
                    {
                        // The second argument applies the file's embedded colour management.
                        Bitmap b = new Bitmap(fileName, true);
                        im = new Images();
                        im.ImageBmp = b;
                        im.OriginalFilename = fileName;
                        im.Status = ImageStatus.Modified;
                        im.Name = Path.GetFileNameWithoutExtension(fileName);
                        imageList.Add(im);
                        imageListModified = true;
                        RaiseNoteModified();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return im;
        }
        private TabPage AddTabPage(IImages io)
        {
            TabPage tp = null;
            // The page is created only when ImageByte is set, yet it displays ImageBmp.
            if (io.ImageByte != null)
            {
                int c = tabControl1.TabPages.Count;
                tp = new TabPage();
                // The current page count makes names unique, e.g. "_2" is appended when two pages
                // already exist.
                tp.Name = io.ToString() + "_" + c.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                tp.Padding = new Padding(3);
                tp.Text = io.ToString();
                tp.Tag = io;
                tp.UseVisualStyleBackColor = true;

                // The page is added before the picture is sized so that it already has the tab
                // control's display size when ResizePictureBox reads it.
                tabControl1.TabPages.Add(tp);

                PictureBox pic = new PictureBox();
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Image = io.ImageBmp;
                pic = ResizePictureBox(pic, tp);
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                tp.Controls.Add(pic);
                tp.Resize += new EventHandler(tp_Resize);
            }
            return tp;
        }
        protected virtual void RaiseNoteModified()
        {
            NoteModifiedEventArgs e = new NoteModifiedEventArgs();
            // This passes the live list rather than a copy, and ObjectID is always 1 here.
            e.Images = imageList;
            e.Note = this.txtNote.Text;
            e.ObjectID = 1;
            ExecuteNoteModified(e);
        }
        protected void ExecuteNoteModified(NoteModifiedEventArgs e)
        {
            // Raised only when there is a subscriber and notification is enabled.
            if (NoteModified != null && !disableNoteModified)
            {
                NoteModified(this, e);
            }
        }
        /// <summary>
        /// Clears the Note Control, i.e. discards any typed in text and 
        /// will clear all new, modified and deleted Notes and photo objects
        /// </summary>
        public void Clear()
        {
            // Keeps the text reset and page removal below from raising NoteModified. Notification
            // is enabled at the end, even if it was off before.
            disableNoteModified = true;

            this.txtNote.Text = string.Empty;

            if (tabControl1.TabPages.Count > 0)
            {
                foreach (TabPage tp in new System.Collections.ArrayList(tabControl1.TabPages))
                {
                    if (!tp.Equals(tabPageNote))
                    {
                        tabControl1.TabPages.Remove(tp);
                        tp.Dispose();
                    }
                }
            }

            if (imageList != null)
            {
                foreach (Images im in imageList)
                {
                    im.Dispose();
                }
                // The list is emptied rather than replaced, so anyone holding ImageList sees it
                // empty.
                imageList.Clear();
            }

            disableNoteModified = false;
        }

        protected virtual void ShowDetails()
        {
            if (imageList != null)
            {
                foreach (IImages im in imageList)
                {
                    // Note the images are only set when needed (using the 
                    // image property of IImages which is evaluated when
                    // AddTabPage is called). The imageList ensure that the
                    // client data's reference count doesn't go down to zero and
                    // the images remains in memory. 
                    if (im.Status != ImageStatus.Deleted)
                        AddTabPage(im);
                }
            }
        }
        protected virtual void TranslateUI()
        {
            // In derived classes, I want to be able to set all the texts.
        }
        private void ReAdjustDisplay()
        {
            // In text-only mode, the text box moves directly onto this control; switching back
            // returns it to the Note tab. Adding a control to a new parent takes it out of the old
            // one.
            if (textOnly)
            {
                this.Controls.Remove(panelTextAndPhoto);
                this.Controls.Add(txtNote);
                txtNote.Dock = DockStyle.Fill;
            }
            else
            {
                this.Controls.Remove(txtNote);
                this.Controls.Add(panelTextAndPhoto);
                panelTextAndPhoto.Dock = DockStyle.Fill;
                tabPageNote.Controls.Add(txtNote);
                txtNote.Dock = DockStyle.Fill;
            }
        }
    }

    public class NoteModifiedEventArgs : EventArgs
    {
        // This class and event data will only be raised when 
        // new images of the derived classes have been added or one of the 
        // images have been changed (i.e. rotated) externally or when new text
        // has been entered or entered text has been changed. The reason for
        // not passing events for existing image and note data of the Provided
        // Owner in the derived classes is, that text changes is caught as the
        // user switches from one input item to the next and images cannot be
        // accessed from the outside of the derived control.
        private int id;
        private string txt;
        private List<IImages> imageList = null;
        private int parentDataLevel;

        public NoteModifiedEventArgs()
        {
            // The defaults are -1 for the ids and level, an empty note and no image list.
            id = -1;
            txt = string.Empty;
            imageList = null;
            parentDataLevel = -1;
        }

        public NoteModifiedEventArgs(int id, string note, List<IImages> imageList, int parentDataLevel)
            : this()
        {
            this.id = id;
            this.txt = note;
            this.imageList = imageList;
            this.parentDataLevel = parentDataLevel;
        }

        /// <summary>
        /// Gets or sets the parent data level. This is helpful for checking 
        /// in the eventhandler wether the ObDsNote object belongs to the level we reguire
        /// </summary>
        /// <value>The parent data level.</value>
        public int ParentDataLevel
        {
            get
            {
                return parentDataLevel;
            }
            set
            {
                parentDataLevel = value;
            }
        }
        /// <summary>
        /// Gets or sets the images.
        /// </summary>
        /// <value>The images.</value>
        public List<IImages> Images
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }

        /// <summary>
        /// The note text with which the control initialised or which the control was last
        /// changed to.
        /// </summary>
        /// <value>The note.</value>
        public string Note
        {
            get
            {
                return this.txt;
            }
            set
            {
                this.txt = value;
            }
        }

        /// <summary>
        /// For evaluating wether the NoteModified event is datalevel specific
        /// </summary>
        public int ObjectID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    }
}
