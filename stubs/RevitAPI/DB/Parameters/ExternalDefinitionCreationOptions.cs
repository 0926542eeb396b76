// Stand-in for Revit's Autodesk.Revit.DB.ExternalDefinitionCreationOptions: the name and type of a shared parameter to create.
using System;
namespace Autodesk.Revit.DB
{
    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType type) { Name = name; Type = type; }
        public string Name { get; set; }
        public ParameterType Type { get; set; }
        public Guid GUID { get; set; } = Guid.NewGuid();
    }
}
