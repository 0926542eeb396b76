using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BrimeVik.Core.Folders;
using BrimeVik.Service.Entities.Response;

namespace BrimeVik.UI.Providers
{
    /// <summary>
    /// Icons of a category node read from files named by the node's code, relative to the common
    /// resource folder: &lt;code&gt;_active.png, &lt;code&gt;_disabled.png, &lt;code&gt;_normal.png. A missing
    /// file gives no icon.
    /// </summary>
    public class RelativePathIconProvider : IIconProvider
    {
        public ImageSource GetIconActive(object parameter)
        {
            return Load(parameter, "active");
        }

        public ImageSource GetIconDisabled(object parameter)
        {
            return Load(parameter, "disabled");
        }

        public ImageSource GetIconNormal(object parameter)
        {
            return Load(parameter, "normal");
        }

        private static ImageSource Load(object parameter, string state)
        {
            var code = (parameter as CategoryTreeNodeEntity)?.Code;
            if (string.IsNullOrWhiteSpace(code))
            {
                return null;
            }
            var path = Path.Combine(ContentFolder.Default.CommonResourceFolder, code + "_" + state + ".png");
            return File.Exists(path) ? new BitmapImage(new Uri(path)) : null;
        }
    }
}
