// Stand-in for Revit's Autodesk.Revit.DB.Location: where an element stands.
namespace Autodesk.Revit.DB
{
    public partial class Location
    {
        internal Element Owner;
        public virtual bool Move(XYZ translation) => false;
        public virtual bool Rotate(Line axis, double angle) => false;
    }
}
