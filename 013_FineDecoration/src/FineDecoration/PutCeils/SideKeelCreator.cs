/*
 * Places side keels. Each location line of each keel record gets one line-based family instance of
 * the chosen keel type on the given level, raised to the given height above it. When the type
 * isn't loaded, nothing is created.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;

namespace FineDecoration.PutCeils
{
    /// <summary>
    /// Side keels: one line-based keel along each line of the region's outline.
    /// </summary>
    internal class SideKeelCreator : RvtElementCreator
    {
        private readonly IEnumerable<KeelData> keelDatas;
        private readonly Document doc;
        private readonly FamilyNamePair keelPair;
        private readonly Level level;
        private readonly double height;

        /// <summary>
        /// height is the keels' height above the level.
        /// </summary>
        public SideKeelCreator(IEnumerable<KeelData> keelDatas, Document doc, FamilyNamePair keelPair, Level level, double height) : base(keelDatas)
        {
            this.keelDatas = keelDatas;
            this.doc = doc;
            this.keelPair = keelPair;
            this.level = level;
            this.height = height;
        }

        public override void CreateDecElements()
        {
            // The type is looked up once for all keels; when it isn't found, no keel is placed.
            var symbol = doc.GetFamilySymbolByFamilyAndSymbolName(keelPair?.FamilyName, keelPair?.SymbolName);
            if (symbol == null) return;

            foreach (var keelData in keelDatas)
            {
                foreach (var line in keelData.LocationLines)
                {
                    var keel = doc.Create.NewFamilyInstance(line, symbol, level, StructuralType.NonStructural);
                    // Each keel is unpinned and raised after placing, and its schedule level is
                    // then set to the level it was placed on.
                    new ElementUnPinner(keel).UnPinIt().SetHeight(height);
                    keel.GetParamValue(BuiltInParameter.SCHEDULE_LEVEL_PARAM).SetValue(level.Id);
                }
            }
        }
    }
}
