// Stand-in for SourceGrid's selection (SourceGrid.Selection) and the region it reports.
using System.Collections.Generic;
using System.Linq;

namespace SourceGrid
{
    /// <summary>A set of rows of a grid.</summary>
    public class RangeRegion
    {
        readonly int[] m_Rows;

        internal RangeRegion(IEnumerable<int> rows)
        {
            m_Rows = rows.OrderBy(r => r).ToArray();
        }

        /// <summary>The rows in ascending order.</summary>
        public int[] GetRowsIndex() => m_Rows;
    }
}

namespace SourceGrid.Selection
{
    public enum ColumnSelectionMode { None }

    /// <summary>
    /// The selected rows of a grid. Without multi-selection, selecting a row drops the others.
    /// </summary>
    public class SelectionBase
    {
        readonly HashSet<int> m_Rows = new HashSet<int>();

        internal Grid Grid { get; set; }

        public bool EnableMultiSelection { get; set; } = true;

        public ColumnSelectionMode ColumnSelectionMode { get; set; }

        public void SelectRow(int row, bool select)
        {
            if (select && !EnableMultiSelection) m_Rows.Clear();
            if (select) m_Rows.Add(row);
            else m_Rows.Remove(row);
            Grid?.Invalidate();
        }

        public void ResetSelection(bool mantainFocus)
        {
            m_Rows.Clear();
            Grid?.Invalidate();
        }

        public RangeRegion GetSelectionRegion() => new RangeRegion(m_Rows);

        internal bool IsSelectedRow(int row) => m_Rows.Contains(row);

        /// <summary>Drops a removed row and moves the rows below it up.</summary>
        internal void RowRemoved(int row)
        {
            List<int> kept = m_Rows.Where(r => r != row).Select(r => r > row ? r - 1 : r).ToList();
            m_Rows.Clear();
            m_Rows.UnionWith(kept);
        }
    }

    /// <summary>Selection by whole rows (the grid's default).</summary>
    public class RowSelection : SelectionBase
    {
    }
}
