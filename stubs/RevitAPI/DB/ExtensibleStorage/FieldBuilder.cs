// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder: sets a field's details while its schema is built.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class FieldBuilder
    {
        private readonly Field field;
        internal FieldBuilder(Field field) { this.field = field; }
        public FieldBuilder SetDocumentation(string documentation) { field.Documentation = documentation; return this; }
        public FieldBuilder SetUnitType(UnitType unitType) { field.UnitType = unitType; return this; }
        public FieldBuilder SetSubSchemaGUID(Guid guid) { field.SubSchemaGUID = guid; return this; }
        public bool NeedsUnits() => field.HasUnits;
    }
}
