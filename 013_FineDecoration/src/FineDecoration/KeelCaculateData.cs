using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Where one kind of keel starts, the direction it runs, the direction it is repeated along and
    /// how far.
    /// </summary>
    class KeelCaculateData
    {
        public KeelType KeelType { get; set; }

        public XYZ Point { get; set; }

        public double Height { get; set; }

        public XYZ Dir { get; set; }

        public XYZ VDir { get; set; }
    }
}
