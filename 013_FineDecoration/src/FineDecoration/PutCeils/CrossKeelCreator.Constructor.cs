/*
 * Sets up a cross keel creator from its create data. It copies the keel and insert names, which
 * are null when a pair is missing, and the flags for what to create.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal partial class CrossKeelCreator
    {
        public CrossKeelCreator(IEnumerable<CrossKeelData> crossKeelDatas, Document doc, CrossKeelCreateData createData, double insertOffset) : base(crossKeelDatas, doc, createData)
        {
            this.crossKeelDatas = crossKeelDatas;
            this.insertOffset = insertOffset;
            keelFamilyName = createData.KeelPair?.FamilyName;
            keelSymbolName = createData.KeelPair?.SymbolName;
            insertFamilyName = createData.InsertPair?.FamilyName;
            insertSymbolName = createData.InsertPair?.SymbolName;
            isCreateKeel = createData.IsCreateKeel;
            isCreateInsert = createData.IsCreateInsert;
            // Runs last, once the names are set, because the keel type is found by them.
            InitKeelSymbol();
        }
    }
}
