// Stand-in for the DevAge drawing types SourceGrid uses (DevAge.Drawing) and its colour helpers (SourceGrid.DevAgeTools).
using System;
using System.Drawing;

namespace DevAge.Drawing
{
    /// <summary>The line drawn round a cell.</summary>
    public struct RectangleBorder
    {
        public RectangleBorder(Color color, int width)
        {
            Color = color;
            Width = width;
        }

        public Color Color { get; }

        public int Width { get; }

        /// <summary>No line at all.</summary>
        public static readonly RectangleBorder NoBorderNoFill = new RectangleBorder(Color.Empty, 0);
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>Something painted into a rectangle.</summary>
    public interface IVisualElement
    {
        void Draw(Graphics g, Rectangle rect);
    }

    public class BackgroundSolid : IVisualElement
    {
        public BackgroundSolid(Color backColor)
        {
            BackColor = backColor;
        }

        public Color BackColor { get; }

        public void Draw(Graphics g, Rectangle rect)
        {
            using (Brush b = new SolidBrush(BackColor))
                g.FillRectangle(b, rect);
        }
    }
}

namespace SourceGrid.DevAgeTools
{
    /// <summary>Colour shades for button-like cells.</summary>
    public static class AccordButton
    {
        /// <summary>
        /// Scales each channel of color by 256 / factor (clamped): a factor under 256 lightens,
        /// over 256 darkens. Alpha is kept.
        /// </summary>
        public static Color SystemColor(Color color, int factor)
        {
            Func<int, int> scale = c => Math.Min(255, c * 256 / Math.Max(1, factor));
            return Color.FromArgb(color.A, scale(color.R), scale(color.G), scale(color.B));
        }

        /// <summary>Black on light colours, white on dark ones.</summary>
        public static Color MonoColor(Color back)
        {
            return back.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }
    }
}
