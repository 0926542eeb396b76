// Stand-in for Revit's Autodesk.Revit.DB.Element (part 002's members).
namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        /// <summary>The face, edge or solid of this element a reference points at (null for a reference to the whole element).</summary>
        public GeometryObject GetGeometryObjectFromReference(Reference reference) => reference?.GeometryObject;
    }
}
