using System.Collections.Generic;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration.PutCeils
{
    internal abstract partial class ConnectedKeelCreator
    {
        protected ConnectedKeelCreator(IEnumerable<ConnectedKeelData> decgeoDatas, Document doc, KeelCreateData keelCreateData) : base(decgeoDatas)
        {
            this.decgeoDatas = decgeoDatas;
            this.doc = doc;
            this.keelCreateData = keelCreateData;
        }

        /// <summary>
        /// Finds the keel type by the names the subclass gives; subclasses call it once their names are set.
        /// </summary>
        protected void InitKeelSymbol()
        {
            keelSymbol = GetSymbolFormDoc(GetKeelFamilyName(), GetKeelSymbolName());
        }

        /// <summary>
        /// The loaded type of that family and name; null when it isn't loaded.
        /// </summary>
        protected FamilySymbol GetSymbolFormDoc(string familyName, string symbolName)
        {
            return doc.GetFamilySymbolByFamilyAndSymbolName(familyName, symbolName);
        }

        protected FamilySymbol GetInKeelFamilySymbol()
        {
            return GetSymbolFormDoc(GetInKeelDataFamilyName(), GetConnectionSymbolName());
        }
    }
}
