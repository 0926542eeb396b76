// Stand-in for Revit's Autodesk.RevitAddIns.RevitProduct: an installed Revit product.
using System.Collections.Generic;

namespace Autodesk.RevitAddIns
{
    public partial class RevitProduct
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string InstallLocation { get; set; }
        internal List<string> Languages = new List<string>();
        public IList<string> GetInstalledLanguages() => Languages;
    }
}
