/*
 * Builds a floor tile's solid: the base solid, unless the options call for oblique laying, in
 * which case the profiles are raised by the floor thickness and extruded by that same thickness.
 */
using Autodesk.Revit.DB;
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
    partial class FloorTileData:TileData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid GetTileSolid(TileInsOptDatas optDatas)
        {
            var solid = base.GetTileSolid(optDatas);
            if (optDatas.UseOblique(this))
            {
                // The thickness is divided by 304.8, the millimetres per foot, e.g. 10 gives about
                // 0.0328.
                var floorThick = optDatas.GetFloorThick()/304.8;
                Profiles.Translate(XYZ.BasisZ, floorThick);
                return ExtrusionDataProvider.GetSolidByFaceLoop(Profiles, floorThick, optDatas.MaterialId);
            }               
            else
                return solid;
        }       
    }    
}
