/*
 * Extension helpers on planar faces and grids that measure gaps, build references usable across
 * linked models, and read boundary curves, corner points and a direction from a face's edge loops.
 * The reference helpers either return the face's own reference or convert it with
 * CreateLinkReference, using a given or a looked-up link instance. The geometry helpers call
 * GetEdgesAsCurveLoops again on each use and take curves from the first and last loop, so on a
 * face with a single loop both picks come from the same loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace MepProjects
{
    internal static class FaceMethods
    {
        /// <summary>
        /// Distance from face2's origin to face1's origin measured along face2's normal: the gap
        /// between two parallel faces.
        /// </summary>
        public static double DistanceToFace(this PlanarFace face1, PlanarFace face2)
        {
            // Projecting face1's origin onto the line through face2's origin along its normal
            // keeps only the offset along that normal. The result is therefore the absolute
            // component of (origin1 - origin2) along face2's normal. Example: origins (0,0,3) and
            // (5,2,0) with normal (0,0,1) give 3.
            return face1.Origin.ProjectionTo(Line.CreateUnbound(face2.Origin, face2.FaceNormal)).DistanceTo(face2.Origin);

        }

        public static Reference GetLinkRef(this PlanarFace face, Element ele,RevitLinkInstance linkIns, Document doc)
        {
                // When the element's document title matches the link instance's Name, the plain
                // face reference is kept; any other pair is converted into a reference through the
                // link instance.
                if (ele.Document.Title == linkIns.Name)
                {
                    return face.Reference;
                }
                else
                {
                    return face.Reference.CreateLinkReference(linkIns);
                }
        }

        public static Reference GetLinkRef(this PlanarFace face, RevitLinkInstance linkIns, Document doc)
        {
                return face.Reference.CreateLinkReference(linkIns); 
        }

        public static Reference GetStairsLinkRef(this PlanarFace face, RevitLinkInstance linkIns, Document doc)
        {
            // The element is looked up in doc by the face's reference. Only a StairsRun gets a
            // link reference; anything else returns null.
            if (doc.GetElement(face.Reference) is StairsRun)
            {
                return face.Reference.CreateLinkReference(linkIns);

            }

            return null;
        }


        public static Reference GetLinkRef(this Grid grid, RevitLinkInstance linkIns, Document doc)
        {
            return new Reference(grid).CreateLinkReference(linkIns);
        }


        public static Reference GetRef(this PlanarFace face, Element ele, Document doc)
        {
            // Documents are matched by Title. For an element from another document, the first link
            // instance whose loaded link document has that title is used.
            if (ele.Document.Title == doc.Title)
            {
                return face.Reference;
            }
            else
            {
                RevitLinkInstance linkIns = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                    .FirstOrDefault(l => l.GetLinkDocument() != null && l.GetLinkDocument().Title == ele.Document.Title);

                return face.Reference.CreateLinkReference(linkIns);
            }

        }


        internal static XYZ GetOrigin(this PlanarFace face)
        {
            // This is the start point of the first curve of the first edge loop, not the face's
            // Origin property.
            return face.GetEdgesAsCurveLoops()[0].Select(c => c.GetEndPoint(0)).ToList()[0];
        }

        public static List<CurveLoop> GetLoops(this PlanarFace face)
        {
            return face.GetEdgesAsCurveLoops().ToList();
        }

        public static List<Curve> GetAllCurves(this PlanarFace face)
        {
            List<Curve> allcurves = new List<Curve>();
            // With one loop, First and Last are the same loop, so its curves are added twice.
            allcurves.AddRange(face.GetEdgesAsCurveLoops().First());
            allcurves.AddRange(face.GetEdgesAsCurveLoops().Last());

            // A face without a reference keeps the curves as read; otherwise they go through
            // Extend.
            if (face.Reference == null)
                return allcurves;
            else
            {
                return Extend();
            }

            List<Curve> Extend()
            {
                // If any curve is cyclic, the list is returned unchanged. Otherwise lines are
                // lengthened by 10 at each end through LineMethod.Extend, and arcs are rebuilt
                // through their own end points and their point at normalized parameter 0.5. Other
                // curve types pass through as they are.
                return allcurves.Exists(c => c.IsCyclic) ? allcurves : allcurves.Select(c =>
                {
                    if (c is Line line)
                        return line.Extend(10);
                    else if (c is Arc arc)
                    {
                        XYZ pt_1 = c.GetEndPoint(0);
                        XYZ pt_2 = c.GetEndPoint(1);

                        return Arc.Create(pt_1, pt_2, arc.Evaluate(0.5, true));

                    }
                    else
                        return c;

                }).ToList();

            }

        }

        public static List<XYZ> GetPts(this PlanarFace face)
        {



            // The four picks are the start points of the first and last curve in the first and
            // last loops.
            XYZ f_1 = face.GetEdgesAsCurveLoops().First().Select(c => c.GetEndPoint(0)).First();
            XYZ f_2 = face.GetEdgesAsCurveLoops().Last().Select(c => c.GetEndPoint(0)).First();
            XYZ f_3 = face.GetEdgesAsCurveLoops().First().Select(c => c.GetEndPoint(0)).Last();
            XYZ f_4 = face.GetEdgesAsCurveLoops().Last().Select(c => c.GetEndPoint(0)).Last();

            List<XYZ> pts = new List<XYZ>() { f_1, f_2, f_3, f_4 };

            // Points equal within tolerance are dropped, keeping the first occurrence. Example: a
            // single-loop face has f_1 = f_2 and f_3 = f_4, so two points remain.
            return pts.Where((x, i) => pts.FindIndex(z => z.IsAlmostEqualTo(x)) == i).ToList();
        }

        /// <summary>
        /// Both edge vectors are flattened before the cross product; when they give no direction the
        /// face normal is used. Any exception yields BasisX.
        /// </summary>
        public static XYZ GetNormal(this PlanarFace face)
        {
            try
            {
                XYZ f_1 = face.GetEdgesAsCurveLoops().First().First().GetEndPoint(0);
                XYZ f_2 = face.GetEdgesAsCurveLoops().Last().First().GetEndPoint(0);
                XYZ f_3 = face.GetEdgesAsCurveLoops().First().Last().GetEndPoint(0);


                // Both vectors are horizontal after flattening, so their cross product points
                // along Z only, and a non-zero result normalizes to +Z or -Z. With one loop f_1
                // equals f_2, the product is zero and FaceNormal is returned.
                XYZ normal = ((f_1 - f_2).ToZero()).CrossProduct(((f_1 - f_3).ToZero()));
                return normal.IsZeroLength() ? face.FaceNormal : normal.Normalize();
            }
            catch
            {
                return XYZ.BasisX;
            }

        }


    }



}
