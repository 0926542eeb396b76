/*
 * Adds a Delete, Copy and Paste context menu to a SourceGrid grid. When the right button is
 * released over a cell, OnMouseUp stores that cell's row and attaches the menu to the grid. The
 * menu handlers then work on the m_RsBarGrid of PreSinPaintControl, which must be set before any
 * item is clicked.
 */
using System;
using System.Collections.Generic;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using Cell = SourceGrid.Cells.Cell;
using System.Windows.Forms;
namespace CreateBricks
{
    class RightClickMenuEvent:ControllerBase
    {
        private PreSinPaintControl m_PreSinPaintControl;
        /// <summary>
        /// One menu, built in the constructor and shared by every grid this controller is attached
        /// to.
        /// </summary>
        private ContextMenu menu;//菜单
        public PreSinPaintControl PreSinPaintControl
        {
            get
            {
                return m_PreSinPaintControl;
            }
            set
            {
                m_PreSinPaintControl = value;
            }
        }
        /// <summary>
        /// The row of the last right-click; it starts at 0 and is read by the Delete and Copy
        /// handlers.
        /// </summary>
        private int m_RowIndex;
        public RightClickMenuEvent()
        {
            menu = new ContextMenu();
            MenuItem delete = new MenuItem("Delete");
            delete.Click += delete_Click;
            MenuItem copy=new MenuItem("Copy");
            copy.Click+=copy_Click;
            MenuItem paste = new MenuItem("Paste");
            paste.Click += paste_Click;
            menu.MenuItems.Add(delete);
            menu.MenuItems.Add(copy);
            menu.MenuItems.Add(paste);
        }
        public override void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            if (e.Button == MouseButtons.Right)
            {
                m_RowIndex = sender.Position.Row;
                // Makes the menu the grid's own context menu rather than showing it directly.
                sender.Grid.ContextMenu = menu;
            }
        }
        private void delete_Click(object sender,EventArgs e)
        {
            // Removes whichever row sits at the stored index now, which is a different row if rows
            // have moved since the right-click.
            m_PreSinPaintControl.m_RsBarGrid.Rows.Remove(m_RowIndex);
        }
        /// <summary>
        /// Appends a copy of the right-clicked row as a new last row. Each of the nine columns is
        /// copied as its value's text, so the new cells are plain string cells. An empty cell value
        /// is copied as empty text.
        /// </summary>
        private void copy_Click(object sender, EventArgs e)
        {
            m_PreSinPaintControl.m_RsBarGrid.Selection.ResetSelection(false);
            // Read before Redim, so it becomes the index of the new row; for example, a grid with
            // 5 rows gets row 5 appended.
            int endIndex = m_PreSinPaintControl.m_RsBarGrid.RowsCount;
            m_PreSinPaintControl.m_RsBarGrid.Selection.SelectRow(m_RowIndex,true);
            // Also fixes the column count at 9.
            m_PreSinPaintControl.m_RsBarGrid.Redim(endIndex + 1, 9);
            // Each source cell must be a SourceGrid Cell; otherwise the cast gives null and
            // reading Value throws.
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 0] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 0] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 1] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 1] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 2] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 2] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 3] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 3] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 4] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 4] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 5] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 5] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 6] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 6] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 7] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 7] as Cell).Value));
            m_PreSinPaintControl.m_RsBarGrid[endIndex, 8] = new Cell(Convert.ToString((m_PreSinPaintControl.m_RsBarGrid[m_RowIndex, 8] as Cell).Value));
        }
        private void paste_Click(object sender, EventArgs e)
        {
        }

    }
}
