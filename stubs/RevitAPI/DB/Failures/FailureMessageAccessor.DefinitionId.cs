// Stand-in for Revit's Autodesk.Revit.DB.FailureMessageAccessor: the kind of failure a message tells of.
using System;

namespace Autodesk.Revit.DB
{
    public partial class FailureMessageAccessor
    {
        internal FailureDefinitionId DefinitionId = new FailureDefinitionId(Guid.Empty);
        public FailureDefinitionId GetFailureDefinitionId() => DefinitionId;
    }
}
