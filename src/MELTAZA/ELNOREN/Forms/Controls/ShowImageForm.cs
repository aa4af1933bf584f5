using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace MELTAZA.ELNOREN.Forms.Controls
{
	/// <summary>
	/// Summary description for ShowImageForm.
	/// </summary>
	internal class ShowImageForm : System.Windows.Forms.Form
	{
		private string fileDialogFilter;
		private System.Windows.Forms.PictureBox pictureBox1;
		private string fileDialogTitle;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuItemFile;
		private System.Windows.Forms.MenuItem mnuItemExportImage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ShowImageForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Pairs of label and pattern joined by "|", with no trailing separator. BMP comes
			// first, so it is the default filter.
			fileDialogFilter = "BMP Files (*.bmp)|*.bmp|";
			fileDialogFilter += "JPG Files (*.jpg)|*.jpg|";
			fileDialogFilter += "GIF Files (*.gif)|*.gif|";
			fileDialogFilter += "WMF Files (*.wmf)|*.wmf";
			fileDialogTitle = "Save Image";
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// Fitted again once AutoScale has scaled the form and the box on Load.
			this.Load += new System.EventHandler(this.ShowImageForm_Resize);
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

		private void ResizePictureBox(PictureBox picBox, Form frm)
			//
			// Stretch image to maximum size of form
			// 
		{
			if (picBox.Image == null)
				return;
			//
			// Move the picture box to the top left corner of the form
			//
			picBox.Left = 0;
			picBox.Top = 0;
			//
			// Get the ratio width/height of the image
			//
			double drImage;
			// A zero height would divide by zero; ratio 1 treats the image as square.
			if (picBox.Image.PhysicalDimension.Height != 0)
				drImage = picBox.Image.PhysicalDimension.Width/picBox.Image.PhysicalDimension.Height;
			else
				drImage = 1;
			//
			// Get the ratio width/height of the form
			//
			double drForm;
			if (frm.ClientRectangle.Height != 0)
				drForm = (double)frm.ClientRectangle.Width/(double)frm.ClientRectangle.Height;
			else
				drForm = 1;
			//
			// Adjust size of form
			//
			if (drImage < drForm) //---> its height larger than width
			{ 
				picBox.Height = frm.ClientRectangle.Height;
				//
				// Get the new width (original new width causes problems with integer)
				//
				double dNewWidth = picBox.Height * drImage;
				picBox.Width = (int) dNewWidth;
			}
			else
			{
				picBox.Width = frm.ClientRectangle.Width;
				//
				// Get the new height (original new height causes problems with integer)
				//
				if (drImage != 0)
				{
					// The int cast truncates, so the box can be up to one pixel short.
					double dNewHeight = picBox.Width / drImage;
					picBox.Height = (int) dNewHeight;
				}
			}

		}
		#region Public Properties
		public string MnuItemFileText
		{
			set{mnuItemFile.Text = value; }
				
			get{ return mnuItemFile.Text; }
		
		}
		public string ExportImageText
		{
			set{mnuItemExportImage.Text = value; }
				
			get{ return mnuItemExportImage.Text; }
		}
		public Image MyImage
		{
			set
			{
				pictureBox1.Image = value;
				// Sizes the box now, since the Resize handler runs only when the form size
				// changes.
				ResizePictureBox(pictureBox1, this);
			}

		}
		public string FileDialogFilter
		{
			set { fileDialogFilter = value; }
			get { return fileDialogFilter; }
		}
		public string FileDialogTitle
		{
			set { fileDialogTitle = value; }
			get { return fileDialogTitle; }
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ShowImageForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuItemFile = new System.Windows.Forms.MenuItem();
			this.mnuItemExportImage = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(34, 53);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(180, 130);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuItemFile});
			// 
			// mnuItemFile
			// 
			this.mnuItemFile.Index = 0;
			this.mnuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuItemExportImage});
			this.mnuItemFile.Text = "File";
			// 
			// mnuItemExportImage
			// 
			this.mnuItemExportImage.Index = 0;
			this.mnuItemExportImage.Text = "Export Image";
			this.mnuItemExportImage.Click += new System.EventHandler(this.mnuItemExportImage_Click);
			// 
			// ShowImageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 262);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "ShowImageForm";
			this.ShowInTaskbar = false;
			this.Text = "ShowImageForm";
			this.Resize += new System.EventHandler(this.ShowImageForm_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		private void ShowImageForm_Resize(object sender, System.EventArgs e)
		{
			ResizePictureBox(pictureBox1, this);	
		}

		private void mnuItemExportImage_Click(object sender, System.EventArgs e)
		{
			if (pictureBox1.Image != null)
			{
				SaveFileDialog dlgSaveFile;
				dlgSaveFile = new SaveFileDialog();
				dlgSaveFile.Filter = fileDialogFilter;
				dlgSaveFile.Title = fileDialogTitle;
				dlgSaveFile.AddExtension = true; 
				dlgSaveFile.ShowHelp = false;
				if (dlgSaveFile.ShowDialog(this)==DialogResult.OK)
				{
					if (dlgSaveFile.FileName.Length>0)
					{
						string FileExt = Path.GetExtension(dlgSaveFile.FileName);
						// Any extension other than jpg, gif or wmf, including none, is saved as
						// BMP under the name as typed.
						ImageFormat imgFormat = ImageFormat.Bmp;
						// Saving goes through a new Bitmap copy, not the picture box image itself.
						Bitmap imgExport = new Bitmap(pictureBox1.Image);
						if (string.Compare(FileExt, ".jpg",true) ==0)
						{
							imgFormat = ImageFormat.Jpeg;
						
						}
						else if (string.Compare(FileExt, ".gif",true) ==0)
						{
							imgFormat = ImageFormat.Gif;
						}
						else if (string.Compare(FileExt, ".wmf",true) ==0)
						{
							// No WMF encoder is available, so this format cannot be written.
							imgFormat = null;
						}
						try
						{
							if (imgFormat != null)
								imgExport.Save(dlgSaveFile.FileName, imgFormat);  
							else
								MessageBox.Show(this, "Images cannot be saved in WMF format.", fileDialogTitle);
						}
						catch (Exception error)
						{
							// Save errors are shown with their stack trace and the form stays
							// open.
							string strStackTrace = error.Message + "\n\n" + error.StackTrace;
							MessageBox.Show(this, strStackTrace, "Function: mnuItemExportImage_Click");
						}       
					}
				}
				// Runs whether the dialog was confirmed or cancelled.
				dlgSaveFile.Dispose();
			}

		}
	}
}
