/*
 * Builds the solid that fills the joints between floor tiles. CreateDecElements takes the floor's
 * face profiles, nudges them by a tiny offset, subtracts every tile's outer profile with Clipper,
 * and extrudes what remains upward by the gap thickness, starting from height plus offset. The
 * solid goes into a new generic-model DirectShape, which gets the named DirectShapeType and is
 * tagged as a FloorTileGap component; the document is then regenerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using EvroVik;
using GLSVM = EvroVik.VectorExtensionMethods;
using GLSLE = EvroVik.LineListExtension;
using GLSXE = EvroVik.XYZListExtension;
using GLSOE = EvroVik.OffsetExtensionMethod;
using GLSBT = EvroVik.BLLGeoTools;
using System.Runtime.CompilerServices;
using EvroVik.ClipperLib;

namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorGapCreator:GapCreator
    {
        private readonly IEnumerable<TileData> floorTileDatas;
        private readonly FaceProfileList floorFaceProfileList;
        private readonly double thick;
        private readonly double height;
        private readonly double offset;
        private readonly ElementId graphicStyleId;
        private readonly string typeName;

        /// <summary>
        /// Unlike the other fields this one is not readonly; GetMaterialId returns it as the
        /// material of the gap solid.
        /// </summary>
        private ElementId materialId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateDecElements()
        {
            #region
            {
                Action createGap = () =>
                {
                    DirectShape a = DirectShapeTool.CreateDirectShape(doc, new ElementId(BuiltInCategory.OST_GenericModel));
                    DirectShapeType b = GetDirectShapeType();
                    Clipper clipper = new Clipper();

                    var gapFaceProfile = floorFaceProfileList.GetFaceProfileList();

                    // The first profile and the later ones are offset by the same 0.0005 with
                    // opposite signs, so the outer loop and the inner loops shift by an equal tiny
                    // amount before clipping.
                    gapFaceProfile[0] = gapFaceProfile[0].CreateOffset(-0.0005);
                    for (int i = 1; i < gapFaceProfile.Count; i++)
                    {
                        gapFaceProfile[i] = gapFaceProfile[i].CreateOffset(0.0005);
                    }

                    clipper.AddPaths(gapFaceProfile.ConvertXyzPathsToIntPtahs(true),
                        PolyType.ptSubject, true);
                    // Only each tile's first profile enters as clip, so the difference leaves the
                    // floor area no tile outline covers, and even-odd filling keeps the floor's
                    // inner loops as holes.
                    clipper.AddPaths(floorTileDatas.Select(data => data.GetTileProfiles()[0].ConvertXyzPathToIntPath(true)).ToList(),
                        PolyType.ptClip, true);

                    PolyTree closedTiles = new PolyTree();

                    clipper.Execute(ClipType.ctDifference, closedTiles, PolyFillType.pftEvenOdd);

                    List<CurveLoop> curveLoops = new List<CurveLoop>();
                    foreach (var profile in closedTiles.GetFaceList())
                    {
                        // Clipper works in integer coordinates; converting back places every
                        // result loop at height + offset, the base of the extrusion.
                        var tp = new TileProfileList(profile.ConvertIntPathsToXyzPtahs(this.height + this.offset,true));
                        curveLoops.AddRange(tp.GetCurveLoops(Transform.Identity));
                    }

                    SolidOptions so = new SolidOptions(this.GetMaterialId(), this.graphicStyleId);

                    Solid gapSolid
                        = GeometryCreationUtilities.CreateExtrusionGeometry(curveLoops,
                        XYZ.BasisZ, this.thick, so);

                    a.SetShape(new List<GeometryObject> { gapSolid });
                    a.SetTypeId(b.Id);
                    ExtensionDataTool.SetFineComponentEntity(a,FineComponentType.FloorTileGap);
                };
                createGap();
            }
            doc.Regenerate();
            #endregion
        }  
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ElementId GetMaterialId()
        {
            return this.materialId;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DirectShapeType GetDirectShapeType()
        {
            return Utils.GetDirectShapeTypeByName(this.doc, this.typeName);
        }
    }
}
