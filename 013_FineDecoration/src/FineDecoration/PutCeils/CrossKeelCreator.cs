/*
 * Creates cross keels. For each cross keel data it places an insert at each end point of each
 * location line, then lets the base class build keels between those points. isCreateInsert and
 * isCreateKeel switch the two steps; with inserts off, nothing is added to the point list here, so
 * keels come only from points already in it. The abstract name and offset getters return this
 * creator's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;

namespace FineDecoration.PutCeils
{
    internal partial class CrossKeelCreator : ConnectedKeelCreator
    {
        private string insertFamilyName;
        private string insertSymbolName;
        private string keelFamilyName;
        private string keelSymbolName;
        private readonly IEnumerable<CrossKeelData> crossKeelDatas;
        private readonly double insertOffset;
        private bool isCreateKeel;
        private bool isCreateInsert;

        public override void CreateDecElements()
        {
            foreach (var itemKeelData in crossKeelDatas)
            {
                if (isCreateInsert)
                {
                    CreateInKeelDatas(itemKeelData);
                }

                if (isCreateKeel)
                {
                    CreateSingleKeels(itemKeelData);
                }
            }
        }

        protected override void CreateInKeelDatas(ConnectedKeelData itemKeelData)
        {
            if (!itemKeelData.KeelData.LocationLines.Any()) return;

            foreach (var itemLine in itemKeelData.KeelData.LocationLines)
            {
                var itemDir = itemLine.Direction;
                var insertSymbol = GetInKeelFamilySymbol();

                var result = new List<ConnectedKeelPointData>();
                foreach (var p in itemLine.GetEndPoints())
                {
                    // End points within 0.001 of one already placed on this line are skipped. The
                    // check covers only the current line, since result is renewed for each line.
                    if (result.Any(m => m.LocPoint.DistanceTo(p) < 0.001)) continue;

                    var insert = doc.Create.NewFamilyInstance(p, insertSymbol, itemKeelData.RefHost, StructuralType.NonStructural);
                    // Inserts on lines along ±Y are turned a quarter turn about Z; see
                    // GetRotateAngle.
                    new ElementUnPinner(insert).UnPinIt().SetRotateZ(GetRotateAngle(itemLine.Direction));
                    var insertID = insert.GetParamValueStringOrDefault("ID");
                    insert.GetParamValue("ID").SetValueString(insertID);

                    var refIndex = insert.GetParamValueStringOrDefault(BRIRODORKeel.RefConnectedKeelIndexString);
                    insert.GetParamValue(BRIRODORKeel.RefConnectedKeelIndexString).SetValueString(refIndex);

                    // Elevation is taken from the end point's Z, and the insert is kept so keels
                    // can refer back to it.
                    result.Add(new InKeelPointData()
                    {
                        LocPoint = p,
                        Elevation = p.Z,
                        RefHangInsert = insert
                    });
                }

                itemKeelData.ConnectedKeelPointDatas.AddRange(result);
            }
        }

        /// <summary>
        /// Returns π/2 only for directions almost equal to +Y or -Y; every other direction,
        /// diagonals included, gives 0.
        /// </summary>
        private static double GetRotateAngle(XYZ keelDir)
        {
            if (keelDir.IsAlmostEqualTo(XYZ.BasisY) || keelDir.IsAlmostEqualTo(-XYZ.BasisY))
                return Math.PI / 2;

            return 0;
        }

        protected override string GetInKeelDataFamilyName()
        {
            return insertFamilyName;
        }

        /// <summary>
        /// The base class shifts each keel center along its pair direction by this value.
        /// </summary>
        protected override double GetConnectionOffset()
        {
            return insertOffset;
        }

        protected override string GetConnectionSymbolName()
        {
            return insertSymbolName;
        }

        protected override string GetKeelFamilyName()
        {
            return keelFamilyName;
        }

        protected override string GetKeelSymbolName()
        {
            return keelSymbolName;
        }
    }
}
