// Stand-in for Revit's Autodesk.Revit.DB.ExternalDefinition: a shared parameter's definition (GUID, name, data type).
using System;
namespace Autodesk.Revit.DB
{
    public partial class ExternalDefinition : Definition
    {
        internal readonly string DataType;
        internal ExternalDefinition(Guid guid, string name, string dataType) { GUID = guid; Name = name; DataType = dataType; }
        public Guid GUID { get; }
    }
}
