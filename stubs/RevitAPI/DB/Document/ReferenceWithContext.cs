// Stand-in for Revit's Autodesk.Revit.DB.ReferenceWithContext: a ray's hit and its distance from the ray's origin.
namespace Autodesk.Revit.DB
{
    public partial class ReferenceWithContext
    {
        private readonly Reference reference;
        internal ReferenceWithContext(Reference reference, double proximity) { this.reference = reference; Proximity = proximity; }
        public double Proximity { get; }
        public Reference GetReference() => reference;
    }
}
