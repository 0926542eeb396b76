// Stand-in for Revit's Autodesk.Revit.Creation.Document: floors.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        /// <summary>A floor of the type on the closed profile, its top at the profile; thickness: the type's "Default Thickness" (else 0.1 ft).</summary>
        public Floor NewFloor(CurveArray profile, FloorType floorType, Level level, bool structural)
        {
            Doc.CheckModifiable();
            double thickness = floorType?.LookupParameter("Default Thickness")?.AsDouble() ?? 0.1;
            CurveLoop loop = CurveLoop.Create(profile.Cast<Curve>().ToList());
            Floor f = new Floor { Name = floorType?.Name ?? "Floor" };
            if (floorType != null) f.TypeId = floorType.Id;
            if (level != null) f.LevelId = level.Id;
            f.Geometry = new GeometryElement(new GeometryObject[] { GeometryCreationUtilities.CreateExtrusionGeometry(new List<CurveLoop> { loop }, XYZ.BasisZ.Negate(), thickness) });
            return Doc.AddNew(f, BuiltInCategory.OST_Floors);
        }
    }
}
