// Stand-in for Revit's Autodesk.Revit.DB.Dimension: a dimension between references along a line in a view.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Dimension : Element
    {
        public ReferenceArray References { get; internal set; } = new ReferenceArray();
        public Curve Curve { get; internal set; }

        /// <summary>The distance between the first and last referenced points, measured along the dimension line.</summary>
        public double? Value
        {
            get
            {
                var points = References.Cast<Reference>().Where(r => r.GlobalPoint != null).Select(r => r.GlobalPoint).ToList();
                if (points.Count < 2 || !(Curve is Line line)) return null;
                return System.Math.Abs((points.Last() - points.First()).DotProduct(line.Direction));
            }
        }
        public View View => Document?.GetElement(OwnerViewId) as View;
    }
}
