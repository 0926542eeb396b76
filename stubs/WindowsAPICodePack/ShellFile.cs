// Stand-in for Microsoft.WindowsAPICodePack.Shell's ShellFile and ShellThumbnail: the thumbnail of a file is the image the file holds.
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public enum ShellThumbnailFormatOption
    {
        Default,
        ThumbnailOnly,
        IconOnly
    }

    public class ShellFile
    {
        public ShellThumbnail Thumbnail { get; }

        private ShellFile(string path)
        {
            Thumbnail = new ShellThumbnail(path);
        }

        public static ShellFile FromFilePath(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("No such file", path);
            return new ShellFile(path);
        }
    }

    public class ShellThumbnail
    {
        private readonly string _path;

        public bool AllowBiggerSize { get; set; }

        public ShellThumbnailFormatOption FormatOption { get; set; }

        internal ShellThumbnail(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The file decoded as an image, at most 256 pixels wide; a file that holds no image has no
        /// thumbnail (InvalidOperationException).
        /// </summary>
        public BitmapSource ExtraLargeBitmapSource
        {
            get
            {
                try
                {
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.UriSource = new Uri(System.IO.Path.GetFullPath(_path));
                    if (!AllowBiggerSize)
                        bitmap.DecodePixelWidth = 256;
                    bitmap.EndInit();
                    return bitmap;
                }
                catch (NotSupportedException e)
                {
                    throw new InvalidOperationException("No thumbnail for " + _path, e);
                }
            }
        }
    }
}
