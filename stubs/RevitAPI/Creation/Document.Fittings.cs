// Stand-in for Revit's Autodesk.Revit.DB.Creation.Document (part 002's members): MEP fittings joining the ends of runs.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2) => NewFitting("Elbow", connector1, connector2);
        public FamilyInstance NewTeeFitting(Connector connector1, Connector connector2, Connector connector3) => NewFitting("Tee", connector1, connector2, connector3);
        public FamilyInstance NewCrossFitting(Connector connector1, Connector connector2, Connector connector3, Connector connector4) => NewFitting("Cross", connector1, connector2, connector3, connector4);

        /// <summary>
        /// A fitting where the runs' axes meet (the first run's and the last's): each run's end is
        /// brought to the fitting's end on it and joined to the fitting's connector there. The fitting
        /// type is the first one loaded in the runs' fitting category whose name holds the kind, else the first one.
        /// </summary>
        private FamilyInstance NewFitting(string kind, params Connector[] connectors)
        {
            Doc.CheckModifiable();
            if (connectors.Any(c => c == null)) throw new Autodesk.Revit.Exceptions.ArgumentNullException("connector");
            if (connectors.Any(c => c.IsConnected)) throw new Autodesk.Revit.Exceptions.InvalidOperationException("failed to insert the fitting: a connector is already connected.");
            if (connectors.Any(c => !(c.Owner is MEPCurve))) throw new Autodesk.Revit.Exceptions.ArgumentException("The connectors must belong to MEP curves.");
            XYZ point = Meet(Axis(connectors[0]), Axis(connectors[connectors.Length - 1]));
            if (point == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("failed to insert the fitting: the runs do not meet.");
            Element owner = connectors[0].Owner;
            BuiltInCategory category = owner is Autodesk.Revit.DB.Plumbing.Pipe ? BuiltInCategory.OST_PipeFitting
                : owner is Autodesk.Revit.DB.Electrical.Conduit ? BuiltInCategory.OST_ConduitFitting
                : owner is Autodesk.Revit.DB.Electrical.CableTray ? BuiltInCategory.OST_CableTrayFitting : BuiltInCategory.OST_DuctFitting;
            var symbols = Doc.Elements.OfType<FamilySymbol>().Where(s => s.Category?.Id.IntegerValue == (int)category).ToList();
            FamilySymbol symbol = symbols.FirstOrDefault(s => s.Name.Contains(kind)) ?? symbols.FirstOrDefault()
                ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("failed to insert the fitting: no " + category + " type is loaded.");
            FamilyInstance fitting = NewFamilyInstance(point, symbol, null, null, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
            fitting.MEPModel = new MEPModel(fitting);
            foreach (Connector c in connectors)
            {
                MEPCurve run = (MEPCurve)c.Owner;
                Line axis = (Line)((LocationCurve)run.Location).Curve;
                int end = run.ConnectorManager.List.IndexOf(c);
                XYZ far = axis.GetEndPoint(1 - end);
                // the fitting reaches one run size from the point along each run; the run ends there
                double size = run.Diameter > 0 ? run.Diameter : System.Math.Max(run.Width, run.Height);
                XYZ at = point.Add(far.Subtract(point).Normalize().Multiply(size));
                ((LocationCurve)run.Location).Curve = end == 0 ? Line.CreateBound(at, far) : Line.CreateBound(far, at);
                Connector fc = fitting.MEPModel.ConnectorManager.Add(at, far.Subtract(point));
                fc.Domain = c.Domain; fc.Shape = c.Shape; fc.Radius = run.Diameter / 2; fc.Width = run.Width; fc.Height = run.Height;
                fc.ConnectTo(c);
            }
            return fitting;
        }

        private static Line Axis(Connector c)
        {
            Line l = (Line)((LocationCurve)c.Owner.Location).Curve;
            return Line.CreateUnbound(l.Origin, l.Direction);
        }

        /// <summary>Where two unbound lines meet; null when they are parallel or pass each other.</summary>
        private static XYZ Meet(Line a, Line b)
        {
            XYZ n = a.Direction.CrossProduct(b.Direction);
            if (n.GetLength() < 1e-9) return null;
            XYZ w = b.Origin.Subtract(a.Origin);
            double t = w.CrossProduct(b.Direction).DotProduct(n) / n.DotProduct(n);
            XYZ p = a.Origin.Add(a.Direction.Multiply(t));
            return b.Distance(p) < 1e-6 ? p : null;
        }
    }
}
