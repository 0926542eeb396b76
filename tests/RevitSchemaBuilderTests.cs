/*
 * Tests a helper that builds Revit extensible storage schemas from a list of fields, and stores
 * and reads field values on elements. Each test opens a fresh model and builds its schema under a
 * new Guid, because a Guid that is already built returns the first schema unchanged. Values are
 * written through an Entity from GetEntity inside a transaction. XYZ and double values are passed
 * in millimetres and stored in feet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using RevitSchemaBuilder;
using Xunit;

public class RevitSchemaBuilderTests
{
    // the caller's part: a model opened by the host stand-in, a schema built the way an add-in builds it
    private static Document Open() =>
        RevitHost.ModelFile.Load(TestData.File("020", "model.txt"), new Autodesk.Revit.ApplicationServices.Application());

    /// <summary>
    /// Covers each kind of field: simple XYZ, int and double; byte and string lists; and a
    /// string-to-string map, which is declared through DicKeyType and DicValueType instead of
    /// FieldType.
    /// </summary>
    private static Schema Build(Document doc, string guid) => SchemaBuilderFactory.CreateSchema(doc, guid, "TchSchema", new List<SchemaField>
    {
        new SchemaField { FieldName = "Origin", FieldType = typeof(XYZ) },
        new SchemaField { FieldName = "Count", FieldType = typeof(int) },
        new SchemaField { FieldName = "Length", FieldType = typeof(double) },
        new SchemaField { FieldName = "Data", FieldType = typeof(IList<byte>) },
        new SchemaField { FieldName = "Names", FieldType = typeof(IList<string>) },
        new SchemaField { FieldName = "Props", DicKeyType = typeof(string), DicValueType = typeof(string) },
    });

    [Fact]
    public void CreateSchema_BuildsFieldsOnce()
    {
        Document doc = Open();
        string guid = Guid.NewGuid().ToString();
        Schema schema = Build(doc, guid);
        Assert.Equal(ContainerType.Simple, schema.GetField("Origin").ContainerType);
        Assert.Equal(typeof(byte), schema.GetField("Data").ValueType);
        Assert.Equal(ContainerType.Array, schema.GetField("Names").ContainerType);
        Assert.Equal(typeof(string), schema.GetField("Props").KeyType);
        // a Guid already built gives back the existing schema, its layout unchanged
        Schema again = SchemaBuilderFactory.CreateSchema(doc, guid, "Other", new List<SchemaField> { new SchemaField { FieldName = "Extra", FieldType = typeof(int) } });
        Assert.Same(schema, again);
        Assert.Null(again.GetField("Extra"));
        // The new schema appears both in the list and in the map keyed by its Guid string.
        Assert.Contains(schema, SchemaBuilderFactory.GetAllSchemas());
        Assert.Same(schema, SchemaBuilderFactory.GetAllDicSchemas()[schema.GUID.ToString()]);
    }

    [Fact]
    public void SetAndGet_InTransaction_ReadsBackEqual()
    {
        Document doc = Open();
        Schema schema = Build(doc, Guid.NewGuid().ToString());
        Element pipe = doc.GetElement(new ElementId(10));
        Entity entity = SchemaBuilderFactory.GetEntity(schema);
        var props = new Dictionary<string, string> { { "system", "SW" }, { "floor", "1" } };
        using (Transaction t = new Transaction(doc, "store"))
        {
            t.Start();
            // With millimetres, 1000 mm becomes 1000/304.8 ft and 304.8 mm becomes 1 ft. Count is
            // an int and reads back as 3, so the unit has no effect on it.
            Assert.True(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Origin", new XYZ(1000, 0, 304.8), pipe, DisplayUnitType.DUT_MILLIMETERS));
            Assert.True(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Count", 3, pipe, DisplayUnitType.DUT_MILLIMETERS));
            Assert.True(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Length", 304.8, pipe, DisplayUnitType.DUT_MILLIMETERS));
            // The dictionary and list setters take no unit.
            Assert.True(SchemaBuilderFactory.SetSchemaIDictionaryFieldValue(schema, entity, "Props", props, pipe));
            Assert.True(SchemaBuilderFactory.SetSchemaIListFieldValue(schema, entity, "Data", new byte[] { 1, 2, 255 }, pipe));
            Assert.True(SchemaBuilderFactory.SetSchemaIListFieldValue(schema, entity, "Names", new List<string> { "a", "b" }, pipe));
            t.Commit();
        }
        // stored in internal units (feet), read back in the unit given
        Assert.True(((XYZ)pipe.GetEntity(schema).Get<XYZ>(schema.GetField("Origin"))).IsAlmostEqualTo(new XYZ(1000 / 304.8, 0, 1)));
        // Reading with a unit converts feet back to millimetres; 1000/304.8 ft gives 1000 again.
        Assert.True(((XYZ)SchemaBuilderFactory.GetSchemaFieldValue(schema, pipe, "Origin", DisplayUnitType.DUT_MILLIMETERS)).IsAlmostEqualTo(new XYZ(1000, 0, 304.8), 1e-6));
        Assert.Equal(1.0, pipe.GetEntity(schema).Get<double>(schema.GetField("Length")), 6);
        Assert.Equal(304.8, (double)SchemaBuilderFactory.GetSchemaFieldValue(schema, pipe, "Length", DisplayUnitType.DUT_MILLIMETERS), 6);
        Assert.Equal(3, SchemaBuilderFactory.GetSchemaFieldValue(schema, pipe, "Count", DisplayUnitType.DUT_MILLIMETERS));
        Assert.Equal(props, (IDictionary<string, string>)SchemaBuilderFactory.GetSchemaIDictionaryFieldValue(schema, pipe, "Props"));
        Assert.Equal(new byte[] { 1, 2, 255 }, SchemaBuilderFactory.GetSchemaIListFieldByteValue(schema, pipe, "Data"));
        Assert.Equal(new[] { "a", "b" }, SchemaBuilderFactory.GetSchemaIListFieldStringValue(schema, pipe, "Names"));
        // Element 11 never received an entity, so the read returns null.
        Assert.Null(SchemaBuilderFactory.GetSchemaFieldValue(schema, doc.GetElement(new ElementId(11)), "Count", DisplayUnitType.DUT_MILLIMETERS));
    }

    [Fact]
    public void Set_FailsOnWrongTypeMissingFieldOrNoTransaction()
    {
        Document doc = Open();
        Schema schema = Build(doc, Guid.NewGuid().ToString());
        Element pipe = doc.GetElement(new ElementId(10));
        Entity entity = SchemaBuilderFactory.GetEntity(schema);
        // Outside a transaction the setter returns false.
        Assert.False(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Count", 3, pipe, DisplayUnitType.DUT_MILLIMETERS));
        using (Transaction t = new Transaction(doc, "store"))
        {
            t.Start();
            // Length is a double field, so an int 3 is refused. Likewise, a string list is refused
            // for the byte field, and a field name that is not in the schema is refused.
            Assert.False(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Length", 3, pipe, DisplayUnitType.DUT_MILLIMETERS));
            Assert.False(SchemaBuilderFactory.SetSchemaIListFieldValue(schema, entity, "Data", new List<string> { "x" }, pipe));
            Assert.False(SchemaBuilderFactory.SetSchemaFieldValue(schema, entity, "Missing", 1, pipe, DisplayUnitType.DUT_MILLIMETERS));
            t.Commit();
        }
        // Even after the commit, the failed sets leave no entity on the element.
        Assert.Empty(pipe.GetEntitySchemaGuids());
        Assert.Null(SchemaBuilderFactory.GetSchemaFieldValue(schema, pipe, "Missing", DisplayUnitType.DUT_MILLIMETERS));
    }

    [Fact]
    public void GetProjectDocSchemas_ListsOnlyProjectInformationSchemas()
    {
        Document doc = Open();
        Schema onProject = Build(doc, Guid.NewGuid().ToString());
        Schema onPipe = Build(doc, Guid.NewGuid().ToString());
        using (Transaction t = new Transaction(doc, "store"))
        {
            t.Start();
            // One schema gets its entity on ProjectInformation, the other gets its entity on
            // element 10.
            Assert.True(SchemaBuilderFactory.SetSchemaFieldValue(onProject, SchemaBuilderFactory.GetEntity(onProject), "Count", 1, doc.ProjectInformation, DisplayUnitType.DUT_MILLIMETERS));
            Assert.True(SchemaBuilderFactory.SetSchemaFieldValue(onPipe, SchemaBuilderFactory.GetEntity(onPipe), "Count", 2, doc.GetElement(new ElementId(10)), DisplayUnitType.DUT_MILLIMETERS));
            t.Commit();
        }
        // Only the schema with an entity on ProjectInformation is listed.
        Assert.Equal(new[] { onProject }, SchemaBuilderFactory.GetProjectDocSchemas(doc));
        // Once the document counts as a family document, no schemas are listed.
        doc.IsFamilyDocument = true;
        Assert.Empty(SchemaBuilderFactory.GetProjectDocSchemas(doc));
    }
}
