namespace Drarorix.Toolkit
{
	/// <summary>
	/// Provides a list of capture types for use by the ScreenImage.Capture(CaptureType) method.
	/// </summary>
	public enum CaptureType
	{
		/// <summary>
		/// Capture the entire primary screen.
		/// </summary>
		Fullscreen,
		/// <summary>
		/// Capture the working area of the primary screen.
		/// </summary>
		WorkingArea,
		/// <summary>
		/// Capture the active window.
		/// </summary>
		ActiveWindow,
		/// <summary>
		/// Capture a user selected area.
		/// </summary>
		Selection,
		/// <summary>
		/// Captures all screens (single or multiple screens).
		/// </summary>
		AllScreens,
		/// <summary>
		/// Captures the virtual screen (screen spanning multiple monitors).
		/// </summary>
		VirtualScreen
	}
}

namespace Drarorix.Toolkit.ScreenCapture
{
	using System.Drawing;
	using System.Drawing.Imaging;
	using System;
	using System.Windows.Forms;
	using System.IO;
	
	public class ScreenImage
	{
		// Private constructor, class is to serve as a static utility class.
		private ScreenImage() { }
		
		/// <summary>
		/// origin is the top-left corner on the screen. Only the size of selection is used, and a
		/// zero width or height makes the Bitmap constructor throw.
		/// </summary>
		public static Bitmap CaptureImage(Point origin, Rectangle selection)
		{
			// Create a bitmap to store image data.
			var newImage = new Bitmap(selection.Width, selection.Height, PixelFormat.Format32bppArgb); 
			
			using(Graphics graphics = Graphics.FromImage(newImage))
			{	
				// Use CopyFromScreen to draw into the above bitmap.
				graphics.CopyFromScreen(origin, 
				                        new Point(0, 0),
				                        selection.Size,
				                        CopyPixelOperation.SourceCopy);
			}
			return newImage;
		}
		
		public static void SaveImage(ImageFormat format, string filePath, Bitmap image)
		{
			image.Save(filePath, format);
		}
		
		/// <summary>
		/// Captures a certain area of the computer screen and returns it as an Image.
		/// </summary>
		/// <param name="captureType">A <see cref="CaptureType"/> providing the type of capture to take.</param>
		/// <returns>A <see cref="System.Drawing.Bitmap"/> instance.</returns>
		public static Bitmap Capture(CaptureType captureType)
		{
			Rectangle captureRectangle = new Rectangle();
			// Only Fullscreen, WorkingArea and VirtualScreen set a rectangle. Origin defaults to
			// the primary screen's top-left.
			Point origin = new Point(Screen.PrimaryScreen.Bounds.X, Screen.PrimaryScreen.Bounds.Y);
			
			switch(captureType)
			{
				case CaptureType.Fullscreen: 
					captureRectangle = Screen.PrimaryScreen.Bounds;
					break;
				case CaptureType.WorkingArea:
					captureRectangle = Screen.PrimaryScreen.WorkingArea;
					origin = new Point(Screen.PrimaryScreen.WorkingArea.X, Screen.PrimaryScreen.WorkingArea.Y);
					break;
				case CaptureType.VirtualScreen:
					captureRectangle = SystemInformation.VirtualScreen;
					// The virtual screen's X and Y are negative when a monitor sits left of or
					// above the primary one.
					origin = new Point(SystemInformation.VirtualScreen.X, SystemInformation.VirtualScreen.Y);
					break;
			}
			return CaptureImage(origin, captureRectangle);
		}
		
		public static ImageFormat GetImageFormatByFileName(string fileName)
		{
			// Any extension not listed below, including none, falls back to Jpeg.
			ImageFormat format = ImageFormat.Jpeg;
			
			// Get the full path if it's not already.
			var fileInfo = new FileInfo(fileName);
			
			// Upper-casing makes the match case-insensitive, so "shot.Png" gives Png.
			switch(fileInfo.Extension.ToUpperInvariant())
			{
				case ".JPG"  : format = ImageFormat.Jpeg; break;
				case ".GIF"  : format = ImageFormat.Gif;  break;
				case ".BMP"  : format = ImageFormat.Bmp;  break;
				case ".PNG"  : format = ImageFormat.Png;  break;
				case ".TIFF" : format = ImageFormat.Tiff; break;
			}
			
			return format;
		}
	}
}
