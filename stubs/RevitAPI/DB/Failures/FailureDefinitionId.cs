// Stand-in for Revit's Autodesk.Revit.DB.FailureDefinitionId: the id of a kind of failure.
using System;

namespace Autodesk.Revit.DB
{
    public partial class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
    }
}
