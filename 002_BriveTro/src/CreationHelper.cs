/*
 * Creates model lines, full circles and the twelve edges of a box, each on a sketch plane made to
 * contain it. The methods without a suffix go through InTransaction, which starts, runs and
 * commits a named transaction, so no transaction may already be open. Lines take their plane from
 * PlaneOf, circles use the plane they are built in, and NewBox draws each edge with the line
 * routine.
 */
using System;
using Autodesk.Revit.DB;

namespace BriveTro
{
    /// <summary>
    /// Draws model lines, circles and boxes, for marking points and runs in the model. The plain
    /// methods open their own transaction; the _WithoutTransaction ones need one open.
    /// </summary>
    public static class CreationHelper
    {
        public static ModelCurve NewLine(Document doc, Curve curve)
        {
            return InTransaction(doc, "NewLine", () => NewLine_WithoutTransaction_R(doc, curve));
        }

        public static ModelCurve NewLine(Document doc, XYZ start, XYZ end)
        {
            return NewLine(doc, Line.CreateBound(start, end));
        }

        public static void NewLine_WithoutTransaction(Document doc, Curve curve)
        {
            NewLine_WithoutTransaction_R(doc, curve);
        }

        public static void NewLine_WithoutTransaction(Document doc, XYZ start, XYZ end)
        {
            NewLine_WithoutTransaction_R(doc, Line.CreateBound(start, end));
        }

        /// <summary>The model curve, on a sketch plane through the curve.</summary>
        public static ModelCurve NewLine_WithoutTransaction_R(Document doc, Curve curve)
        {
            // Only the two end points decide the plane, and NewModelCurve rejects a curve that
            // does not lie in it. A curve whose ends coincide has no direction, so the plane
            // cannot be made.
            return doc.Create.NewModelCurve(curve, SketchPlane.Create(doc, PlaneOf(curve)));
        }

        public static ModelCurve NewCircle(Document doc, XYZ center, XYZ normal, double radius)
        {
            return InTransaction(doc, "NewCircle", () => NewCircle_withoutTransaction(doc, center, normal, radius));
        }

        public static ModelCurve NewCircle_withoutTransaction(Document doc, XYZ center, XYZ normal, double radius)
        {
            Plane plane = Plane.CreateByNormalAndOrigin(normal, center);
            Arc circle = Arc.Create(plane, radius, 0, 2 * Math.PI);
            return doc.Create.NewModelCurve(circle, SketchPlane.Create(doc, plane));
        }

        /// <summary>The twelve edges of the box, in its own frame placed by its transform.</summary>
        public static ModelCurveArray NewBox(Document doc, BoundingBoxXYZ box)
        {
            return InTransaction(doc, "NewBox", () =>
            {
                ModelCurveArray edges = new ModelCurveArray();
                XYZ[] c = new XYZ[8];
                // The bits of i pick each corner's coordinates: bit 1 takes Max.X, bit 2 Max.Y and
                // bit 4 Max.Z. For example, i = 5 gives (Max.X, Min.Y, Max.Z), which Transform
                // then places.
                for (int i = 0; i < 8; i++)
                    c[i] = box.Transform.OfPoint(new XYZ((i & 1) == 0 ? box.Min.X : box.Max.X, (i & 2) == 0 ? box.Min.Y : box.Max.Y, (i & 4) == 0 ? box.Min.Z : box.Max.Z));
                // Each pair differs in a single bit, so the first four pairs are X edges, the next
                // four Y edges and the last four Z edges. A box that is flat in one axis gives
                // zero-length edges, which Line.CreateBound rejects.
                int[,] pairs = { { 0, 1 }, { 2, 3 }, { 4, 5 }, { 6, 7 }, { 0, 2 }, { 1, 3 }, { 4, 6 }, { 5, 7 }, { 0, 4 }, { 1, 5 }, { 2, 6 }, { 3, 7 } };
                for (int k = 0; k < 12; k++)
                    edges.Append(NewLine_WithoutTransaction_R(doc, Line.CreateBound(c[pairs[k, 0]], c[pairs[k, 1]])));
                return edges;
            });
        }

        /// <summary>Asks the user for a text; the default answer is filled in.</summary>
        public static string InputBoxA(string prompt, string title, string defaultResponse)
        {
            return Microsoft.VisualBasic.Interaction.InputBox(prompt, title, defaultResponse);
        }

        private static Plane PlaneOf(Curve curve)
        {
            XYZ p0 = curve.GetEndPoint(0);
            XYZ d = (curve.GetEndPoint(1) - p0).Normalize();
            // Crossing with Z gives a horizontal normal, so the plane stands upright through the
            // line; d = (1, 0, 0) gives n = (0, -1, 0). A vertical line falls back to X, so d =
            // (0, 0, 1) gives n = (0, 1, 0).
            XYZ n = d.CrossProduct(XYZ.BasisZ);
            if (n.IsZeroLength()) n = d.CrossProduct(XYZ.BasisX);
            return Plane.CreateByNormalAndOrigin(n.Normalize(), p0);
        }

        private static T InTransaction<T>(Document doc, string name, Func<T> create)
        {
            using (Transaction t = new Transaction(doc, name))
            {
                t.Start();
                // If create throws, Commit is skipped and disposing the started transaction rolls
                // its changes back.
                T result = create();
                t.Commit();
                return result;
            }
        }
    }
}
