/*
 * A SourceGrid cell controller that owns a WinForms context menu of four items, 添加, 增加/上移, 删除 and
 * 减去/下移, in that order. Each item is wired to its own private click handler. The Grid and
 * ArrayFields properties let the owner attach a grid and a field list.
 */
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using System;
using System.Windows.Forms;

namespace FineDecoration
{
    class ExcelRightClickMenuEvent : ControllerBase
    {
        ContextMenu menu = new ContextMenu();
        /// <summary>
        /// Starts at 0, the value new int() gives.
        /// </summary>
        int m_RowIndex = new int();
        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        string[] arrayFields = new string[] { };

        public Grid Grid { get; set; }
        public string[] ArrayFields { get => arrayFields; set => arrayFields = value; }

        /// <summary>
        /// The menu shows the items in the order they are added here.
        /// </summary>
        public ExcelRightClickMenuEvent()
        {
            MenuItem item = new MenuItem();
            item.Text = "添加";
            item.Click += add_Click;
            menu.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "增加/上移";
            item.Click += up_Click;
            menu.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "删除";
            item.Click += delete_Click;
            menu.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "减去/下移";
            item.Click += down_Click;
            menu.MenuItems.Add(item);
        }

        public override void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }

        private void delete_Click(object sender, EventArgs e)
        {
        }

        private void add_Click(object sender, EventArgs e)
        {
        }

        private void up_Click(object sender, EventArgs e)
        {
        }

        private void down_Click(object sender, EventArgs e)
        {
        }
    }
}
