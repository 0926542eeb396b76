// A short example add-in doing the caller's part of RevitSchemaBuilder: a schema built, notes stored on two picked elements and the project information, read back, the schemas listed.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RevitSchemaBuilder;

namespace RevitSchemaBuilderExample
{
    /// <summary>A schema with a text, a length, a list and a map field; each element's values set in one transaction, then read back.</summary>
    [Transaction(TransactionMode.Manual)]
    public class StoreNotes : IExternalCommand
    {
        /// <summary>
        /// Creates the schema from its GUID, name and fields, and asks for two picks. It then
        /// writes the four fields on each target inside one transaction. Afterwards it reads the
        /// fields back outside the transaction and shows everything in one dialog.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document doc = uidoc.Document;
            // The GUID is fixed, so every run asks for the same schema. The map field is described
            // by DicKeyType and DicValueType instead of FieldType.
            Schema schema = SchemaBuilderFactory.CreateSchema(doc, "7f1c2a9e-5b3d-4e60-8a47-0d2c9b6e1f20", "StoreNotes", new List<SchemaField>
            {
                new SchemaField { FieldName = "Note", FieldType = typeof(string) },
                new SchemaField { FieldName = "Length", FieldType = typeof(double) },
                new SchemaField { FieldName = "Tags", FieldType = typeof(IList<string>) },
                new SchemaField { FieldName = "Props", DicKeyType = typeof(string), DicValueType = typeof(string) },
            });
            var targets = new List<Element>();
            // A cancelled pick throws, which ends the command before any transaction starts.
            for (int i = 0; i < 2; i++) targets.Add(doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, "Pick an element to store notes on")));
            // The project information is the third target, and later the document's schemas are
            // listed from it.
            targets.Add(doc.ProjectInformation);

            var sb = new StringBuilder();
            // Storage writes need an open transaction. All setters therefore run between Start and
            // Commit, and the reads after it see the committed values.
            using (Transaction t = new Transaction(doc, "Store notes"))
            {
                t.Start();
                // Passes the int 3 to the double field, and the report shows whether the builder
                // converts it or refuses it. This uses its own new entity, separate from the one
                // the loop fills for targets[0].
                sb.AppendLine("Length set to 3 (an int, the field holds a double): " + (SchemaBuilderFactory.SetSchemaFieldValue(schema, SchemaBuilderFactory.GetEntity(schema), "Length", 3, targets[0], DisplayUnitType.DUT_MILLIMETERS) ? "stored" : "refused"));
                foreach (Element e in targets)
                {
                    // A fresh entity for each element. Each setter is given both the entity and
                    // the element.
                    Entity entity = SchemaBuilderFactory.GetEntity(schema);
                    SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Note", e.GetType().Name + " " + e.Id + " checked", e, DisplayUnitType.DUT_MILLIMETERS);
                    // Elements without a LocationCurve, such as the project information, store
                    // 0.0. Curve.Length is in Revit's internal feet, hence DUT_DECIMAL_FEET.
                    SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Length", (e.Location as LocationCurve)?.Curve.Length ?? 0.0, e, DisplayUnitType.DUT_DECIMAL_FEET);
                    SchemaBuilderFactory.SetSchemaIListFieldValue(schema, entity, "Tags", new List<string> { "checked", e.Category?.Name ?? "no category" }, e);
                    SchemaBuilderFactory.SetSchemaIDictionaryFieldValue(schema, entity, "Props", new Dictionary<string, string> { { "id", e.Id.ToString() }, { "by", "StoreNotes" } }, e);
                }
                t.Commit();
            }

            foreach (Element e in targets)
                sb.AppendLine(e.GetType().Name + " " + e.Id + ": Note '" + SchemaBuilderFactory.GetSchemaFieldValue(schema, e, "Note", DisplayUnitType.DUT_MILLIMETERS)
                    + "', Length (ft) " + SchemaBuilderFactory.GetSchemaFieldValue(schema, e, "Length", DisplayUnitType.DUT_DECIMAL_FEET)
                    + ", Tags [" + string.Join(", ", (string[])SchemaBuilderFactory.GetSchemaIListFieldStringValue(schema, e, "Tags")) + "]"
                    + ", Props {" + string.Join(", ", ((IDictionary<string, string>)SchemaBuilderFactory.GetSchemaIDictionaryFieldValue(schema, e, "Props")).Select(kv => kv.Key + "=" + kv.Value)) + "}");
            // Lists every schema the builder reports, as a contrast with the next line, which
            // lists only the schemas on this document's project information.
            sb.AppendLine("schemas: " + string.Join(", ", SchemaBuilderFactory.GetAllSchemas().Select(s => s.SchemaName + " " + s.GUID)));
            sb.AppendLine("on the project information: " + string.Join(", ", SchemaBuilderFactory.GetProjectDocSchemas(doc).Select(s => s.SchemaName)));
            TaskDialog.Show("Store notes", sb.ToString());
            return Result.Succeeded;
        }
    }
}
