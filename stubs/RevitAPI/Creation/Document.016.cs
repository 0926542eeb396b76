// Stand-in for Revit's Autodesk.Revit.Creation.Document: face-based family instances and dimensions.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        /// <summary>An instance of a face-based family on the referenced element's face; it gets the family's parameters (its type's, in the stand-in).</summary>
        public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
        {
            Doc.CheckModifiable();
            FamilyInstance fi = new FamilyInstance { Host = Doc.GetElement(reference), Name = symbol.Name };
            fi.TypeId = symbol.Id;
            fi.Category = symbol.Category;
            fi.location = new LocationPoint(location, XYZ.BasisX.AngleOnPlaneTo(referenceDirection, XYZ.BasisZ));
            fi.ParameterList = symbol.ParameterList.Select(p => new Parameter(fi, p.Definition.Name, p.BuiltIn, p.StorageType, p.value)).ToList();
            fi.MEPModel = new MEPModel(fi);
            return Doc.AddNew(fi, null);
        }

        /// <summary>A dimension along the line; its value is the distance between the first and last reference's points along the line.</summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references)
        {
            Doc.CheckModifiable();
            Dimension d = new Dimension { Curve = line, References = references, OwnerViewId = view.Id };
            XYZ a = references.Size > 0 ? references.get_Item(0).GlobalPoint : null, b = references.Size > 1 ? references.get_Item(references.Size - 1).GlobalPoint : null;
            if (a != null && b != null) d.Value = System.Math.Abs((b - a).DotProduct(line.Direction));
            return Doc.AddNew(d, BuiltInCategory.OST_Dimensions);
        }
    }
}
