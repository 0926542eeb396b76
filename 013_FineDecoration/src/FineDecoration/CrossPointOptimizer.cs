/*
 * Abstract base for placing a tile point inside a face profile. The constructor copies the
 * profile, the point, the tile sizes and gap in feet, and the change-vector flag from
 * TileUICrossOptions. Derived classes supply the optimized point and the U and V vectors. The UVec
 * and VVec getters return the stored vector passed through EditVectorRoteto90 or
 * EditVectorRoteto270, chosen by tests against the profile, and leave the stored fields untouched.
 */
using Autodesk.Revit.DB;
using GeomUtility;
using System.Collections.Generic;

namespace FineDecoration
{
    abstract class CrossPointOptimizer
    {
        protected List<List<XYZ>> faceProfileList;
        protected XYZ point;
        protected double u;
        protected double v;
        protected double gap;

        protected bool isChangeVector;
        protected XYZ vVec;
        protected XYZ uVec;

        /// <summary>
        /// A local copy goes to EditVectorRoteto90 if JudgePointorLine finds the vector Outside or
        /// on the Boundary. Otherwise the end point point + vector is checked with
        /// IsLineIntersectFaceProfileOutWardLine: a hit gives EditVectorRoteto90 and a miss gives
        /// EditVectorRoteto270.
        /// </summary>
        public XYZ VVec
        {
            get
            {
                // Only this local variable is passed by ref, so the vVec field keeps its reference
                // and every read starts from the same stored vector.
                XYZ vVec = this.vVec;
                XYZ line = this.point + vVec;

                PointInPolygonPosition position = UIOptimizerMethods.JudgePointorLine(vVec, faceProfileList);

                if (position == PointInPolygonPosition.Outside || position == PointInPolygonPosition.Boundary)
                    XYZHelper.EditVectorRoteto90(ref vVec);
                else
                {
                    if (UIOptimizerMethods.IsLineIntersectFaceProfileOutWardLine(faceProfileList, line, 0.1f))
                        XYZHelper.EditVectorRoteto90(ref vVec);
                    else
                        XYZHelper.EditVectorRoteto270(ref vVec);
                }


                return vVec;

            }
        }

        /// <summary>
        /// Same selection as VVec, applied to the stored uVec.
        /// </summary>
        public XYZ UVec
        {
            get
            {
                XYZ uVec = this.uVec;
                XYZ line = this.point + uVec;

                PointInPolygonPosition position = UIOptimizerMethods.JudgePointorLine(uVec, faceProfileList);

                if (position == PointInPolygonPosition.Outside || position == PointInPolygonPosition.Boundary)
                    XYZHelper.EditVectorRoteto90(ref uVec);
                else
                {
                    if (UIOptimizerMethods.IsLineIntersectFaceProfileOutWardLine(faceProfileList, line, 0.1f))
                        XYZHelper.EditVectorRoteto90(ref uVec);
                    else
                        XYZHelper.EditVectorRoteto270(ref uVec);
                }


                return uVec;
            }
        }

        /// <summary>
        /// u, v and gap are taken in feet through the options' GetFeet methods.
        /// </summary>
        protected CrossPointOptimizer(XYZ point, List<List<XYZ>> faceProfileList, TileUICrossOptions tileUIOptions)
        {
            this.faceProfileList = faceProfileList;
            this.point = point;
            this.u = tileUIOptions.GetFeetU();
            this.v = tileUIOptions.GetFeetV();
            this.gap = tileUIOptions.GetFeetGap();
            this.isChangeVector = tileUIOptions.GetChangeVector();
        }

        public abstract XYZ GetOptimizedPoint();

        protected abstract XYZ PreOptmizePoint(PointInPolygonPosition position, int index);

        protected abstract XYZ GetUVec(PointInPolygonPosition position, int index);

        protected abstract XYZ GetVVec(PointInPolygonPosition position, int index);

    }
}
