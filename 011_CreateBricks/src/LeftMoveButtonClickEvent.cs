/*
 * Grid cell controller that holds a PreSinPaintControl in SinControl; its OnClick override has an
 * empty body, so a click runs no code here.
 */
using System;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using Autodesk.Revit.DB;
using System.Windows;

namespace CreateBricks
{
    class LeftMoveButtonClickEvent : ControllerBase
    {
        private PreSinPaintControl m_SinControl;
        public PreSinPaintControl SinControl { get { return m_SinControl; } set { m_SinControl = value; } }
        // 重载下鼠标单击事件
        public override void OnClick(SourceGrid.CellContext sender, EventArgs e)
        {
        }
    }
}
