// Stand-in for Revit's Autodesk.Revit.DB.Grid.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Grid : Element
    {
        public Curve Curve => (Location as LocationCurve)?.Curve;

        public static Grid Create(Document document, Line line) => Create(document, (Curve)line);
        public static Grid Create(Document document, Arc arc) => Create(document, (Curve)arc);

        private static Grid Create(Document document, Curve curve)
        {
            document.CheckModifiable();
            // The name counts grids, so a name can repeat; Revit keeps grid names unique.
            int n = document.Elements.OfType<Grid>().Count() + 1;
            Grid g = new Grid { Name = n.ToString() };
            g.location = new LocationCurve(curve);
            return document.AddNew(g, BuiltInCategory.OST_Grids);
        }
    }
}
