// Stand-in for Revit's Autodesk.Revit.DB.FamilyInstance.
using Autodesk.Revit.DB.Structure;
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Instance
    {
        public FamilySymbol Symbol { get => Document?.GetElement(TypeId) as FamilySymbol; set { ChangeTypeId(value.Id); } }
        public Element Host { get; internal set; }
        public MEPModel MEPModel { get; internal set; }
        public XYZ HandOrientation => GetTransform().BasisX;
        public StructuralType StructuralType { get; internal set; }
    }
}
