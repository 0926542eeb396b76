// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.Entity: field values of one schema, stored on an element by Element.SetEntity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Entity() { }
        public Entity(Schema schema) { Schema = schema ?? throw new Autodesk.Revit.Exceptions.ArgumentNullException("schema"); }
        public Entity(Guid schemaGuid) : this(Schema.Lookup(schemaGuid)) { }
        public Entity(Entity other) { Schema = other.Schema; foreach (var kv in other.values) values[kv.Key] = Copy(kv.Value); }

        public Schema Schema { get; }
        public Guid SchemaGUID => Schema?.GUID ?? Guid.Empty;
        public bool IsValid() => Schema != null;
        public bool IsValidObject => true;
        public bool RecognizedField(Field field) => Schema != null && Schema.Fields.Contains(field);

        private static object Copy(object v)
        {
            if (v == null || v.GetType().IsValueType || v is string || v is XYZ || v is UV || v is ElementId) return v;
            if (v is Entity e) return new Entity(e);
            Type t = v.GetType();
            return Activator.CreateInstance(t, v); // List<T> or Dictionary<K,V>
        }

        /// <summary>Checks that T is the field's type: the value type, IList of it for an array, IDictionary for a map.</summary>
        private Field Check<T>(Field field)
        {
            if (!IsValid()) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The entity is not valid.");
            if (field == null) throw new Autodesk.Revit.Exceptions.ArgumentNullException("field");
            if (!RecognizedField(field)) throw new Autodesk.Revit.Exceptions.ArgumentException("The field " + field.FieldName + " does not belong to the entity's schema.");
            Type expected = field.ContainerType == ContainerType.Array ? typeof(IList<>).MakeGenericType(field.ValueType)
                : field.ContainerType == ContainerType.Map ? typeof(IDictionary<,>).MakeGenericType(field.KeyType, field.ValueType) : field.ValueType;
            if (typeof(T) != expected) throw new Autodesk.Revit.Exceptions.ArgumentException("The type " + typeof(T) + " does not match the field " + field.FieldName + " (" + expected + ").");
            return field;
        }

        private Field Named(string name) => (IsValid() ? Schema.GetField(name) : null) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The schema has no field named " + name + ".");

        /// <summary>
        /// Takes float, double, XYZ and UV values without a unit; Revit requires the
        /// DisplayUnitType overload for fields given a unit type.
        /// </summary>
        public void Set<FieldType>(Field field, FieldType value)
        {
            Check<FieldType>(field);
            object v = value;
            if (field.ContainerType == ContainerType.Array) v = Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType), value);
            else if (field.ContainerType == ContainerType.Map) v = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType), value);
            else if (v is Entity e) v = new Entity(e);
            values[field.FieldName] = v;
        }

        public void Set<FieldType>(string fieldName, FieldType value) => Set(Named(fieldName), value);

        /// <summary>Converts a floating point or vector value from the display unit to Revit's internal units; other types are stored as given.</summary>
        public void Set<FieldType>(Field field, FieldType value, DisplayUnitType unit)
        {
            Check<FieldType>(field);
            Set(field, (FieldType)Scale(value, UnitUtils.Factor(unit)));
        }

        public void Set<FieldType>(string fieldName, FieldType value, DisplayUnitType unit) => Set(Named(fieldName), value, unit);

        public FieldType Get<FieldType>(Field field)
        {
            Check<FieldType>(field);
            if (values.TryGetValue(field.FieldName, out object v)) return (FieldType)Copy(v);
            return (FieldType)Default(field);
        }

        public FieldType Get<FieldType>(string fieldName) => Get<FieldType>(Named(fieldName));
        public FieldType Get<FieldType>(Field field, DisplayUnitType unit) => (FieldType)Scale(Get<FieldType>(field), 1 / UnitUtils.Factor(unit));
        public FieldType Get<FieldType>(string fieldName, DisplayUnitType unit) => Get<FieldType>(Named(fieldName), unit);

        public void Clear(Field field) => values.Remove(field.FieldName);

        private static object Default(Field field)
        {
            if (field.ContainerType == ContainerType.Array) return Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
            if (field.ContainerType == ContainerType.Map) return Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType));
            if (field.ValueType == typeof(string)) return "";
            if (field.ValueType == typeof(XYZ)) return XYZ.Zero;
            if (field.ValueType == typeof(UV)) return UV.Zero;
            if (field.ValueType == typeof(ElementId)) return ElementId.InvalidElementId;
            if (field.ValueType == typeof(Entity)) return new Entity();
            return Activator.CreateInstance(field.ValueType);
        }

        private static object Scale(object v, double f)
        {
            switch (v)
            {
                case double d: return d * f;
                case float x: return (float)(x * f);
                case XYZ p: return p.Multiply(f);
                case UV uv: return uv.Multiply(f);
                case IList<double> list: return list.Select(d => d * f).ToList();
                case IList<XYZ> list: return list.Select(p => p.Multiply(f)).ToList();
                default: return v;
            }
        }
    }
}
