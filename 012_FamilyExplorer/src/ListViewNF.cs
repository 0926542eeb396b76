using System.Windows.Forms;

namespace FamilyExplorer
{
    /// <summary>
    /// List view that paints through a back buffer, so the family thumbnails don't flicker while
    /// the list fills or scrolls.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
