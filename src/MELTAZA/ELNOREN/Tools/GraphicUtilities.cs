namespace MELTAZA.ELNOREN.Tools {
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// Helper methods for converting, resampling and manipulating images.
	/// </summary>
	internal class GraphicUtilities {

		private GraphicUtilities() {
		}

		/// <summary>
		/// Gives the control the region only when it differs from the current one, and disposes
		/// it otherwise. Painting code calls this: on Windows a new Region redraws the window, so
		/// setting one on every paint would repaint without end.
		/// </summary>
		public static void SetRegion(Control control, Region region, Graphics g) {
			if ( control.Region == null || !control.Region.Equals(region, g) )
				control.Region = region;
			else
				region.Dispose();
		}

		/// <summary>
		/// An nFlags value of 0 renders the whole window, including its non-client area.
		/// </summary>
		[DllImport ("user32.dll", EntryPoint="PrintWindow")]
		static extern bool			PrintWindow(IntPtr hwnd, IntPtr hdcBlt, UInt32 nFlags);

		/// <summary>
		/// Reading control.Handle creates the window handle if it does not exist yet. The caller
		/// owns the returned bitmap.
		/// </summary>
		public static Bitmap DrawControlToBitmap(Control control) {
			Bitmap bm = new Bitmap (control.Width, control.Height);
			Graphics g = System.Drawing.Graphics.FromImage (bm);

			IntPtr hdc = g.GetHdc ();
			PrintWindow( control.Handle, hdc, 0 );
			// The HDC must be released before the Graphics is flushed or disposed, because GDI+
			// calls on a Graphics fail while its HDC is held.
			g.ReleaseHdc (hdc);

			g.Flush ();
			g.Dispose ();

			return (bm);
		}

		/// <summary>
		/// Converts an array of bytes into a image.
		/// </summary>
		/// <param name="whichByteArray">Array of bytes from a database bytea field.</param>
		/// <returns>Image from the database.</returns>
		public static Image ConvertByteArrayToImage (byte[] whichByteArray) {
			if(whichByteArray != null) {
				MemoryStream ms = new MemoryStream();
                 
				//Write the stream into a memory stream
				ms.Write(whichByteArray, 0, whichByteArray.Length);
				// GDI+ may read from the stream for the bitmap's lifetime, so the stream must stay
				// open and is not disposed here.
				return new Bitmap(ms);
			}

			return null;
		}

		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; j++) {
				// This is an exact, case-sensitive match on the MIME type.
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}

			return null;
		}

		/// <summary>
		///  Gets an image and returns a byte array
		/// </summary>
		public static byte[] ConvertImageToByteArray(Image img) {
			// 100 is the top of the JPEG quality range of 0 to 100.
			return ConvertImageToByteArray (img, 100);
		}

		public static byte[] ConvertImageToByteArray(Image img, int quality) {

			if (img != null) {
				img.PropertyIdList.GetEnumerator ().Reset ();

				MemoryStream ms = new MemoryStream ();

				//saving to memory stream
				ImageCodecInfo codec = GetEncoderInfo ("image/jpeg");

				EncoderParameters ep = new EncoderParameters (1);
				// The JPEG quality parameter is a 64-bit value, which the long cast ensures.
				ep.Param  [0] = new EncoderParameter (Encoder.Quality, (long)quality);
				// Output is always JPEG, so any alpha channel is lost.
				img.Save (ms, codec, ep);

				return (ms.ToArray ());
			}
            
			return null;
		}

		/// <summary>
		/// Converts a GIF or PNG image to a byte array. The output format is dependent
		/// on the incoming pixel format of the supplied image. Don't pass a JPG... It doesn't
		/// support alpha channels and will definitely choke.
		/// </summary>
		/// <param name="whichImage">The <see cref="Image"></see> to be stored into the database.</param>
		/// 
		/// <returns>A byte array containing the image in PNG or GIF format.</returns>
		public static byte[] ConvertGifPngToByteArray(Image whichImage) {
			MemoryStream tmpStream = new MemoryStream();            
                
			// 32-bit ARGB and 24-bit RGB images are saved as PNG, which keeps every channel. All
			// other pixel formats, including indexed ones, are saved as GIF.
			if(whichImage.PixelFormat == PixelFormat.Format32bppArgb || whichImage.PixelFormat == PixelFormat.Format32bppPArgb || whichImage.PixelFormat == PixelFormat.Format24bppRgb) {
				whichImage.Save(tmpStream, ImageFormat.Png);
			}
			else {
				whichImage.Save(tmpStream, ImageFormat.Gif);
			}

			byte[] img = new byte[tmpStream.Length];
			// Save leaves the position at the end of the stream, so it is rewound before reading
			// back.
			tmpStream.Seek(0, SeekOrigin.Begin);
			tmpStream.Read(img, 0, (int)tmpStream.Length);

			return img;
		}

		/// <summary>
		/// Resamples the supplied image to the specified width and height. This method
		/// copies the EXIF metadata to the resampled image.
		/// </summary>
		public static Image ResampleImage(Image inImage, int newWidth, int newHeight) {
			return (ResampleImage (inImage, newWidth, newHeight, true, Color.Black));
		}

		/// <summary>
		/// Resamples the supplied image to the specified width and height. This method
		/// copies the EXIF metadata to the resampled image if requested.
		/// </summary>
		public static Image ResampleImage(Image inImage, int newWidth, int newHeight, bool copyProps) {
			return (ResampleImage(inImage, newWidth, newHeight, copyProps, Color.Black));
		}

		/// <summary>
		/// Resamples the supplied image to the specified width and height. This method
		/// copies the EXIF metadata to the resampled image if requested.
		/// </summary>
		public static Image ResampleImage(Image inImage, int newWidth, int newHeight, bool copyProps, Color clearColor) {
			// The copy keeps the source's pixel format and DPI, so only the pixel size changes.
			// inImage must not be indexed, since Graphics.FromImage throws for indexed formats.
			Bitmap newImage = new Bitmap(newWidth, newHeight, inImage.PixelFormat);

			newImage.SetResolution (inImage.HorizontalResolution, inImage.VerticalResolution);

			Graphics g = Graphics.FromImage (newImage);
			// Clearing first makes any pixels the drawn image leaves transparent show clearColor.
			g.Clear (clearColor);
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			g.DrawImage(inImage, new System.Drawing.Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, inImage.Width, inImage.Height), GraphicsUnit.Pixel);
			g.Dispose ();

			if (copyProps) {
				inImage.PropertyIdList.GetEnumerator ().Reset ();
				foreach(int i in inImage.PropertyIdList)
					newImage.SetPropertyItem (inImage.GetPropertyItem (i));
			}

			// FocalResolution
			// 
			ExifProperty exifEntry = null;
			byte[]	newData = null;
			byte[]  denominators = null;
			uint curDenominator = 0;

			exifEntry = ExifUtilities.GetExifProperty (newImage, ExifCodes.FocalXRes);
			if (exifEntry != null) {
				newData = new byte[exifEntry.Length];
				// Scales the X resolution by the width ratio and keeps the denominator. For
				// example, 300/1 on a 4000-px-wide image resized to 1000 px becomes 75/1.
				uint newNumerator = (uint)System.Math.Round (exifEntry.ToURational ().Numerator * ((double)newWidth/(double)inImage.Width));
				curDenominator = exifEntry.ToURational ().Denominator;
				denominators = BitConverter.GetBytes (newNumerator);
				denominators.CopyTo (newData, 0);
				denominators = BitConverter.GetBytes (curDenominator);
				// GetBytes on a uint returns 4 bytes, so the denominator fills bytes 4 to 7, right
				// after the numerator.
				denominators.CopyTo (newData, denominators.Length);
				// Assigning a new array marks the entry modified and updates its Length.
				exifEntry.Value = newData;
			}
			ExifUtilities.SetExifProperty (newImage, exifEntry);

			return (newImage);
		}

		static ImageAttributes	greyOutImageAttributes = null;
		public static ImageAttributes GreyOutImageAttributes {
			get {
				if (greyOutImageAttributes == null) {
					ImageAttributes ia = new ImageAttributes ();

					// This is the identity matrix except for the alpha scale of .5, so drawing
					// with these attributes halves each pixel's opacity. The instance is built
					// once and shared by all callers.
					float[][] colorMatrixElements = { 
						new float[] {1,  0,  0,  0, 0}, 
						new float[] {0,  1,  0,  0, 0},  
						new float[] {0,  0,  1,  0, 0}, 
						new float[] {0,  0,  0,  .5f, 0}, 
						new float[] {0,  0, 0,  0, 1} 
					};

					ia.SetColorMatrix(new ColorMatrix(colorMatrixElements));
					greyOutImageAttributes = ia;
				}

				return(greyOutImageAttributes);
			}
		}

		/// <summary>
		/// Converts a color image into an indexed palette that looks grey.
		/// </summary>
		public static Image GreyIndexedImage(System.Drawing.Bitmap originalImage) { 
			// Create a working copy of the image 
			Bitmap _workingImg = (Bitmap)originalImage.Clone();
			// Make a new image of the working size with an 8bp index palette. 
			Bitmap _newImg = new Bitmap(_workingImg.Width,_workingImg.Height, PixelFormat.Format8bppIndexed);
			// Get the palette back from the newly created image 
			ColorPalette _newImgPalette = _newImg.Palette;
			// ColorPalette has no public constructor, so one is taken from a throwaway 8bpp
			// bitmap. Each channel is raised by 50 and capped at 255 before the luma weights are
			// applied, and the entry's alpha is kept. For example, red (255,0,0) becomes
			// (255,50,50), which gives grey 111.
			for (int i = 0; i < _workingImg.Palette.Entries.Length; i++) {
				// get the color
				Color _color = _workingImg.Palette.Entries[i];  
				// add 50 to each so we lighter them 
				int _iB = _color.B + 50; 
				int _iG = _color.G + 50; 
				int _iR = _color.R + 50;  
				// cap the color so we don't overflow. 
				_iR = _iR <= 255 ? _iR : 255; 
				_iG = _iG <= 255 ? _iG : 255; 
				_iB = _iB <= 255 ? _iB : 255;  
				// calc the grey pixel by using RGB-> Grey forumla 
				int _iLite = (int)(_iR * 0.299 + _iG * 0.587 + _iB * 0.114);  
				// set _color to the new lightened color 
				_color = Color.FromArgb(_color.A, _iLite, _iLite, _iLite);  
				// add color to the _pallette 
				_newImgPalette.Entries[i] = _color; 
			} 
			// dispose of the new img object 
			_newImg.Dispose(); 
			// _workingImage set to _newImage _palette 
			_workingImg.Palette =_newImgPalette;  
			// The result is a clone with the new palette, and the caller's bitmap is left
			// unchanged.
			return _workingImg; 
		}

		public static Image OverlayImage(Image myCanvas, Image myImage) {
			return (OverlayImage (myCanvas, myImage, 0, 0));
		}

		public static Image OverlayImage(Image myCanvas, Image myImage, int x, int y) {
			// The canvas is cloned, so myCanvas is left unchanged. On error the message goes to
			// the console and the clone is returned without the overlay.
			Image	img = (Image) myCanvas.Clone ();
			try {
				Graphics g = Graphics.FromImage (img);
				Image overlayImg = (Image)myImage.Clone ();
				// The overlay is drawn at its physical size, which depends on the DPI of both
				// images.
				g.DrawImage (overlayImg, x, y);
			} catch(Exception e) {
				System.Console.WriteLine (e.Message);
			}

			return (img);
		}
	}
}
