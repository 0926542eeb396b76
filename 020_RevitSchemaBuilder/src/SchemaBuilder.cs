/*
 * Wraps Revit extensible storage: it builds or reuses a schema from a list of SchemaField
 * descriptions, then writes and reads typed values on an element's entity for that schema. The
 * expected order is CreateSchema, then GetEntity for a blank entity, then the Set methods, each of
 * which stores one field on the entity and attaches the whole entity to the element. The Get
 * methods later read it back through elem.GetEntity. Every Set and Get method catches all
 * exceptions, so a failure shows only as a false or null result. The listing helpers report
 * schemas loaded in the session and those found on a project's information element.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace RevitSchemaBuilder
{
    public class SchemaBuilderFactory
    {
        public static Schema CreateSchema(Document doc, string schemaBuilderGuid, string schemaName, List<SchemaField> schemaFields)
        {
            // An existing schema with this GUID is returned as is, even if its name or fields
            // differ from the arguments; new Guid throws on a malformed string before any lookup
            // happens.
            Schema schema = Schema.Lookup(new Guid(schemaBuilderGuid));
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(new Guid(schemaBuilderGuid));
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
                schemaBuilder.SetSchemaName(schemaName);
                schemaBuilder.SetDocumentation(schemaName);

                // Each description becomes one field: FieldType is checked first, so the
                // dictionary types are used only when FieldType is null, and a description with
                // neither is skipped.
                foreach (SchemaField schemaField in schemaFields)
                {
                    // Comparison is against the open IList<> definition, so FieldType IList<int>
                    // becomes an array field of int, while List<string> has the definition List<>
                    // and falls through to the simple-field branch.
                    Type fromType = typeof(IList<string>).GetGenericTypeDefinition();
                    Type toType = null;
                    if (schemaField.FieldType != null && schemaField.FieldType.IsGenericType)
                    {
                        toType = schemaField.FieldType.GetGenericTypeDefinition();
                    }

                    if (toType == fromType)
                    {
                        Type typeInGeneric = schemaField.FieldType.GetGenericArguments()[0];
                        schemaBuilder.AddArrayField(schemaField.FieldName, typeInGeneric);
                    }
                    else if (schemaField.FieldType != null)
                    {
                        FieldBuilder fieldBuilder = schemaBuilder.AddSimpleField(schemaField.FieldName, schemaField.FieldType);
                        // Double, float and XYZ fields are tagged as lengths, so their values are
                        // written and read through the display-unit overloads in the public Set
                        // and Get methods below.
                        if (schemaField.FieldType == typeof(double) || schemaField.FieldType == typeof(float) || schemaField.FieldType == typeof(XYZ))
                        {
                            fieldBuilder.SetUnitType(UnitType.UT_Length);
                        }
                    }
                    else if (schemaField.DicKeyType != null && schemaField.DicValueType != null)
                    {
                        schemaBuilder.AddMapField(schemaField.FieldName, schemaField.DicKeyType, schemaField.DicValueType);
                    }
                }

                // Finish registers the schema, so a later CreateSchema call with the same GUID
                // finds it through Lookup and skips building.
                schema = schemaBuilder.Finish();
            }
            return schema;
        }

        private static bool SetSchemaFieldValue(Schema schema, Entity entity, string fieldName, Object value, Element elem)
        {
            bool isSet = false;
            try
            {
                Field field = schema.GetField(fieldName);
                // Only string, int, bool, double, float and ElementId are written here; a field of
                // another type writes nothing, yet the entity is still attached and true is
                // returned.
                if (field.ValueType == typeof(String))
                {
                    entity.Set<String>(field, value as string);
                }
                else if (field.ValueType == typeof(Int32))
                {
                    // A null or differently boxed value makes this unboxing cast throw, which the
                    // catch turns into a false result.
                    entity.Set<Int32>(field, (Int32)value);
                }
                else if (field.ValueType == typeof(Boolean))
                {
                    entity.Set<Boolean>(field, (Boolean)value);
                }
                else if (field.ValueType == typeof(Double))
                {
                    entity.Set<Double>(field, (Double)value);
                }
                else if (field.ValueType == typeof(float))
                {
                    entity.Set<float>(field, (float)value);
                }
                else if (field.ValueType == typeof(ElementId))
                {
                    entity.Set<ElementId>(field, (ElementId)value);
                }

                // SetEntity stores the entity as a whole, so passing the same Entity across calls
                // keeps earlier fields, while a fresh Entity from GetEntity would replace them; it
                // also changes the document, so outside an open transaction Revit throws and the
                // result is false.
                elem.SetEntity(entity);
                isSet = true;
            }
            catch (Exception)
            {
            }
            return isSet;
        }

        /// <summary>
        /// XYZ, double, float and ElementId fields use the unit-aware Set; every other field type
        /// falls through to the plain setter, which ignores displayUnitType.
        /// </summary>
        public static bool SetSchemaFieldValue(Schema schema, Entity entity, string fieldName, Object value, Element elem, DisplayUnitType displayUnitType)
        {
            bool isSet = false;
            try
            {
                Field field = schema.GetField(fieldName);
                if (field.ValueType == typeof(XYZ))
                {
                    entity.Set<XYZ>(field, value as XYZ, displayUnitType);
                }
                else if (field.ValueType == typeof(Double))
                {
                    entity.Set<Double>(field, (Double)value, displayUnitType);
                }
                else if (field.ValueType == typeof(float))
                {
                    entity.Set<float>(field, (float)value, displayUnitType);
                }
                else if (field.ValueType == typeof(ElementId))
                {
                    entity.Set<ElementId>(field, (ElementId)value, displayUnitType);
                }
                else
                {
                    // The plain setter attaches the entity itself, so this branch returns its
                    // result directly and skips the SetEntity below.
                    return SetSchemaFieldValue(schema, entity, fieldName, value, elem);
                }

                elem.SetEntity(entity);
                isSet = true;
            }
            catch (Exception)
            {
            }
            return isSet;
        }

        public static bool SetSchemaIDictionaryFieldValue(Schema schema, Entity entity, string fieldName, Object value, Element elem)
        {
            bool isSet = false;
            try
            {
                Field field = schema.GetField(fieldName);
                // The value must already be an IDictionary<string, string>; any other object fails
                // the cast and yields false.
                entity.Set<System.Collections.Generic.IDictionary<string, string>>(field, (System.Collections.Generic.IDictionary<string, string>)value);
                elem.SetEntity(entity);
                isSet = true;
            }
            catch (Exception)
            {
            }
            return isSet;
        }

        public static bool SetSchemaIListFieldValue(Schema schema, Entity entity, string fieldName, byte[] data, Element elem)
        {
            bool isSet = false;
            try
            {
                Field field = schema.GetField(fieldName);
                // A byte array implements IList<byte>, so the array is passed without copying its
                // contents.
                entity.Set<System.Collections.Generic.IList<byte>>(field, (System.Collections.Generic.IList<byte>)data);
                elem.SetEntity(entity);
                isSet = true;
            }
            catch (Exception)
            {
            }
            return isSet;
        }

        public static bool SetSchemaIListFieldValue(Schema schema, Entity entity, string fieldName, IList<string> data, Element elem)
        {
            bool isSet = false;
            try
            {
                Field field = schema.GetField(fieldName);
                // The generic type argument is inferred as IList<string> from the parameter.
                entity.Set(field, data);
                elem.SetEntity(entity);
                isSet = true;
            }
            catch (Exception)
            {
            }
            return isSet;
        }

        private static Object GetSchemaFieldValue(Schema schema, Element elem, string fieldName)
        {
            Object value = null;
            try
            {
                // Reads the element's entity for this schema each time, so values reflect the last
                // SetEntity on the element.
                Entity entity = elem.GetEntity(schema);
                Field field = schema.GetField(fieldName);
                // Unlike the plain setter, this getter also handles XYZ, but without a display
                // unit; any unlisted field type leaves the result null.
                if (field.ValueType == typeof(XYZ))
                {
                    value = entity.Get<XYZ>(field);
                }
                else if (field.ValueType == typeof(String))
                {
                    value = entity.Get<String>(field);
                }
                else if (field.ValueType == typeof(Int32))
                {
                    // The int is boxed into the returned object, so callers must unbox it as
                    // Int32.
                    value = entity.Get<Int32>(field);
                }
                else if (field.ValueType == typeof(Boolean))
                {
                    value = entity.Get<Boolean>(field);
                }
                else if (field.ValueType == typeof(Double))
                {
                    value = entity.Get<Double>(field);
                }
                else if (field.ValueType == typeof(float))
                {
                    value = entity.Get<float>(field);
                }
                else if (field.ValueType == typeof(ElementId))
                {
                    value = entity.Get<ElementId>(field);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        /// <summary>
        /// Unit-aware reads cover XYZ, double, float and ElementId; other types delegate to the plain
        /// getter, which reads the entity again.
        /// </summary>
        public static Object GetSchemaFieldValue(Schema schema, Element elem, string fieldName, DisplayUnitType displayUnitType)
        {
            Object value = null;
            try
            {
                Entity entity = elem.GetEntity(schema);
                Field field = schema.GetField(fieldName);
                if (field.ValueType == typeof(XYZ))
                {
                    value = entity.Get<XYZ>(field, displayUnitType);
                }
                else if (field.ValueType == typeof(Double))
                {
                    value = entity.Get<Double>(field, displayUnitType);
                }
                else if (field.ValueType == typeof(float))
                {
                    value = entity.Get<float>(field, displayUnitType);
                }
                else if (field.ValueType == typeof(ElementId))
                {
                    value = entity.Get<ElementId>(field, displayUnitType);
                }
                else
                {
                    // This call fetches the entity and field a second time rather than reusing
                    // those already read.
                    value = GetSchemaFieldValue(schema, elem, fieldName);
                }
            }
            catch (Exception)
            {
            }
            return value;
        }

        public static Object GetSchemaIDictionaryFieldValue(Schema schema, Element elem, string fieldName)
        {
            Object value = null;
            try
            {
                Entity entity = elem.GetEntity(schema);
                Field field = schema.GetField(fieldName);
                // Returns the dictionary typed as object; callers cast it back to
                // IDictionary<string, string>.
                value = entity.Get<System.Collections.Generic.IDictionary<string, string>>(field);
            }
            catch (Exception)
            {
            }
            return value;
        }

        public static Object GetSchemaIListFieldByteValue(Schema schema, Element elem, string fieldName)
        {
            Object value = null;
            try
            {
                Entity entity = elem.GetEntity(schema);
                Field field = schema.GetField(fieldName);
                // ToArray copies the stored list into a new byte array, so changes to the result
                // do not touch the entity.
                value = entity.Get<IList<byte>>(field).ToArray<byte>();
            }
            catch (Exception)
            {
            }
            return value;
        }

        public static Object GetSchemaIListFieldStringValue(Schema schema, Element elem, string fieldName)
        {
            Object value = null;
            try
            {
                Entity entity = elem.GetEntity(schema);
                Field field = schema.GetField(fieldName);
                // As with bytes, the result is a new string array rather than the stored list.
                value = entity.Get<System.Collections.Generic.IList<string>>(field).ToArray<string>();
            }
            catch (Exception)
            {
            }
            return value;
        }

        public static Entity GetEntity(Schema schema)
        {
            // Returns a blank entity holding no values; it is attached to an element only when one
            // of the Set methods calls SetEntity.
            return new Entity(schema);
        }

        public static IList<Schema> GetAllSchemas()
        {
            // Lists schemas loaded in the current session, not only those used by a given
            // document.
            return Schema.ListSchemas();
        }

        public static Dictionary<string, Schema> GetAllDicSchemas()
        {
            Dictionary<string, Schema> schemas = new Dictionary<string, Schema>();
            IList<Schema> schemasTmp = Schema.ListSchemas();
            foreach(Schema schema in schemasTmp)
            {
                // Keys are GUID strings; if a GUID appears twice, the first schema is kept and
                // later ones are ignored.
                if (!schemas.ContainsKey(schema.GUID.ToString()))
                {
                    schemas.Add(schema.GUID.ToString(), schema);
                }
            }
            return schemas;
        }

        public static List<Schema> GetProjectDocSchemas(Document doc)
        {
            List<Schema> schemas = new List<Schema>();
            // A family document yields an empty list, since only a project document is queried
            // through ProjectInformation.
            if (!doc.IsFamilyDocument)
            {
                // Only schemas with an entity on the project information element count, and one
                // must also be loaded in the session to be matched here.
                IList<Guid> guids = doc.ProjectInformation.GetEntitySchemaGuids();
                IList<Schema> schemasTmp = GetAllSchemas();
                foreach (Schema schema in schemasTmp)
                {
                    if (guids.Contains(schema.GUID))
                    {
                        schemas.Add(schema);
                    }
                }
            }
            return schemas;
        }
    }

    /// <summary>
    /// Describes one field for CreateSchema: set FieldType for a simple field or an IList&lt;&gt;
    /// array field, or leave FieldType null and set both dictionary types for a map field.
    /// </summary>
    public class SchemaField
    {
        /// <summary>
        /// The name defaults to an empty string and all types to null, so an untouched instance
        /// adds no field.
        /// </summary>
        private String m_fieldName = "";
        private System.Type m_fieldType = null;
        private System.Type m_dicKeyType = null;
        private System.Type m_dicValueType = null;

        public string FieldName
        {
            get { return m_fieldName; }
            set { m_fieldName = value; }
        }

        public System.Type FieldType
        {
            get { return m_fieldType; }
            set { m_fieldType = value; }
        }
        public System.Type DicKeyType
        {
            get { return m_dicKeyType; }
            set { m_dicKeyType = value; }
        }
        public System.Type DicValueType
        {
            get { return m_dicValueType; }
            set { m_dicValueType = value; }
        }
    }
}
