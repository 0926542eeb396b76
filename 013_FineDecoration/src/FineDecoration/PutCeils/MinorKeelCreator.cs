/*
 * Creates minor keels. For each minor keel data it places hangs at a fixed spacing along each
 * location line, then lets the base class join neighbouring hangs with keels. isCreateHang and
 * isCreateKeel switch the two steps independently, and hang placement itself always uses the
 * hangSymbol field.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;
using System.Collections.Generic;

namespace FineDecoration.PutCeils
{
    internal partial class MinorKeelCreator : ConnectedKeelCreator
    {
        private string hangSymbolName;
        private string hangFamilyName;
        private string connectSymbolName;
        private string connectFamilyName;
        private string keelSymbolName;
        private string keelFamilyName;
        private IEnumerable<MinorKeelData> keelDatas;
        private readonly double hangOffset;
        private FamilySymbol hangSymbol;
        private bool isCreateKeel;
        private bool isCreateHang;
        private bool isCreateConnect;

        public override void CreateDecElements()
        {
            foreach (var itemKeelData in keelDatas)
            {
                if (isCreateHang)
                {
                    CreateInKeelDatas(itemKeelData);
                }

                if (isCreateKeel)
                {
                    CreateSingleKeels(itemKeelData);
                }
            }
        }

        /// <summary>
        /// Prefers a type found in the document by the stored family and type names, and returns
        /// hangSymbol when that lookup gives null.
        /// </summary>
        private FamilySymbol GetHangFamilySymbol()
        {
            FamilySymbol keelSymbol = GetSymbolFormDoc(hangFamilyName, hangSymbolName);
            return keelSymbol ?? hangSymbol;
        }

        private string GetHangSymbolName()
        {
            return hangSymbolName;
        }
        private string GetHangFamilyName()
        {
            return hangFamilyName;
        }

        protected override string GetConnectionSymbolName()
        {
            return connectSymbolName;
        }

        protected override string GetInKeelDataFamilyName()
        {
            return hangFamilyName;
        }

        /// <summary>
        /// The base class shifts each keel center along its pair direction by the hang offset.
        /// </summary>
        protected override double GetConnectionOffset()
        {
            return hangOffset;
        }

        protected override string GetKeelSymbolName()
        {
            return keelSymbolName;
        }

        protected override string GetKeelFamilyName()
        {
            return keelFamilyName;
        }

        protected override void CreateInKeelDatas(ConnectedKeelData itemKeelData)
        {
            if (!itemKeelData.KeelData.LocationLines.Any()) return;

            foreach (var itemLine in itemKeelData.KeelData.LocationLines)
            {
                var itemDir = itemLine.Direction;

                var rotateAngle = GetRotateAngle(itemDir);

                var hangSymbolForHeight = GetHangFamilySymbol();

                var result = new List<ConnectedKeelPointData>();
                // Hangs go every 0.6 from the line start up to and including its length. A line of
                // length 1.5 gets hangs at 0, 0.6 and 1.2; one shorter than 0.6 gets only the
                // start hang.
                for (var i = 0.0; i <= itemLine.Length; i += 0.6)
                {
                    // Placement needs the hangSymbol field; without it the run stops with an
                    // ApplicationException.
                    if (hangSymbol == null)
                        throw new ApplicationException();

                    var locPoint = itemLine.GetEndPoint(0) + (itemDir.Normalize() * i);
                    var hang = doc.Create.NewFamilyInstance(locPoint, hangSymbol, itemKeelData.RefHost, StructuralType.NonStructural) as FamilyInstance;
                    new ElementUnPinner(hang).UnPinIt().SetRotateZ(rotateAngle);

                    var hangID = hang.GetParamValueStringOrDefault(BRIRODORKeel.InKeelIDString);
                    // A hang whose ID reads "0" is given one by position. Round(i / 0.6) is its
                    // index: indexes 0, 3, 6 and so on get "3", the others "2", so i = 1.8 gives
                    // index 3 and "3".
                    if (hangID == "0") hang.GetParamValue(BRIRODORKeel.InKeelIDString).SetValueString((Math.Round(i / 0.6) % 3 == 0) ? "3" : "2");

                    var ticketIndex = hang.GetParamValueStringOrDefault(BRIRODORKeel.RefConnectedKeelIndexString);
                    // An empty connected-keel index is filled with a fixed value; a value that is
                    // already set is kept.
                    if (string.IsNullOrEmpty(ticketIndex)) hang.GetParamValue(BRIRODORKeel.RefConnectedKeelIndexString).SetValueString("01.02");

                    // Elevation is read back from the placed hang's instance elevation parameter
                    // rather than taken from the point.
                    result.Add(new InKeelPointData()
                    {
                        LocPoint = locPoint,
                        Elevation = hang.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).AsDouble(),
                        RefHangInsert = hang
                    });
                }

                itemKeelData.ConnectedKeelPointDatas.AddRange(result);
            }
        }

        private double GetRotateAngle(XYZ keelDir)
        {
            if (keelDir.IsAlmostEqualTo(XYZ.BasisY) || keelDir.IsAlmostEqualTo(-XYZ.BasisY))
                return Math.PI / 2;

            return 0;
        }
    }
}
