/*
 * Facade for a family file on the local disk. Its place command hands the file to the view
 * manager's local placement, and its thumbnail comes from the Windows shell's extra-large
 * thumbnail for the file path, cached after the first success. A missing path or a shell failure
 * yields a 96-pixel placeholder, and a hidden item (Show false) yields no image.
 */
using BrimeVik.Service.Entities.Response;
using BrimeVik.Tools.Drawing;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Managers;
using System;
using System.Windows.Media;
using Microsoft.WindowsAPICodePack.Shell;
using System.Windows.Media.Imaging;
using BrimeVik.Core;

namespace BrimeVik.UI.Facades
{
    internal class LocalFamilyFacade : RfaFileEntityFacade
    {
        private ImageSource _thumnail;

        public ImageSource Mark
        {
            get;
        } = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/folder.png"));

        private ImageSource NoThumbnail
        {
            get;
        } = ImageSourceUtility.FromImage(Properties.Resources.file_revit , 96 , 96);

        public LocalFamilyFacade(RfaFileEntity model) : base(model)
        {
            // Sets the source tag that the base class exposes through ModelSource.
            _modelSource = Source.Local;
            PlaceCommand = new DelegateCommand((a) =>
            {
                SyvitixViewManager.Manager.PlaceLocalFamily(RfaFile);
            });
        }

        public override ImageSource Thumbnail
        {
            get
            {
                if (!Show)
                {
                    return null;
                }
                if (RfaFile.RfaPath == null)
                {
                    return NoThumbnail;
                }

                if (_thumnail != null)
                {
                    return _thumnail;
                }
                try
                {
                    // Failures are not cached, so each read of the property for a failing file
                    // tries the shell call again.
                    var file = ShellFile.FromFilePath(RfaFile.RfaPath);
                    file.Thumbnail.AllowBiggerSize = true;
                    file.Thumbnail.FormatOption = ShellThumbnailFormatOption.ThumbnailOnly;
                    _thumnail = file.Thumbnail.ExtraLargeBitmapSource;
                    // Freezing makes the bitmap read-only, which lets threads other than the one
                    // that created it use it.
                    _thumnail.Freeze();
                    return _thumnail;
                }
                catch (Exception)
                {
                    return NoThumbnail;
                }
                
            }
        }
    }
}
