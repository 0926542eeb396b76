// Stand-in for Revit's Autodesk.Revit.Creation.Document: dimensions.
namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        public Autodesk.Revit.DB.Dimension NewDimension(Autodesk.Revit.DB.View view, Autodesk.Revit.DB.Line line, Autodesk.Revit.DB.ReferenceArray references)
        {
            Doc.CheckModifiable();
            Autodesk.Revit.DB.Dimension d = new Autodesk.Revit.DB.Dimension { OwnerViewId = view.Id, Curve = line };
            foreach (Autodesk.Revit.DB.Reference r in references) d.References.Append(r);
            return Doc.AddNew(d, Autodesk.Revit.DB.BuiltInCategory.OST_Dimensions);
        }
    }
}
