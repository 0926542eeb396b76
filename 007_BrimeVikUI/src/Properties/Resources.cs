/*
 * Reads embedded PNGs on each property access: Load builds the manifest resource name from the
 * property's name and wraps that stream in a Bitmap.
 */
using System.Drawing;

namespace BrimeVik.UI.Properties
{
    /// <summary>
    /// The images the code names, read from the PNGs embedded from src/Resources.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap attention { get { return Load("attention"); } }
        internal static Bitmap done { get { return Load("done"); } }
        internal static Bitmap file_revit { get { return Load("file_revit"); } }
        internal static Bitmap no_thumbnail { get { return Load("no_thumbnail"); } }
        internal static Bitmap icon_search_hover { get { return Load("icon_search_hover"); } }
        internal static Bitmap icon_search_normal { get { return Load("icon_search_normal"); } }

        private static Bitmap Load(string name)
        {
            // Every access returns a new Bitmap; for example done reads
            // BrimeVik.UI.Resources.done.png.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("BrimeVik.UI.Resources." + name + ".png"));
        }
    }
}
