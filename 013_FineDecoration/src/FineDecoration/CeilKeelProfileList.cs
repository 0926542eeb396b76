/*
 * Works out the keel layout for a ceiling face held in a FaceProfileList: a main keel direction,
 * the direction perpendicular to it, a start line and start point on the face's bounding edge, a
 * local frame, and lengths measured as the farthest outer-profile point from a line. Most getters
 * compute their value on the first call and cache it in a field. Later getters call earlier ones,
 * so the direction chosen first fixes every later point, frame and length. The three profile-data
 * methods bundle these values into KeelCaculateData records for the main, minor and cross keels.
 */
using Autodesk.Revit.DB;
using EvroVik;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FineDecoration
{
    class CeilKeelProfileList
    {
        private FaceProfileList faceProfileList;

        private XYZ mainKeelDir;

        private XYZ mainKeelVDir;

        private XYZ mainKeelStartPoint;
        private XYZ mionrKeelStartPoint;

        private List<XYZ> tranformedOutProfile;

        private double mainKeelLength;

        private double minorKeelLength;

        private Transform mainKeelTransform;

        private Line mainKeelStartLine;

        internal FaceProfileList GetFaceProfileList()
        {
            return this.faceProfileList;
        }

        /// <summary>
        /// Swaps the X and Y components of Thickness_Min and returns that vector crossed with the
        /// given direction, so the result is perpendicular to both.
        /// </summary>
        protected XYZ GetVDirBySourceDir(XYZ sourceDir)
        {
            XYZ roofDir = new XYZ(this.faceProfileList.Thickness_Min.ToXYZ().Y, this.faceProfileList.Thickness_Min.ToXYZ().X, this.faceProfileList.Thickness_Min.ToXYZ().Z);
            return roofDir.CrossProduct(sourceDir);
        }


        public CeilKeelProfileList(FaceProfileList faceProfileList)
        {
            this.faceProfileList = faceProfileList;
        }

        public XYZ GetMainKeelDir()
        {
            if (this.mainKeelDir != null)
            {
                return this.mainKeelDir;
            }
            // A vertical face takes Height_Min as its main direction. Any other face takes
            // Thickness_Min with X and Y swapped, the same vector GetVDirBySourceDir builds. The
            // normal is sampled at the face's mid UV.
            XYZ roofDir = new XYZ(this.faceProfileList.Thickness_Min.ToXYZ().Y, this.faceProfileList.Thickness_Min.ToXYZ().X, this.faceProfileList.Thickness_Min.ToXYZ().Z);
            return this.mainKeelDir = (Helper.IsVertical(this.faceProfileList.myFace.ComputeNormal(new UV(0.5, 0.5))) ? this.faceProfileList.Height_Min.ToXYZ() : roofDir);
        }

        public XYZ GetMainKeelVDir()
        {
            if (this.mainKeelVDir != null)
            {
                return this.mainKeelVDir;
            }
            return this.mainKeelVDir = this.GetVDirBySourceDir(this.GetMainKeelDir());
        }

        public Line GetMainKeelStartLine()
        {
            if (this.mainKeelStartLine != null)
            {
                return this.mainKeelStartLine;
            }
            PlanarFace myFace = this.faceProfileList.myFace;
            // Index 0 picks one bounding edge along the main direction. Moving it by distance 0.0
            // along the perpendicular leaves its position unchanged.
            Line boundingEdgeByDir = myFace.GetBoundingEdgeByDir(this.GetMainKeelDir(), new int?(0));
            return this.mainKeelStartLine = boundingEdgeByDir.MoveByDirectionAndDistance(this.GetMainKeelVDir(), 0.0, false);
        }

        public XYZ GetMainKeelStartPoint()
        {
            if (this.mainKeelStartPoint != null)
            {
                return this.mainKeelStartPoint;
            }
            return this.mainKeelStartPoint = this.GetMainKeelStartLine().GetEndPoint(0);
        }

        public XYZ GetMinorKeelStartPoint()
        {
            // This value is not cached: each call moves the start line's first end point 0.6096
            // against the perpendicular and overwrites the field.
            return this.mionrKeelStartPoint = this.GetMainKeelStartLine().GetEndPoint(0).MoveByDirectionAndDistance(this.GetMainKeelVDir().Negate(), 0.6096);
        }

        public Transform GetMainKeelTransform()
        {
            if (this.mainKeelTransform != null)
            {
                return this.mainKeelTransform;
            }
            // The main keel frame has its origin at the start point, X along the main direction
            // and Z along the face normal, with Y set to Z cross X, normalized.
            Transform transform = Transform.Identity;
            transform.Origin = this.GetMainKeelStartPoint();
            transform.BasisX = this.GetMainKeelDir();
            transform.BasisZ = this.faceProfileList.myFace.ComputeNormal(new UV(0.5, 0.5));
            transform.BasisY = this.faceProfileList.myFace.ComputeNormal(new UV(0.5, 0.5)).CrossProduct(transform.BasisX).Normalize();
            return this.mainKeelTransform = transform;
        }

        public double GetMainKeelLength()
        {
            // Zero marks the length as not yet computed, so a length that measures zero is
            // measured again on every call.
            if (this.mainKeelLength != 0.0)
            {
                return this.mainKeelLength;
            }
            return this.mainKeelLength = this.GetMaxOutProfileDistance(this.faceProfileList.myFace.GetBoundingEdgeByDir(this.GetMainKeelDir(), null));
        }

        private List<XYZ> GetMainTransformedOutProfile()
        {
            if (this.tranformedOutProfile != null)
            {
                return this.tranformedOutProfile;
            }
            Transform mainKeelTransform = this.GetMainKeelTransform();
            // Maps each outer-profile point into the main keel frame's local coordinates through
            // the inverse transform, then caches the list.
            this.tranformedOutProfile = new List<XYZ>(from pt in this.faceProfileList.GetOutProfile()
                                                      select mainKeelTransform.Inverse.OfPoint(pt));
            return this.tranformedOutProfile;
        }

        public double GetMionrKeelLength()
        {
            // The line starts at the minor start point and runs one unit along the perpendicular.
            // GetMaxOutProfileDistance reads only its start and direction.
            return this.minorKeelLength = this.GetMaxOutProfileDistance(Line.CreateBound(this.GetMinorKeelStartPoint(), this.GetMinorKeelStartPoint().Add(this.GetMainKeelVDir())));
        }

        public KeelCaculateData GetMainKeelProfileData()
        {
            return new KeelCaculateData
            {
                KeelType = KeelType.Main,
                Point = this.GetMainKeelStartPoint(),
                Height = this.GetMainKeelLength(),
                Dir = this.GetMainKeelDir(),

            };
        }

        public KeelCaculateData GetMinorKeelProfileData()
        {
            return new KeelCaculateData
            {
                KeelType = KeelType.Minor,
                Point = this.GetMinorKeelStartPoint(),
                Height = this.GetMionrKeelLength(),
                Dir = this.GetMainKeelVDir(),
            };
        }

        /// <summary>
        /// Uses the main keel's start point, but runs along the perpendicular with the minor
        /// length.
        /// </summary>
        public KeelCaculateData GetCrossKeelProfileData()
        {
            return new KeelCaculateData
            {
                KeelType = KeelType.CrossDir,
                Point = this.GetMainKeelStartPoint(),
                Height = this.GetMionrKeelLength(),
                Dir = this.GetMainKeelVDir(),
            };
        }

        /// <summary>
        /// Builds a frame at the line's start, with X along the line and Z straight up, then
        /// returns the largest absolute local Y of any outer-profile point. For example, a line
        /// from the origin along X with points (3,2,0) and (5,-4,0) gives local Y values of 2 and
        /// -4, so the result is 4.
        /// </summary>
        private double GetMaxOutProfileDistance(Line l)
        {
            Transform transform = Transform.Identity;
            transform.Origin = l.GetEndPoint(0);
            transform.BasisX = l.Direction;
            transform.BasisZ = XYZ.BasisZ;
            transform.BasisY = XYZ.BasisZ.CrossProduct(transform.BasisX).Normalize();
            return (from pt in this.faceProfileList.GetOutProfile()
                    select Math.Abs(transform.Inverse.OfPoint(pt).Y)).Max();
        }
    }
}
