using System;
using System.Runtime.InteropServices;

namespace MELTAZA.ELNOREN.Tools {
	/// <summary>
	/// Platform invoke declarations for GDI32 functions.
	/// </summary>
	internal class PlatformInvokeGDI32 {
		public PlatformInvokeGDI32() {
		}

		/// <summary>
		/// Raster operation for BitBlt that copies the source rectangle directly onto the
		/// destination.
		/// </summary>
		public const int SRCCOPY     = 0x00CC0020;

		[DllImport("gdi32.dll", EntryPoint="DeleteDC")]
		public static extern IntPtr DeleteDC(IntPtr hDc);

		[DllImport("gdi32.dll", EntryPoint="DeleteObject")]
		public static extern IntPtr DeleteObject(IntPtr hDc);

		/// <summary>
		/// Returns false when the transfer fails.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="BitBlt")]
		public static extern bool BitBlt(IntPtr hdcDest, // handle to destination DC
			int xDest,  // x-coord of destination upper-left corner
			int yDest,  // y-coord of destination upper-left corner
			int wDest,  // width of destination rectangle
			int hDest,  // height of destination rectangle
			IntPtr hdcSource, // handle to source DC
			int xSrc,  // x-coordinate of source upper-left corner
			int ySrc,  // y-coordinate of source upper-left corner
			int RasterOp // raster operation code
			);

		/// <summary>
		/// The new bitmap matches the given DC's format and must be freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="CreateCompatibleBitmap")]
		public static extern IntPtr CreateCompatibleBitmap(
			IntPtr hdc, // handle to DC
			int nWidth, // width of bitmap, in pixels
			int nHeight // height of bitmap, in pixels
			);

		[DllImport("gdi32.dll", EntryPoint="CreateCompatibleDC")]
		public static extern IntPtr CreateCompatibleDC(
			IntPtr hdc // handle to DC
			);

		/// <summary>
		/// Returns the previously selected object. Select it back before calling DeleteDC.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="SelectObject")]
		public static extern IntPtr SelectObject(
			IntPtr hdc, // handle to DC
			IntPtr bmp
			);
	}
}
