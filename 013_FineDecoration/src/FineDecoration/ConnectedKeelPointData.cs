using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// A point on a keel run and the keel placed through it.
    /// </summary>
    class ConnectedKeelPointData
    {
        public XYZ LocPoint { get; set; }

        public double Elevation { get; set; }

        public FamilyInstance RefKeel { get; set; }
    }
}
