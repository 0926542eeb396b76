// Stand-in for Revit's Autodesk.Revit.Creation.Document (part 013's members): a line-based family instance.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            // Unlike Revit, this stub does not reject a symbol that is not active.
            Doc.CheckModifiable();
            FamilyInstance fi = new FamilyInstance { StructuralType = structuralType, Name = symbol.Name };
            fi.TypeId = symbol.Id;
            fi.location = new LocationCurve(curve);
            if (level != null) fi.LevelId = level.Id;
            fi.Category = symbol.Category;
            return Doc.AddNew(fi, null);
        }
    }
}
