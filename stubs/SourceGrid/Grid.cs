// Stand-in for SourceGrid's Grid: a WinForms control holding a table of cells, with row selection and cell controllers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
    public struct Position
    {
        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }
    }

    /// <summary>The grid, position and cell an event happened on.</summary>
    public struct CellContext
    {
        public CellContext(Grid grid, Position position)
        {
            Grid = grid;
            Position = position;
        }

        public Grid Grid { get; }

        public Position Position { get; }

        public Cell Cell => Grid[Position.Row, Position.Column];
    }

    public enum FreezeBehavior { Scrollable }

    public class ColumnInfo
    {
        public bool Visible { get; set; } = true;

        public int Width { get; set; } = 80;

        /// <summary>The type of the values the column's cells hold.</summary>
        public Type DataType { get; set; } = typeof(object);
    }

    public class ColumnInfoCollection
    {
        readonly Grid m_Grid;

        internal ColumnInfoCollection(Grid grid)
        {
            m_Grid = grid;
        }

        internal List<ColumnInfo> List { get; } = new List<ColumnInfo>();

        public int Count => List.Count;

        public ColumnInfo this[int index] => List[index];

        /// <summary>Inserts an empty column at index; the cells right of it move one column on.</summary>
        public void Insert(int index, Type dataType, FreezeBehavior freeze)
        {
            List.Insert(index, new ColumnInfo { DataType = dataType });
            foreach (List<Cell> row in m_Grid.CellRows)
                row.Insert(index, null);
            m_Grid.Changed();
        }
    }

    public class RowInfoCollection
    {
        readonly Grid m_Grid;

        internal RowInfoCollection(Grid grid)
        {
            m_Grid = grid;
        }

        public int Count => m_Grid.CellRows.Count;

        /// <summary>Removes the row at index; the rows below move up and leave the selection.</summary>
        public void Remove(int index)
        {
            m_Grid.CellRows.RemoveAt(index);
            m_Grid.Selection.RowRemoved(index);
            m_Grid.Changed();
        }
    }

    /// <summary>
    /// Cells in rows and columns, drawn one text line a row from the row VScrollPos on. A click
    /// on a button cell raises its Click.
    /// </summary>
    public class Grid : Control
    {
        /// <summary>
        /// Every row is 20 pixels high in this stub, and RowInfoCollection has no per-row height,
        /// unlike SourceGrid, where each row's height is set through its RowInfo.
        /// </summary>
        const int RowHeight = 20;
        SourceGrid.Selection.SelectionBase m_Selection;
        int m_VScrollPos;

        public Grid()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Rows = new RowInfoCollection(this);
            Columns = new ColumnInfoCollection(this);
            Selection = new SourceGrid.Selection.RowSelection();
        }

        internal List<List<Cell>> CellRows { get; } = new List<List<Cell>>();

        public RowInfoCollection Rows { get; }

        public ColumnInfoCollection Columns { get; }

        public int RowsCount => CellRows.Count;

        public int ColumnsCount => Columns.Count;

        public SourceGrid.Selection.SelectionBase Selection
        {
            get => m_Selection;
            set
            {
                m_Selection = value;
                m_Selection.Grid = this;
                Invalidate();
            }
        }

        /// <summary>The first row shown.</summary>
        public int VScrollPos
        {
            get => m_VScrollPos;
            set
            {
                m_VScrollPos = Math.Max(0, Math.Min(value, Math.Max(0, RowsCount - 1)));
                Invalidate();
            }
        }

        public Cell this[int row, int column]
        {
            get => CellRows[row][column];
            set
            {
                CellRows[row][column] = value;
                if (value != null) value.Grid = this;
                Changed();
            }
        }

        public Cell GetCell(int row, int column) => this[row, column];

        /// <summary>Grows or shrinks the table to rows × columns, keeping the cells that still fit.</summary>
        public void Redim(int rows, int columns)
        {
            while (Columns.List.Count < columns) Columns.List.Add(new ColumnInfo());
            Columns.List.RemoveRange(columns, Columns.List.Count - columns);
            while (CellRows.Count < rows) CellRows.Add(new List<Cell>());
            CellRows.RemoveRange(rows, CellRows.Count - rows);
            foreach (List<Cell> row in CellRows)
            {
                while (row.Count < columns) row.Add(null);
                row.RemoveRange(columns, row.Count - columns);
            }
            Changed();
        }

        internal void Changed()
        {
            for (int r = 0; r < CellRows.Count; r++)
                for (int c = 0; c < CellRows[r].Count; c++)
                    if (CellRows[r][c] != null) CellRows[r][c].Position = new Position(r, c);
            Invalidate();
        }

        Position? HitTest(Point p)
        {
            int row = m_VScrollPos + p.Y / RowHeight;
            int x = 0;
            if (row >= RowsCount) return null;
            for (int c = 0; c < Columns.Count; c++)
            {
                if (!Columns[c].Visible) continue;
                if (p.X >= x && p.X < x + Columns[c].Width) return new Position(row, c);
                x += Columns[c].Width;
            }
            return null;
        }

        Rectangle CellBounds(Position pos)
        {
            int x = 0;
            for (int c = 0; c < pos.Column; c++)
                if (Columns[c].Visible) x += Columns[c].Width;
            return new Rectangle(x, (pos.Row - m_VScrollPos) * RowHeight, Columns[pos.Column].Width, RowHeight);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click here reaches only Button cells, through PerformClick; the cell controllers
            // (such as RowSelector) are never called, unlike SourceGrid, which routes mouse events
            // to each cell's controllers.
            Position? pos = HitTest(PointToClient(MousePosition));
            if (pos != null) (this[pos.Value.Row, pos.Value.Column] as SourceGrid.Cells.Button)?.PerformClick();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int r = m_VScrollPos; r < RowsCount && (r - m_VScrollPos) * RowHeight < Height; r++)
            {
                bool selected = m_Selection.IsSelectedRow(r);
                for (int c = 0; c < Columns.Count; c++)
                {
                    if (!Columns[c].Visible) continue;
                    Rectangle rect = CellBounds(new Position(r, c));
                    Cell cell = CellRows[r][c];
                    if (cell == null)
                        continue;
                    cell.View.Draw(e.Graphics, rect, cell.DisplayText, Font, selected);
                }
            }
        }
    }
}
