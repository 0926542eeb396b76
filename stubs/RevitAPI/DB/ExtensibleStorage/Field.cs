// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.Field: a named, typed field of a schema.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Field
    {
        internal Field(string name, ContainerType container, Type keyType, Type valueType)
        {
            FieldName = name; ContainerType = container; KeyType = keyType; ValueType = valueType;
        }

        public string FieldName { get; }
        public ContainerType ContainerType { get; }
        /// <summary>The key type of a map field, else null.</summary>
        public Type KeyType { get; }
        /// <summary>The value type (the element type of an array, the value type of a map).</summary>
        public Type ValueType { get; }
        public Schema Schema { get; internal set; }
        public Schema GetSchema() => Schema;
    }
}
