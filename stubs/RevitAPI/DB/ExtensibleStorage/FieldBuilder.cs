// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder: what AddSimpleField and the like return (the stand-in keeps no unit type).
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class FieldBuilder
    {
        internal FieldBuilder() { }
        public FieldBuilder SetUnitType(UnitType unitType) => this;
    }
}
