// Stand-in for Revit's Autodesk.RevitAddIns.AddInManifestUtility: loads an .addin manifest file.
namespace Autodesk.RevitAddIns
{
    public static class AddInManifestUtility
    {
        public static RevitAddInManifest GetRevitAddInManifest(string manifestFile)
        {
            return new RevitAddInManifest(manifestFile);
        }
    }
}
