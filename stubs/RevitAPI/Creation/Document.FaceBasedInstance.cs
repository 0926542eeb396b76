// Stand-in for Revit's Autodesk.Revit.Creation.Document: face-based family instances.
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
    }
}
