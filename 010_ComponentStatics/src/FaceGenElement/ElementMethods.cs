/*
 * Extracts solid geometry from a Revit element. Both methods scan the element's top-level geometry
 * and, for each geometry instance, its instance geometry one level down. They keep only solids
 * that have at least one face. GetSolids gathers all of them at a given detail level, while
 * GetSolid stops at the first.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static class ElementMethods
    {
        /// <summary>
        /// Returns null when the element has no geometry at all, but returns an empty list when it
        /// has geometry without any solid that has faces.
        /// </summary>
        public static List<Solid> GetSolids(this Element ele, ViewDetailLevel detailLevel)
        {
            var solid = new List<Solid>();
            Options opt = new Options() { DetailLevel = detailLevel };
            GeometryElement geomElement = ele.get_Geometry(opt);

            if (null != geomElement)
            {
                foreach (GeometryObject geomObj in geomElement)
                {
                    Solid geomSolid = geomObj as Solid;

                    if (null != geomSolid)
                    {
                        // Solids with no faces are skipped, and the continue keeps a solid from
                        // also being tested as an instance.
                        if (geomSolid.Faces.Size > 0)
                            solid.Add(geomSolid);

                        continue;
                    }

                    GeometryInstance geomInstance = geomObj as GeometryInstance;

                    if (null != geomInstance)
                    {
                        // GetInstanceGeometry gives the instance's geometry already placed by the
                        // instance transform, so the collected solids share model coordinates.
                        GeometryElement transformedGeomElement = geomInstance.GetInstanceGeometry();

                        foreach (GeometryObject transformedGeomObj in transformedGeomElement)
                        {
                            Solid transformedGeomSolid = transformedGeomObj as Solid;

                            if (null != transformedGeomSolid && transformedGeomSolid.Faces.Size > 0)
                                solid.Add(transformedGeomSolid);
                        }
                    }
                }
                return solid;
            }
            return null;
        }

        /// <summary>
        /// Always uses Fine detail. Returns null both when there is no geometry and when no solid
        /// with faces is found, so callers cannot tell these two cases apart.
        /// </summary>
        public static Solid GetSolid(this Element ele)
        {
            Options opt = new Options() { DetailLevel = ViewDetailLevel.Fine };
            GeometryElement geomElement = ele.get_Geometry(opt);

            if (null != geomElement)
            {
                foreach (GeometryObject geomObj in geomElement)
                {
                    Solid geomSolid = geomObj as Solid;

                    if (null != geomSolid)
                    {
                        if (geomSolid.Faces.Size > 0)
                            return geomSolid;

                        continue;
                    }

                    GeometryInstance geomInstance = geomObj as GeometryInstance;

                    if (null != geomInstance)
                    {
                        GeometryElement transformedGeomElement = geomInstance.GetInstanceGeometry();

                        foreach (GeometryObject transformedGeomObj in transformedGeomElement)
                        {
                            Solid transformedGeomSolid = transformedGeomObj as Solid;

                            if (null != transformedGeomSolid && transformedGeomSolid.Faces.Size > 0)
                                return transformedGeomSolid;
                        }
                    }
                }
                return null;
            }
            return null;
        }
    }
}
