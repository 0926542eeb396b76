/*
 * Gives the icon image for a parameter in its active, disabled and normal states.
 */
using System.Windows.Media;

namespace BrimeVik.UI.Providers
{
    public interface IIconProvider
    {
        ImageSource GetIconActive(object parameter);
        ImageSource GetIconDisabled(object parameter);
        ImageSource GetIconNormal(object parameter);
    }
}
