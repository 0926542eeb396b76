/*
 * Chooses the direction for oblique floor tiling and adjusts the start point. GetUVec and GetVVec
 * record the position, refresh the pre-optimized point, store GetBestWay() in waytoOblique and
 * return an axis derived from the indexed profile's normal. PreOptmizePoint picks one of those two
 * from waytoOblique and passes it to FindMinVAndMinUByVector on the profile at index.
 * GetOptimizedPoint may then move the point according to the bases.
 */
using System;
using Autodesk.Revit.DB;
using EvroVik;
using GLSVM = EvroVik.VectorExtensionMethods;
using GLSLE = EvroVik.LineListExtension;
using GLSXE = EvroVik.XYZListExtension;
using GLSOE = EvroVik.OffsetExtensionMethod;
using GLSBT = EvroVik.BLLGeoTools;
using System.Runtime.CompilerServices;

namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorObliqueOptimizer : ObliqueOptmizer
    {
        /// <summary>
        /// Starts as both flags combined; PreOptmizePoint treats only an exact OblqPU as the U
        /// direction, and every other value takes the V branch.
        /// </summary>
        private WaytoOblique waytoOblique=WaytoOblique.OblqPU | WaytoOblique.OblqPV;
        private bool optimized=false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override XYZ GetOptimizedPoint()
        {
            XYZ result = GetPreOptimizedPoint();

            // Bases are checked only when ExcludeFloorDepWhenOblique is 1; every base with a
            // positive projected Z replaces the result, so the last such base in bases decides.
            if(Utils.Setting.ExcludeFloorDepWhenOblique==1)
            foreach (var bw in bases)
            {
                var pd = bw.GetProjectDistance(result);
                var normal = optProfeles.NormalOfInPoint();
               
                if (pd.Z >0)
                {
                     waytoOblique=bw.Way;
                     optimized=true;

                    // The new point keeps the old Z and is the XY distance scaled onto the U or V
                    // axis of the profile normal, chosen by the base's way.
                    if(bw.WayIsPU)
                    result=pd.DistanceOfXY*BRIRODORVector.ThroughBasisZByNormal(GLSXE.GetAxis_U(normal))+
                        new XYZ(0,0,result.Z);
                    
                    else
                    result=pd.DistanceOfXY*BRIRODORVector.ThroughBasisZByNormal(GLSXE.GetAxis_V(normal))+
                        new XYZ(0,0,result.Z);                    
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override XYZ GetUVec(PointInPolygonPosition position, int index)
        {            
            Position = position;
            GetPreOptimizedPoint();
            waytoOblique=GetBestWay();
            optimized=true;
            var normal = this.optProfeles[Index].NormalOfInPoint();
            return GLSXE.GetAxis_U(normal).ThroughBasisZByNormal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override XYZ GetVVec(PointInPolygonPosition position, int index)
        {   
            Position = position;
            GetPreOptimizedPoint();
            waytoOblique=GetBestWay();
            optimized=true;                      
            var normal = this.optProfeles[Index].NormalOfInPoint();           
            return GLSXE.GetAxis_V(normal).ThroughBasisZByNormal();            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override XYZ PreOptmizePoint(PointInPolygonPosition position, int index)
        {
            var vec = waytoOblique == WaytoOblique.OblqPU ?
                GetUVec(position, index) :
                GetVVec(position, index);

            return optProfeles[index].FindMinVAndMinUByVector(vec);
        }
    }
}
