using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// A keel point held by a hanger or an insert.
    /// </summary>
    class InKeelPointData : ConnectedKeelPointData
    {
        public FamilyInstance RefHangInsert { get; set; }
    }
}
