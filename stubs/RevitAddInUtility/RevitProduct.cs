// Stand-in for Revit's Autodesk.RevitAddIns.RevitProduct: an installed Revit product.
using System.Collections.Generic;

namespace Autodesk.RevitAddIns
{
    public class RevitProduct
    {
        public string Name { get; }
        public string Version { get; }
        public string InstallLocation { get; }
        public IList<string> GetInstalledLanguages() => new List<string>();
    }
}
