using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace Revit_机电工具集
{
    /// <summary>
    /// Small extensions the tools share.
    /// </summary>
    public static class ToolExtensions
    {
        /// <summary>
        /// A grid the 3D grid tools draw: a straight grid (its line can be stretched and clipped to
        /// a section box). Arc grids are left alone.
        /// </summary>
        public static bool IsThreeDGrid(this Grid grid)
        {
            return grid.Curve is Line;
        }

        /// <summary>
        /// The name an external event of the class carries: the class's full name, the alias and
        /// the suffix "Result", for example "Ns.Cmd.创建半动态Result".
        /// </summary>
        public static string GenerateClassAliasWithResultSuffix(this Type type, string alias)
        {
            return type.FullName + "." + alias + "Result";
        }

        /// <summary>
        /// Fits the form to its controls: the client area grows to the right and bottom edges of
        /// the farthest controls plus the left and top margin of the nearest.
        /// </summary>
        public static void Autoscal(this Form form)
        {
            if (form.Controls.Count == 0)
                return;
            int left = int.MaxValue, top = int.MaxValue, right = 0, bottom = 0;
            foreach (Control c in form.Controls)
            {
                left = Math.Min(left, c.Left);
                top = Math.Min(top, c.Top);
                right = Math.Max(right, c.Right);
                bottom = Math.Max(bottom, c.Bottom);
            }
            form.ClientSize = new Size(right + left, bottom + top);
        }
    }
}
