// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage.Schema: a finished schema, kept in the session's registry by Guid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Schema
    {
        private static readonly Dictionary<Guid, Schema> registry = new Dictionary<Guid, Schema>();
        internal readonly List<Field> Fields = new List<Field>();

        internal Schema(Guid guid) { GUID = guid; }

        public Guid GUID { get; }
        public string SchemaName { get; internal set; } = "";
        public bool IsValidObject => true;

        public static Schema Lookup(Guid guid) { lock (registry) return registry.TryGetValue(guid, out Schema s) ? s : null; }
        public static IList<Schema> ListSchemas() { lock (registry) return registry.Values.ToList(); }
        internal static void Register(Schema schema) { lock (registry) registry.Add(schema.GUID, schema); }

        /// <summary>The field of that name, or null.</summary>
        public Field GetField(string name) => Fields.FirstOrDefault(f => f.FieldName == name);
    }
}
