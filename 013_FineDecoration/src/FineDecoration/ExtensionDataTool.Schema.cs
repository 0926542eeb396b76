using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace FineDecoration
{
    /// <summary>
    /// Marks decoration elements with their fine component type, kept in extensible storage.
    /// </summary>
    static partial class ExtensionDataTool
    {
        private static readonly Guid schemaGuid = new Guid("5e0c7d7a-2f3b-4c1e-9a61-013b00000001");

        private static readonly object schemaLock = new object();

        /// <summary>The schema of the session, made on first use.</summary>
        private static Schema GetSchema()
        {
            lock (schemaLock)
            {
                if (m_Schema == null)
                    m_Schema = Schema.Lookup(schemaGuid);
                if (m_Schema == null)
                {
                    SchemaBuilder builder = new SchemaBuilder(schemaGuid);
                    builder.SetSchemaName("FineDecComponent");
                    builder.AddSimpleField(fineComponentFieldName, typeof(string));
                    m_Schema = builder.Finish();
                }
                return m_Schema;
            }
        }

        /// <summary>
        /// The element's type, or None when it was never marked.
        /// </summary>
        public static FineComponentType GetFineTypeValue(Element element)
        {
            Entity entity = element.GetEntity(GetSchema());
            if (!entity.IsValid())
                return FineComponentType.None;
            return Enum.TryParse(entity.Get<string>(fineComponentFieldName), out FineComponentType type) ? type : FineComponentType.None;
        }

        public static void SetFineComponentEntity(this Element element, FineComponentType type)
        {
            Entity entity = new Entity(GetSchema());
            entity.Set(fineComponentFieldName, type.ToString());
            element.SetEntity(entity);
        }
    }
}
