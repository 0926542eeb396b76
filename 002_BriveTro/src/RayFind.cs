/*
 * Casts rays through Revit models and returns what they hit. Each method picks a non-template 3D
 * view and builds a ReferenceIntersector on it. It calls Find or FindNearest from an origin along
 * a direction, either given or taken from an end point, and then filters the ReferenceWithContext
 * hits by distance, reference type or geometry. The methods share no state, so each call does its
 * own view lookup. FindClosestReferenceWithContext post-processes a hit list such as the one
 * Rayfind_Ref_Element returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;


namespace BriveTro
{
    public static class RayFind
    {
        /// <summary>
        /// 沿着方向射线找到长度范围内的元素。
        /// </summary>
        /// <param name="document"></param>
        /// <param name="origin">射线起点</param>
        /// <param name="direction">方向</param>
        /// <param name="length">射线长度</param>
        /// <returns></returns>
        public static List<Element> Rayfind(this Document document, XYZ origin, XYZ direction, double length)
        {
            // Collects one entry per reference hit, so an element struck on several faces appears
            // several times.
            List<Element> output = new List<Element>();
            IList<ReferenceWithContext> references = new List<ReferenceWithContext>();

            // 找到第一个3d视图
            FilteredElementCollector col = new FilteredElementCollector(document);
            // Keeps only non-template views whose ViewType is ThreeD, then takes the first the
            // collector returns, so which 3D view is used depends on collector order.
            View3D v3d = col.OfClass(typeof(Autodesk.Revit.DB.View)).OfCategory(BuiltInCategory.OST_Views) // 获取类型为view，类别为view的所有图元
                .Where(e => e is View3D && (e as View3D).ViewType.Equals(ViewType.ThreeD)) // 筛选条件：视图类型为三维
                .Where(e => !(e as View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D

            // With no usable 3D view the method cannot build an intersector, so it stops with an
            // exception instead of returning an empty list.
            if (v3d == null) // 没找到3d视图
            {
                throw new NullReferenceException();
            }

            // Built from the view alone, the intersector tests geometry in that view with no
            // element filter.
            ReferenceIntersector referenceIntersector = new ReferenceIntersector(v3d);
            references = referenceIntersector.Find(origin, direction); // 依据射线射到的参照
            foreach (ReferenceWithContext reference in references)
            {
                // Proximity is the distance from origin along the ray, in the same units as origin
                // and length. With length 10, a face hit at 4 is kept and one at 12 is dropped; a
                // hit at exactly 10 is also dropped because the test is strict.
                if (reference.Proximity < length)
                {
                    output.Add(reference.GetReference().GetElement(document)); // 添加找到的元素
                }
            }
            return output;
        }

        //沿着两点间的射线找到元素，并显示射到的几何信息。
        public static List<Element> Rayfind(this Document document, XYZ origin, XYZ end)
        {
            // Debug variant: besides returning hit elements, it shows a message box per hit and
            // passes the curves of hit faces and edges to CreationHelper.NewLine.
            List<Element> output = new List<Element>();
            IList<ReferenceWithContext> references = new List<ReferenceWithContext>();

            // 找到第一个3d视图
            FilteredElementCollector col = new FilteredElementCollector(document);
            // Unlike the direction overload, this filter does not check ViewType, so any
            // non-template View3D can be chosen.
            View3D v3d = col.OfClass(typeof(Autodesk.Revit.DB.View)).OfCategory(BuiltInCategory.OST_Views) // 获取类型为view，类别为view的所有图元
                .Where(e => e is View3D) // 筛选条件：是3d视图
                .Where(e => !(e as View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D

            if (v3d == null) // 没找到3d视图
            {
                MessageBox.Show("v3d is null");
                throw new NullReferenceException();
            }

            ReferenceIntersector referenceIntersector = new ReferenceIntersector(v3d);
            // The ray direction is the unit vector from origin to end, and the cutoff below is the
            // origin-to-end distance. For origin (0,0,0) and end (0,0,6), only hits closer than 6
            // along +Z are used.
            references = referenceIntersector.Find(origin, (end - origin).Normalize()); // 依据射线射到的参照
            foreach (ReferenceWithContext reference in references)
            {
                if (reference.Proximity < origin.DistanceTo(end))
                {
                    output.Add(reference.GetReference().GetElement(document)); // 添加找到的元素
                    // Shows the hit's element id, its reference type and the runtime type of the
                    // Reference object.
                    MessageBox.Show(reference.GetReference().ElementId.ToString() + Environment.NewLine + reference.GetReference().ElementReferenceType + Environment.NewLine + reference.GetReference().GetType());

                    // Resolves the reference to the concrete face, edge or solid, then tries each
                    // cast; at most one of the three is non-null for a given object.
                    GeometryObject geometry = document.GetElement(reference.GetReference()).GetGeometryObjectFromReference(reference.GetReference());
                    Face face = geometry as Face;
                    Edge edge = geometry as Edge;
                    Solid solid = geometry as Solid;

                    // For a face, a planar normal is shown if available, then every edge of every
                    // loop is passed on, so a rectangular face with one loop yields four calls.
                    if (face != null)
                    {
                        PlanarFace planarFace = face as PlanarFace;
                        if (planarFace != null)
                        {
                            MessageBox.Show(planarFace.Normal.ToString());
                        }
                        MessageBox.Show("there are " + face.EdgeLoops.Size.ToString() + "faces" + Environment.NewLine + "there are " + face.EdgeLoops);
                        foreach (EdgeArray edgeArray in face.EdgeLoops)
                        {
                            MessageBox.Show("the size of edgearray is " + edgeArray.Size);
                            foreach (Edge loopEdge in edgeArray)
                            {
                                CreationHelper.NewLine(document, loopEdge.AsCurve());
                            }
                        }
                    }
                    // An edge hit contributes just its own curve.
                    if (edge != null)
                    {
                        MessageBox.Show("there are" + 1 + "edge");
                        CreationHelper.NewLine(document, edge.AsCurve());
                    }
                    if (solid != null)
                    {
                        MessageBox.Show("there are " + 1 + "solid");
                    }
                }
            }
            return output;
        }

        //沿着方向射线找到面。
        public static List<Face> Rayfind_Faces(this Document document, XYZ origin, XYZ end)
        {
            // Returns faces crossed by the infinite ray from origin toward end. End fixes only the
            // direction, so hits beyond end are kept.
            List<Face> output = new List<Face>();
            IList<ReferenceWithContext> references = new List<ReferenceWithContext>();

            // 找到第一个3d视图
            FilteredElementCollector col = new FilteredElementCollector(document);
            // Takes the first non-template View3D, without the OST_Views category or ViewType
            // checks used above.
            View3D v3d = col.OfClass(typeof(View3D)) // 获取类型为view的所有图元
                .Where(e => !(e as View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D

            View3D v3d1 = null;
            FilteredElementCollector collector = new FilteredElementCollector(document);
            FilteredElementIterator iterator1 = collector.OfClass(typeof(View3D)).GetElementIterator();
            iterator1.Reset(); // 视图迭代器

            while (iterator1.MoveNext()) // 移动视图迭代器
            {
                v3d1 = iterator1.Current as View3D; // 获得视图
                if (v3d1 != null && !v3d1.IsTemplate) // 如果视图3d不是视图样板
                {
                    break;
                }
            }

            ReferenceIntersector referenceIntersector = new ReferenceIntersector(v3d);
            references = referenceIntersector.Find(origin, (end - origin).Normalize()); // 依据射线射到的参照

            // An empty list is returned when Find yields null.
            if (null == references) return output;
            foreach (ReferenceWithContext reference in references)
            {
                // Only surface references can resolve to faces, so edge, point and whole-element
                // hits are skipped.
                if (reference.GetReference().ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_SURFACE)
                {
                    // The "as Face" cast yields a null entry if the geometry object is not a Face.
                    output.Add(reference.GetReference().GetElement(document).GetGeometryObjectFromReference(reference.GetReference()) as Face);
                }
            }
            return output;
        }

        //射线找到参照类型为无的参照。
        public static List<ReferenceWithContext> Rayfind_Ref_Faces(this Document document, XYZ origin, XYZ end)
        {
            // Keeps the hits whose ElementReferenceType is REFERENCE_TYPE_NONE, which are
            // whole-element hits rather than face, edge or point hits, and returns them with their
            // proximity.
            List<ReferenceWithContext> output = new List<ReferenceWithContext>();
            IList<ReferenceWithContext> references = new List<ReferenceWithContext>();

            // 找到第一个3d视图
            FilteredElementCollector col = new FilteredElementCollector(document);
            View3D v3d = col.OfClass(typeof(View3D)) // 获取类型为view的所有图元
                .Where(e => !(e as View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D

            View3D v3d1 = null;
            FilteredElementCollector collector = new FilteredElementCollector(document);
            FilteredElementIterator iterator1 = collector.OfClass(typeof(View3D)).GetElementIterator();
            iterator1.Reset(); // 视图迭代器

            while (iterator1.MoveNext()) // 移动视图迭代器
            {
                v3d1 = iterator1.Current as View3D; // 获得视图
                if (v3d1 != null && !v3d1.IsTemplate) // 如果视图3d不是视图样板
                {
                    break;
                }
            }

            // Same ray setup as Rayfind_Faces: the direction comes from origin to end, and hits
            // past end are not cut off.
            ReferenceIntersector referenceIntersector = new ReferenceIntersector(v3d);
            references = referenceIntersector.Find(origin, (end - origin).Normalize()); // 依据射线射到的参照

            if (null == references) return output;
            foreach (ReferenceWithContext reference in references)
            {
                // Keeps the whole ReferenceWithContext so callers still have the proximity and the
                // Reference.
                if (reference.GetReference().ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_NONE)
                {
                    output.Add(reference);
                }
            }
            return output;
        }

        //射线找到元素
        public static List<ReferenceWithContext> Rayfind_Ref_Element(this Document document, XYZ origin, XYZ end, ElementClassFilter filter, bool containlinks = true, FindReferenceTarget referencetarget = FindReferenceTarget.All)
        {
            // Returns every hit along the infinite ray that passes the class filter and target
            // type. By default it searches linked models too and accepts all reference targets.
            List<ReferenceWithContext> output = new List<ReferenceWithContext>();
            IList<ReferenceWithContext> references = new List<ReferenceWithContext>();

            // 找到第一个3d视图
            FilteredElementCollector col1 = new FilteredElementCollector(document);
            System.Diagnostics.Stopwatch sw1 = new System.Diagnostics.Stopwatch();
            sw1.Start();
            View3D v3d = col1.OfClass(typeof(View3D)) // 获取类型为view的所有图元
                .Where(e => !(e as Autodesk.Revit.DB.View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D
            sw1.Stop();
            System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();
            sw2.Start();
            // FindReferencesInRevitLinks controls whether references inside linked documents are
            // reported. Those references belong to the link, not to this document.
            ReferenceIntersector referenceIntersector = new ReferenceIntersector( filter, referencetarget, v3d) { FindReferencesInRevitLinks = containlinks };
            references = referenceIntersector.Find(origin, (end - origin).Normalize()); // 依据射线射到的参照
            sw2.Stop();
            // Nothing is filtered by distance here. FindClosestReferenceWithContext is the shown
            // way to reduce this list to the nearest hit.
            if (null == references) return output;
            foreach (ReferenceWithContext reference in references)
            {
                output.Add(reference);
            }
            return output;
        }

        //find the reference with the shortest distance
        public static ReferenceWithContext FindClosestReferenceWithContext(this IList <ReferenceWithContext> references)
        {
            // Stays null when the list is empty or no hit passes the test, so callers must check
            // for null.
            ReferenceWithContext output = null;
            double MinProximity = double.PositiveInfinity;
            // Hits at or below this tiny distance count as lying at the ray origin and are
            // ignored. This stops the surface the ray starts on from being reported as the closest
            // hit.
            double MinReserve = 0.00000001;
            foreach( ReferenceWithContext reference in references)
            {
                // For proximities 0, 3.2 and 1.5, the first is skipped as not above MinReserve,
                // 3.2 is taken, then 1.5 replaces it, so the 1.5 hit is returned.
                if (reference.Proximity< MinProximity && reference.Proximity > MinReserve)
                {
                    output = reference;
                    MinProximity = Math.Abs( reference.Proximity );
                }
            }
            return output;
        }

        /// <summary>
        /// Returns at most one face: the surface of the nearest hit toward end, if that hit is a
        /// surface reference.
        /// </summary>
        public static List<Face> Rayfind_Nearest(this Document document, XYZ origin, XYZ end)
        {
            List<Face> output = new List<Face>();
            // Holds the single nearest hit from FindNearest, not a list.
            ReferenceWithContext references = null;

            // 找到第一个3d视图
            FilteredElementCollector col = new FilteredElementCollector(document);
            View3D v3d = col.OfClass(typeof(View3D)) // 获取类型为view的所有图元
                .Where(e => !(e as View3D).IsTemplate) // 筛选条件：不是视图样板
                .FirstOrDefault() // 第一个视图
                as View3D; // 强制转换类型为View3D

            View3D v3d1 = null;
            FilteredElementCollector collector = new FilteredElementCollector(document);
            FilteredElementIterator iterator1 = collector.OfClass(typeof(View3D)).GetElementIterator();
            iterator1.Reset(); // 视图迭代器

            while (iterator1.MoveNext()) // 移动视图迭代器
            {
                v3d1 = iterator1.Current as View3D; // 获得视图
                if (v3d1 != null && !v3d1.IsTemplate) // 如果视图3d不是视图样板
                {
                    break;
                }
            }

            ReferenceIntersector referenceIntersector = new ReferenceIntersector(v3d);
            // FindNearest returns only the closest intersection, so a closer non-surface hit
            // leaves the result empty even if a face lies behind it.
            references = referenceIntersector.FindNearest(origin, (end - origin).Normalize()); // 依据射线射到的参照

            if (null == references) return output;
            // The list stays empty when the nearest reference is an edge, a point or a whole
            // element.
            if (references.GetReference().ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_SURFACE)
            {
                output.Add(references.GetReference().GetElement(document).GetGeometryObjectFromReference(references.GetReference()) as Face);
            }
            return output;


        }
    }
}
