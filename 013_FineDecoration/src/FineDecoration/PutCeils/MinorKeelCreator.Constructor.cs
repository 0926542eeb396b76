/*
 * Sets up a minor keel creator. It copies the keel, hanger and connection names and flags from the
 * create data. It looks up the hanger type at once and the keel type last, once the names are set.
 * Either type stays null when it isn't loaded.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal partial class MinorKeelCreator
    {
        public MinorKeelCreator(IEnumerable<MinorKeelData> keelDatas, Document doc, MinorKeelCreateData createData, double hangOffset) : base(keelDatas, doc, createData)
        {
            this.keelDatas = keelDatas;
            this.hangOffset = hangOffset;
            keelFamilyName = createData.KeelPair?.FamilyName;
            keelSymbolName = createData.KeelPair?.SymbolName;
            hangFamilyName = createData.HangPair?.FamilyName;
            hangSymbolName = createData.HangPair?.SymbolName;
            connectFamilyName = createData.ConnectPair?.FamilyName;
            connectSymbolName = createData.ConnectPair?.SymbolName;
            isCreateKeel = createData.IsCreateMionrKeel;
            isCreateHang = createData.IsCreateHang;
            isCreateConnect = createData.IsCreateConnect;
            hangSymbol = GetSymbolFormDoc(hangFamilyName, hangSymbolName);
            InitKeelSymbol();
        }
    }
}
