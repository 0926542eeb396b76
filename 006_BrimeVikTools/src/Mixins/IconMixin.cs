/*
 * Turns a System.Drawing icon into a WPF ImageSource by way of a GDI bitmap handle, which is
 * released through gdi32's DeleteObject once the WPF bitmap has been built from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BrimeVik.Tools.Mixins
{
	/// <summary>
	///  Provide system icon extract functionalies.
	/// </summary>
	public static class IconMixin
	{
		/// <summary>
		/// SetLastError lets the Win32Exception below pick up the error code DeleteObject leaves
		/// behind.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Convert icon to WPF image supported type.
		/// </summary>
		public static ImageSource ToImageSource(this Icon icon)
		{
			var handle = icon.ToBitmap().GetHbitmap();
			var source = Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
			// A failed release throws instead of returning the source.
			if (!DeleteObject(handle))
			{
				throw new Win32Exception();
			}
			return source;
		}

	}
}
