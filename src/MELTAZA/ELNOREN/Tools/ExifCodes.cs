using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MELTAZA.ELNOREN.Tools
{
	/// <summary>
	/// Exif Codes - normal Codes used in EXIF
	/// with only a few omissions
	/// </summary>
	public enum ExifCodes: int
	{

		/// <summary>
		/// Not in table
		/// </summary>
		Unknown= 0x0,

		/// <summary>
		/// Image width
		/// </summary>
		ImageWidth= 0x100,

		/// <summary>
		/// Image height
		/// </summary>
		ImageHeight= 0x101,

		/// <summary>
		/// Number of bits per component
		/// </summary>
		BitsPerSample= 0x102,

		/// <summary>
		/// Compression scheme
		/// </summary>
		Compression= 0x103,

		/// <summary>
		/// Image description
		/// </summary>
		ImageDescription= 0x10E,

		/// <summary>
		/// Equipment make
		/// </summary>
		Manufacturer= 0x10F,

		/// <summary>
		/// Camera model (cf Make)
		/// </summary>
		Model= 0x110,

		/// <summary>
		/// Orientation
		/// </summary>
		Orientation= 0x112,

		/// <summary>
		/// Components per pixel
		/// </summary>
		SamplesPerPixel= 0x115,

		/// <summary>
		/// Horizontal resolution 
		/// </summary>
		XResolution= 0x11A,

		/// <summary>
		/// Vertical resolution
		/// </summary>
		YResolution= 0x11B,

		/// <summary>
		/// Resolution of XResolution and YResolution
		/// </summary>
		ResolutionUnit= 0x128,

		/// <summary>
		/// Software version
		/// </summary>
		Software= 0x131,

		/// <summary>
		/// Last change. YYYY:MM:DD HH:NN:SS format.
		/// </summary>
		DateTime= 0x132,

		/// <summary>
		/// White point chromaticity
		/// </summary>
		WhitePoint= 0x13E,

		/// <summary>
		/// Transcription-specific tag
		/// </summary>
		ExtraSamples= 0x152,

		/// <summary>
		/// Image name
		/// </summary>
		ImageTitle= 0x320,

		/// <summary>
		/// Horizontal resolution unit
		/// </summary>
		ResolutionXUnit= 0x5001,

		/// <summary>
		/// Vertical resolution unit
		/// </summary>
		ResolutionYUnit= 0x5002,

		/// <summary>
		/// Horizontal resolution length unit
		/// </summary>
		ResolutionXLengthUnit= 0x5003,

		/// <summary>
		/// Vertical resolution length unit
		/// </summary>
		ResolutionYLengthUnit= 0x5004,

		/// <summary>
		/// Frame intervals
		/// </summary>
		FrameDelay= 0x5100,

		/// <summary>
		/// Loop count
		/// </summary>
		LoopCount= 0x5101,

		/// <summary>
		/// Pixel unit
		/// </summary>
		PixelUnit= 0x5110,

		/// <summary>
		/// Pixels per unit, horizontal
		/// </summary>
		PixelPerUnitX= 0x5111,

		/// <summary>
		/// Pixels per unit, vertical
		/// </summary>
		PixelPerUnitY= 0x5112,

		/// <summary>
		/// Exposure time in seconds
		/// </summary>
		ExposureTime= 0x829A,

		/// <summary>
		/// F Number
		/// </summary>
		FNumber= 0x829D,

		/// <summary>
		/// EXIF version
		/// </summary>
		ExifVersion= 0x9000,

		/// <summary>
		/// Shutter speed
		/// </summary>
		ShutterSpeed= 0x9201,

		/// <summary>
		/// Aperture
		/// </summary>
		Aperture= 0x9202,

		/// <summary>
		/// Brightness
		/// </summary>
		Brightness= 0x9203,

		/// <summary>
		/// Exposure bias
		/// </summary>
		ExposureBias= 0x9204,

		/// <summary>
		/// Maximum lens aperture
		/// </summary>
		MaxAperture= 0x9205,

		/// <summary>
		/// Subject distance
		/// </summary>
		SubjectDist= 0x9206,

		/// <summary>
		/// Metering mode
		/// </summary>
		MeteringMode= 0x9207,

		/// <summary>
		/// Light source type
		/// </summary>
		LightSource= 0x9208,

		/// <summary>
		/// Flash indicator
		/// </summary>
		Flash= 0x9209,

		/// <summary>
		/// Focal length
		/// </summary>
		FocalLength= 0x920A,

		/// <summary>
		/// Maker note
		/// </summary>
		MakerNote= 0x927C,

		/// <summary>
		/// User's comments
		/// </summary>
		UserComment= 0x9286,

		/// <summary>
		/// Image width
		/// </summary>
		PixXDim= 0xA002,

		/// <summary>
		/// Image height
		/// </summary>
		PixYDim= 0xA003,

		/// <summary>
		/// Focal plane horizontal resolution
		/// </summary>
		FocalXRes= 0xA20E,

		/// <summary>
		/// Focal plane vertical resolution
		/// </summary>
		FocalYRes= 0xA20F,

		/// <summary>
		/// Focal plane resolution unit
		/// </summary>
		FocalResUnit= 0xA210,

		/// <summary>
		/// Subject location
		/// </summary>
		SubjectLoc= 0xA214

	}

	/// <summary>
	/// Exif Types
	/// </summary>
	public enum  ExifTypes
	{
		/// <summary>
		/// The choice was not listed.
		/// </summary>
		Unknown= 0,

		/// <summary>
		/// Unsigned byte
		/// </summary>
		UnsignedByte= 1,

		/// <summary>
		/// String
		/// </summary>
		String= 2,

		/// <summary>
		/// Unsigned Short
		/// </summary>
		UnsignedShort= 3,

		/// <summary>
		/// Unsigned Long
		/// </summary>
		UnsignedLong= 4,

		/// <summary>
		/// Two longs forming a fraction.
		/// </summary>
		UnsignedRational= 5,

		/// <summary>
		/// One byte
		/// </summary>
		SignedByte= 6,

		/// <summary>
		/// Undefined. 
		/// </summary>
		Undefined= 7,

		/// <summary>
		/// One Short, 16 bit int
		/// </summary>
		SignedShort= 8,

		/// <summary>
		/// 32 Bit integer
		/// </summary>
		SignedLong= 9,

		/// <summary>
		/// Two Longs together
		/// </summary>
		SignedRational= 10,

		/// <summary>
		/// No bytes per value are fixed in this enum. Each member only names a type code.
		/// </summary>
		Float= 11,

		Double= 12

	}


}
