using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BrimeVik.Tools.Drawing
{
    /// <summary>
    /// Makes frozen WPF images from GDI+ images and from addresses (kept in a local file).
    /// </summary>
    public static class ImageSourceUtility
    {
        /// <summary>
        /// The image scaled to <paramref name="width"/> x <paramref name="height"/>.
        /// </summary>
        public static ImageSource FromImage(this Image image, int width, int height)
        {
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return FromStream(stream, width, height);
        }

        /// <summary>
        /// The image at <paramref name="uri"/>, downloaded once into <paramref name="cacheFile"/> and
        /// read from there afterwards; null when it can't be had.
        /// </summary>
        public static ImageSource FromUriWithCache(Uri uri, string cacheFile)
        {
            try
            {
                if (!File.Exists(cacheFile))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
                    using (var client = new WebClient())
                        client.DownloadFile(uri, cacheFile);
                }
                return FromStream(new MemoryStream(File.ReadAllBytes(cacheFile)), 0, 0);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ImageSource FromStream(Stream stream, int width, int height)
        {
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.DecodePixelWidth = width;
            bitmap.DecodePixelHeight = height;
            bitmap.StreamSource = stream;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
    }
}
