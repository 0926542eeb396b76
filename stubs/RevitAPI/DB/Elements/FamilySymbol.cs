// Stand-in for Revit's Autodesk.Revit.DB.FamilySymbol.

namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
        internal ElementId FamilyId = ElementId.InvalidElementId;
        public Family Family => Document?.GetElement(FamilyId) as Family;
        public override string FamilyName { get => Family?.Name ?? base.FamilyName; internal set => base.FamilyName = value; }
        /// <summary>
        /// Always true here; Revit symbols can start inactive.
        /// </summary>
        public bool IsActive { get; private set; } = true;
        public void Activate() { IsActive = true; }
    }
}
