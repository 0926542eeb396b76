/*
 * Places keels tied to point fixtures such as hangs or inserts. Subclasses supply names and a
 * connection offset through the abstract methods, and fill each data's ConnectedKeelPointDatas in
 * CreateInKeelDatas. CreateSingleKeels then reads those points, places keels on the level in
 * keelCreateData and writes RefKeel back onto each point. In the shown subclasses
 * CreateInKeelDatas runs before CreateSingleKeels for each data, so keels see the points placed
 * for that same data.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;

namespace FineDecoration.PutCeils
{
    internal abstract partial class ConnectedKeelCreator : RvtElementCreator
    {
        private FamilySymbol connectionSymbol;
        protected readonly Document doc;
        /// <summary>
        /// Settings shared by every keel. Level becomes each keel's schedule level, and Offset is
        /// added to point elevations when heights are set.
        /// </summary>
        protected readonly KeelCreateData keelCreateData;
        private FamilySymbol keelSymbol;
        private readonly IEnumerable<ConnectedKeelData> decgeoDatas;

        protected abstract string GetConnectionSymbolName();

        protected abstract string GetInKeelDataFamilyName();

        protected abstract void CreateInKeelDatas(ConnectedKeelData itemKeelData);

        protected abstract double GetConnectionOffset();

        /// <summary>
        /// Creates the keels for one keel data. Insert-based data gets one keel per pair of
        /// neighbouring points on each line; other data gets one keel along each line that holds
        /// connection points.
        /// </summary>
        protected void CreateSingleKeels(ConnectedKeelData itemKeelData)
        {
            if (!itemKeelData.KeelData.LocationLines.Any()) return;

            foreach (var itemLine in itemKeelData.KeelData.LocationLines)
            {
                if (itemKeelData is InsertConnectedKeelData)
                {
                    // Only points that lie on this line within 0.001 feed the pairwise keels;
                    // points on the data's other lines are ignored here.
                    var inserts = itemKeelData.ConnectedKeelPointDatas.OfType<InKeelPointData>().Where(insert => insert.LocPoint.IsInLine(itemLine, 0.001));
                    var inKeelPointDatas = inserts as InKeelPointData[] ?? inserts.ToArray();

                    // With no matching points the loop ends here, so lines after this one in the
                    // data get no keels.
                    if (!inKeelPointDatas.Any()) break;

                    var elements = new List<Element>();
                    // n points on the line give n - 1 neighbour pairs: with points A, B and C the
                    // pairs are (A, B) and (B, C).
                    for (int i = 0; i < inKeelPointDatas.Count() - 1; i++)
                    {
                        CreateSingleKeel(inKeelPointDatas.ToList(), itemLine, i, elements);
                    }
                }
                else
                {
                    var connctDatas = itemKeelData.ConnectedKeelPointDatas.Where(p => p.LocPoint.IsInLine(itemLine, 0.001)).ToList();
                    if (!connctDatas.Any()) continue;

                    // One keel along the full line, raised to its first point's elevation plus the
                    // data offset.
                    var keel = doc.Create.NewFamilyInstance(itemLine, keelSymbol, keelCreateData.Level, StructuralType.NonStructural);
                    new ElementUnPinner(keel).UnPinIt().SetHeight(connctDatas[0].Elevation + itemKeelData.Offset).SetOffset(itemKeelData.Offset);
                    keel.GetParamValue(BuiltInParameter.SCHEDULE_LEVEL_PARAM).SetValue(keelCreateData.Level.Id);

                    // Back-links each point of the line to the keel so later steps can find which
                    // keel holds it.
                    foreach (var itemConnctData in connctDatas)
                        itemConnctData.RefKeel = keel;
                }
            }
        }

        private void CreateSingleKeel(List<InKeelPointData> insertDatas, Line keelLine, int i, List<Element> elements)
        {
            var pc1 = insertDatas[i];
            var pc2 = insertDatas[i + 1];
            var pcPoint = (pc1.LocPoint + pc2.LocPoint) / 2;
            // A pair whose midpoint is farther than 0.001 from the line does not run along it, so
            // no keel is made for it.
            if (keelLine.Distance(pcPoint) > 0.001) return;

            // A pair already linked to keels at both ends is skipped, so the same span is not
            // built twice.
            if (pc1.RefKeel != null && pc2.RefKeel != null) return;

            var offset = GetConnectionOffset();
            var keelDistance = pc1.LocPoint.DistanceTo(pc2.LocPoint);

            var keelDir = pc2.LocPoint - pc1.LocPoint;

            // The center is the pair midpoint pushed along the pair direction by the connection
            // offset. Points (0,0,0) and (2,0,0) with offset 0.1 give center (1.1,0,0) and width
            // 2.
            var keelMidPoint = ((pc2.LocPoint + pc1.LocPoint) / 2) + (keelDir.Normalize() * offset);


            var keel = doc.Create.NewFamilyInstance(doc.ActiveView.SketchPlane.GetPlane().Origin, keelSymbol, StructuralType.NonStructural) as FamilyInstance;

            new ElementUnPinner(keel).UnPinIt().SetHeight(keelMidPoint.Z).GoToCenter();

            keel.GetParamValue("Y偏移值(m)").SetValue(offset);
            keel.GetParamValue("宽(m)").SetValue(keelDistance);

            keel.GetParamValue(BuiltInParameter.SCHEDULE_LEVEL_PARAM).SetValue(keelCreateData.Level.Id);

            var itemLength = keel.GetParamValue("长");
            // Compares the pair distance with the instance's 长 value when that parameter exists.
            // The result picks which point's elevation sets the height, and whether the keel is
            // laid along or against the pair direction.
            var changed = itemLength != null && pc1.LocPoint.DistanceTo(pc2.LocPoint) < itemLength.AsDouble();

            var t1 = new SubTransaction(this.doc);

            t1.Start();
            if (changed)
                keel.SetHeight(pc1.Elevation + keelCreateData.Offset);
            else
                keel.SetHeight(pc2.Elevation + keelCreateData.Offset);

            if (changed)
                keel.SetLocationByCenterDirection(keelMidPoint, XYZ.BasisX, keelDir);
            else
                keel.SetLocationByCenterDirection(keelMidPoint, -XYZ.BasisX, -keelDir);

            t1.Commit();

            // Both ends now refer to this keel, which the check above reads for later pairs.
            pc1.RefKeel = keel;
            pc2.RefKeel = keel;

            elements.Add(keel);
        }

        protected abstract string GetKeelSymbolName();

        protected abstract string GetKeelFamilyName();
    }
}
