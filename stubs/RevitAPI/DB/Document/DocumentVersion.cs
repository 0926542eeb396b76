// Stand-in for Revit's Autodesk.Revit.DB.DocumentVersion: a saved document's version (its GUID and how often it was saved).
using System;

namespace Autodesk.Revit.DB
{
    public partial class DocumentVersion
    {
        internal DocumentVersion(Guid versionGuid, int numberOfSaves) { VersionGUID = versionGuid; NumberOfSaves = numberOfSaves; }
        public Guid VersionGUID { get; }
        public int NumberOfSaves { get; }
        public override string ToString() => VersionGUID + " (" + NumberOfSaves + ")";
    }
}
