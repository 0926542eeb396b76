using Autodesk.Revit.DB;

namespace EvroVik.FineDecoration
{
    /// <summary>
    /// The two end points of one region line in model coordinates.
    /// </summary>
    public class XYZLinePair
    {
        public XYZ FirstPoint { get; set; }

        public XYZ SecondPoint { get; set; }
    }
}
