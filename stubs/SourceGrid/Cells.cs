// Stand-in for SourceGrid's cells (SourceGrid.Cells and its Models, Views, Editors and Controllers namespaces).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells
{
    /// <summary>A cell holding a value, with a view that paints it.</summary>
    public class Cell
    {
        public Cell()
        {
        }

        public Cell(object value)
        {
            Model.Value = value;
        }

        public Models.ValueModel Model { get; } = new Models.ValueModel();

        public Views.Cell View { get; set; } = new Views.Cell();

        public Grid Grid { get; internal set; }

        public Position Position { get; internal set; }

        public object Value
        {
            get => Model.Value;
            set
            {
                if (Equals(Model.Value, value)) return;
                Model.Value = value;
                Grid?.Invalidate();
            }
        }

        /// <summary>The text shown: the value's text, or empty.</summary>
        public string DisplayText => Model.Value?.ToString() ?? string.Empty;

        /// <summary>The cell that gives this one its look and text: itself.</summary>
        public object Style => this;

        public string CellText => DisplayText;
    }

    /// <summary>A cell that raises Click when it is clicked on the grid.</summary>
    public class Button : Cell
    {
        public Button()
        {
        }

        public Button(object value) : base(value)
        {
        }

        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace SourceGrid.Cells.Models
{
    public class ValueModel
    {
        public object Value { get; set; }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>How a cell is painted: back and fore colours, text alignment and border.</summary>
    public class Cell
    {
        public Color BackColor { get; set; } = Color.White;

        public Color ForeColor { get; set; } = Color.Black;

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public DevAge.Drawing.RectangleBorder Border { get; set; } = new DevAge.Drawing.RectangleBorder(Color.LightGray, 1);

        internal void Draw(Graphics g, Rectangle rect, string text, Font font, bool selected)
        {
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
                g.FillRectangle(back, rect);
            if (Border.Width > 0)
                using (Pen pen = new Pen(Border.Color, Border.Width))
                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            TextRenderer.DrawText(g, text, font, rect, selected ? SystemColors.HighlightText : ForeColor, Flags(TextAlignment));
        }

        static TextFormatFlags Flags(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                f |= TextFormatFlags.HorizontalCenter;
            if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                f |= TextFormatFlags.Right;
            return f;
        }
    }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>The callers import this namespace and use nothing in it.</summary>
    public class EditorBase
    {
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>Receives the mouse and value events of the cells it is added to.</summary>
    public class ControllerBase
    {
        public virtual void OnClick(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnDoubleClick(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }

        public virtual void OnValueChanged(CellContext sender, EventArgs e)
        {
        }
    }

    /// <summary>Selects the clicked cell's row.</summary>
    public class RowSelector : ControllerBase
    {
        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnClick(sender, e);
            sender.Grid.Selection.SelectRow(sender.Position.Row, true);
        }
    }
}
