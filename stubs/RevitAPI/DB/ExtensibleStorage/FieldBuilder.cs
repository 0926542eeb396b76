// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder: what AddSimpleField and the like return (no caller sets a field's details).
namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class FieldBuilder
    {
        internal FieldBuilder() { }
    }
}
