// Stand-in for Revit's Autodesk.Revit.Creation.Document (Document.Create): creation calls add elements to the document.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        internal readonly Autodesk.Revit.DB.Document Doc;
        internal Document(Autodesk.Revit.DB.Document document) { Doc = document; }

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType) => NewFamilyInstance(location, symbol, null, null, structuralType);
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) => NewFamilyInstance(location, symbol, null, level, structuralType);
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType) => NewFamilyInstance(location, symbol, host, null, structuralType);

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
        {
            // Unlike Revit, this stub does not reject a symbol that is not active.
            Doc.CheckModifiable();
            FamilyInstance fi = new FamilyInstance { Host = host, StructuralType = structuralType, Name = symbol.Name };
            fi.TypeId = symbol.Id;
            fi.location = new LocationPoint(location, 0);
            if (level != null) fi.LevelId = level.Id;
            fi.Category = symbol.Category;
            symbol.Family?.AddParametersTo(fi);
            return Doc.AddNew(fi, null);
        }

        public ModelCurve NewModelCurve(Curve curve, SketchPlane sketchPlane)
        {
            // Unlike Revit, this stub does not check that the curve lies in the sketch plane.
            Doc.CheckModifiable();
            ModelCurve mc = new ModelCurve { SketchPlane = sketchPlane };
            mc.location = new LocationCurve(curve);
            return Doc.AddNew(mc, BuiltInCategory.OST_Lines);
        }

        public ModelCurveArray NewModelCurveArray(CurveArray curveArray, SketchPlane sketchPlane)
        {
            ModelCurveArray result = new ModelCurveArray();
            foreach (Curve c in curveArray) result.Append(NewModelCurve(c, sketchPlane));
            return result;
        }

        public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
        {
            // This stub accepts any view; Revit rejects views that cannot hold detail lines.
            Doc.CheckModifiable();
            DetailCurve dc = new DetailCurve { OwnerViewId = view.Id };
            dc.location = new LocationCurve(geometryCurve);
            return Doc.AddNew(dc, BuiltInCategory.OST_Lines);
        }

        public DetailCurveArray NewDetailCurveArray(View view, CurveArray geometryCurveArray)
        {
            DetailCurveArray result = new DetailCurveArray();
            foreach (Curve c in geometryCurveArray) result.Append(NewDetailCurve(view, c));
            return result;
        }
    }
}
