/*
 * Overrides the removal index for floor profiles: it counts the profile loops whose first entry
 * returns 1 from GetStateOfPoint(p) while no other entry of that loop does, and returns that
 * count.
 */
using System;
using System.Linq;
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
    partial class FloorComplexCaculator:ComplexFaceProfileCatulator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        override protected int GetRemoveIndex(XYZ p)
        {
            return Profiles.GetFaceProfileList().
                Where(loop => loop[0].GetStateOfPoint(p) == 1 &&
                    loop.Where(lp => lp.GetStateOfPoint(p) == 1).Count() == 1).
                Count();
        }   
    } 
}
