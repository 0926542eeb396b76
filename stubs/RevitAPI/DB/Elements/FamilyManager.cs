// Stand-in for Revit's Autodesk.Revit.DB.FamilyManager: the family parameters of a document.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilyManager
    {
        private readonly Document document;
        internal FamilyManager(Document document) { this.document = document; }

        /// <summary>The stand-in keeps no separate family documents: a family's parameters are the ones its types carry, one per name.</summary>
        public FamilyParameterSet Parameters
        {
            get
            {
                FamilyParameterSet set = new FamilyParameterSet();
                foreach (string name in document.Elements.OfType<FamilySymbol>().SelectMany(s => s.ParameterList).Select(p => p.Definition.Name).Distinct())
                    set.Append(new FamilyParameter(name));
                return set;
            }
        }
    }
}
