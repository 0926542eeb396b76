/*
 * Builds vertical keel data for a wall face from the bounding values of its outer profile. Both
 * records share the profile's Z extent as their height, and both use the up vector crossed with
 * the face normal as their perpendicular. They differ in type, in running up or down, and in
 * starting at the top or the bottom.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace FineDecoration
{
    class WallKeelProfileList
    {

        private FaceProfileList faceProfileList;

        public WallKeelProfileList(FaceProfileList faceProfileList)
        {
            this.faceProfileList = faceProfileList;
        }

        internal FaceProfileList GetFaceProfileList()
        {
            return this.faceProfileList;
        }

        public KeelCaculateData GetUpKeelCaculateData()
        {
            XYZ dir = XYZ.BasisZ;
            // A face normal of (0,-1,0) gives (1,0,0).
            XYZ vDir= XYZ.BasisZ.CrossProduct(this.faceProfileList.myFace.ComputeNormal(new UV(0.5, 0.5)));
            List<XYZ> points = this.faceProfileList.GetOutProfile();
            // Each coordinate is bounded separately, so the corner may not be a profile vertex.
            // For example, points (0,5,0), (4,5,0), (4,5,3) and (0,5,3) give (0,5,3) and height 3.
            XYZ startPoint = new XYZ(points.Min(pt => pt.X),   points.Max(pt=>pt.Y),   points.Max(pt => pt.Z));
            return new KeelCaculateData()
            {
                KeelType = KeelType.Up,
                Point = startPoint,
                Height = points.Max(pt => pt.Z) - points.Min(pt => pt.Z),
                Dir = dir,
                VDir = vDir
            };
        }

        public KeelCaculateData GetHKeelCaculateData()
        {
            XYZ dir = XYZ.BasisZ.Negate();
            XYZ vDir = XYZ.BasisZ.CrossProduct(this.faceProfileList.myFace.ComputeNormal(new UV(0.5, 0.5)));
            List<XYZ> points = this.faceProfileList.GetOutProfile();
            XYZ startPoint = new XYZ(points.Min(pt => pt.X), points.Max(pt => pt.Y), points.Min(pt => pt.Z));
            return new KeelCaculateData()
            {
                KeelType = KeelType.H,
                Point = startPoint,
                Height = points.Max(pt => pt.Z) - points.Min(pt => pt.Z),
                Dir = dir,
                VDir = vDir
            };
        }

    }
}
