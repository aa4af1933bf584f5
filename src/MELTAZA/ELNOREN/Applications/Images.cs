using System;
using System.Drawing;
using MELTAZA.ELNOREN.Tools;

namespace MELTAZA.ELNOREN.Applications
{
	/// <summary>
	/// Whether an image still matches what was saved, must be saved, or must be deleted.
	/// </summary>
	public enum ImageStatus { Unmodified, Modified, Deleted }

	/// <summary>
	/// A named image attached to a note, with its owner.
	/// </summary>
	public interface IImages
	{
		string Name { get; set; }
		Bitmap ImageBmp { get; set; }
		byte[] ImageByte { get; }
		string OriginalFilename { get; set; }
		ImageStatus Status { get; set; }
		string Owner { get; }
		int OwnerID { get; }
		int ImageID { get; }
	}

	/// <summary>
	/// An image kept as JPEG bytes; the bitmap is made from the bytes when it is first read, and
	/// setting the bitmap sets the bytes.
	/// </summary>
	public class Images : IImages, IDisposable
	{
		private Bitmap imageBmp;
		private byte[] imageByte;

		public string Name { get; set; }
		public string OriginalFilename { get; set; }
		public ImageStatus Status { get; set; }
		public string Owner { get; set; }
		public int OwnerID { get; set; }
		public int ImageID { get; set; }

		public Bitmap ImageBmp
		{
			get
			{
				if (imageBmp == null && imageByte != null)
					imageBmp = (Bitmap)GraphicUtilities.ConvertByteArrayToImage(imageByte);
				return imageBmp;
			}
			set
			{
				imageBmp = value;
				imageByte = GraphicUtilities.ConvertImageToByteArray(value);
			}
		}

		public byte[] ImageByte
		{
			get { return imageByte; }
		}

		public override string ToString()
		{
			return Name;
		}

		public void Dispose()
		{
			if (imageBmp != null)
				imageBmp.Dispose();
			imageBmp = null;
		}
	}
}
