// Stand-in for Revit's Autodesk.RevitAddIns.RevitProductUtility: the Revit products installed on this machine.
using System.Collections.Generic;

namespace Autodesk.RevitAddIns
{
    public static class RevitProductUtility
    {
        /// <summary>Revit itself is not installed here: the list is empty.</summary>
        public static List<RevitProduct> GetAllInstalledRevitProducts() => new List<RevitProduct>();
    }
}
