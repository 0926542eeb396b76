// Stand-in for Revit's Autodesk.Revit.DB.Instance.

namespace Autodesk.Revit.DB
{
    public partial class Instance : Element
    {
        public Transform GetTransform()
        {
            Transform t = Transform.Identity;
            if (Location is LocationPoint lp) { t = Transform.CreateRotation(XYZ.BasisZ, lp.Rotation); t.Origin = lp.Point; }
            return t;
        }
        public Transform GetTotalTransform() => GetTransform();
    }
}
