/*
 * A row controller that, after the base RowSelector has handled a double click, selects the
 * clicked row in PreControl's System001Grid; PreControl must be set before any double click.
 */
using System;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
namespace CreateBricks
{
    class RowClickEvent : RowSelector
    {
        private PrePaintControl m_PreControl;
        internal PrePaintControl PreControl
        {
            get
            {
                return m_PreControl;
            }
            set
            {
                m_PreControl = value;
            }
        }
        public override void OnDoubleClick(CellContext sender, EventArgs e)
        {
            base.OnDoubleClick(sender, e);
            // The true argument selects the row.
            m_PreControl.System001Grid.Selection.SelectRow(sender.Position.Row, true);
        }
        public RowClickEvent()
        { }
    }
}
