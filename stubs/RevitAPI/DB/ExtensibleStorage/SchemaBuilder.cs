// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder: collects fields, Finish registers the schema under its Guid.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class SchemaBuilder
    {
        private static readonly Type[] valueTypes = { typeof(bool), typeof(byte), typeof(short), typeof(int), typeof(float), typeof(double), typeof(ElementId), typeof(Guid), typeof(string), typeof(XYZ), typeof(UV), typeof(Entity) };
        private static readonly Type[] keyTypes = { typeof(bool), typeof(byte), typeof(short), typeof(int), typeof(ElementId), typeof(Guid), typeof(string) };
        private Schema schema;

        public SchemaBuilder(Guid guid)
        {
            if (Schema.Lookup(guid) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("A schema with GUID " + guid + " already exists.");
            schema = new Schema(guid);
        }

        public static bool AcceptableName(string name) => name != null && Regex.IsMatch(name, "^[A-Za-z][A-Za-z0-9_]{0,254}$");
        /// <summary>
        /// Checks only the name; Revit also needs a vendor id before a schema with Vendor access
        /// can be finished.
        /// </summary>
        public bool Ready() => schema != null && schema.SchemaName.Length > 0;

        private Schema Open() => schema ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("The schema has already been finished.");

        public SchemaBuilder SetSchemaName(string name)
        {
            if (!AcceptableName(name)) throw new Autodesk.Revit.Exceptions.ArgumentException("The schema name '" + name + "' is not acceptable.");
            Open().SchemaName = name; return this;
        }
        // the stand-in keeps no documentation and grants every access
        public SchemaBuilder SetDocumentation(string documentation) { Open(); return this; }
        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { Open(); return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { Open(); return this; }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(fieldName, ContainerType.Simple, null, fieldType);
        public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(fieldName, ContainerType.Array, null, fieldType);
        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(fieldName, ContainerType.Map, keyType, valueType);

        private FieldBuilder Add(string name, ContainerType container, Type keyType, Type valueType)
        {
            Schema s = Open();
            if (!AcceptableName(name)) throw new Autodesk.Revit.Exceptions.ArgumentException("The field name '" + name + "' is not acceptable.");
            if (s.GetField(name) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("The schema already has a field named " + name + ".");
            if (!valueTypes.Contains(valueType)) throw new Autodesk.Revit.Exceptions.ArgumentException("Fields of type " + valueType + " are not supported.");
            if (keyType != null && !keyTypes.Contains(keyType)) throw new Autodesk.Revit.Exceptions.ArgumentException("Map keys of type " + keyType + " are not supported.");
            Field f = new Field(name, container, keyType, valueType) { Schema = s };
            s.Fields.Add(f);
            return new FieldBuilder();
        }

        public Schema Finish()
        {
            Schema s = Open();
            if (!Ready()) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The schema has no name.");
            if (Schema.Lookup(s.GUID) != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A schema with GUID " + s.GUID + " already exists.");
            Schema.Register(s);
            schema = null;
            return s;
        }
    }
}
