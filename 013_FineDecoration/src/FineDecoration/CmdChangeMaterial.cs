/*
 * Rebuilds selected DirectShape tiles in a new material. For each solid in a tile, it finds the
 * largest planar face and the other face of the same area. It measures the signed distance between
 * them and extrudes the largest face's edge loops by that distance with the new material. The tile
 * then switches to a type named from its old type-name prefix plus the material name, and that
 * type is created when it does not exist.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvroVik;
using Edge = Autodesk.Revit.DB.Edge;
namespace FineDecoration
{
    [TransactionAttribute(TransactionMode.Manual)]
    partial class CmdChangeMaterial : IExternalCommand
    {
        /// <summary>
        /// 将选中的瓷片按指定材质重新生成形体并更换类型
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="tileList">选中的瓷片</param>
        /// <param name="material">新材质</param>
        private void ChangeTileMaterial(Document doc, IList<Reference> tileList, Material material)
        {
            foreach (Reference tileRef in tileList)
            {
                DirectShape tile = doc.GetElement<DirectShape>(tileRef);
                string[] typeNameParts = doc.GetElement<DirectShapeType>(tile.TypeId).Name.Split(new char[] { '_' });
                string typePrefix = string.Empty;
                // Gap tiles keep only the first '_' segment of the old type name. Other tiles keep
                // the first two, so their type name needs at least two segments. Example: non-gap
                // type "A_B_C" with material "Red" gives prefix "A_B" and new type "A_B_Red".
                if (ExtensionDataTool.GetFineTypeValue(tile) == FineComponentType.FloorTileGap || ExtensionDataTool.GetFineTypeValue(tile) == FineComponentType.WallTileGap)
                {
                    typePrefix = typeNameParts[0];
                }
                else
                {
                    typePrefix = typeNameParts[0] + "_" + typeNameParts[1];
                }
                foreach (GeometryObject geoObj in tile.get_Geometry(new Options()))
                {
                    Solid solid = geoObj as Solid;
                    if (solid == null)
                    {
                        continue;
                    }
                    PlanarFace startFace = solid.Faces.OfType<PlanarFace>()
                        .OrderByDescending(f => f.Area)
                        .First();
                    // The opposite face is any other planar face whose area is within 0.0001 of
                    // the largest. First throws if the solid has no such face.
                    PlanarFace oppositeFace = solid.Faces.OfType<PlanarFace>()
                        .Where(f => f.Area.IsAlmostEqualTo(startFace.Area, 0.0001))
                        .Except(new List<PlanarFace>() { startFace })
                        .First();
                    // Z of the opposite face's origin in the start face's local frame gives the
                    // signed thickness. Example: -0.02 means the opposite face lies behind the
                    // normal, so the extrusion runs 0.02 along the negated normal.
                    double thickness = startFace.GetOriginTransform().Inverse.OfPoint(oppositeFace.Origin).Z;
                    XYZ direction = startFace.FaceNormal;
                    if (thickness < 0)
                    {
                        direction = direction.Negate();
                    }
                    List<CurveLoop> loops = new List<CurveLoop>();
                    foreach (EdgeArray edgeArray in startFace.EdgeLoops)
                    {
                        CurveLoop loop = new CurveLoop();
                        foreach (Edge edge in edgeArray)
                        {
                            // AsCurveFollowingFace orients each edge along the face's loop, so the
                            // appended curves join end to start as CurveLoop requires.
                            loop.Append(edge.AsCurveFollowingFace(startFace));
                        }
                        loops.Add(loop);
                    }
                    // The new solid keeps the old solid's graphics style and carries only the new
                    // material.
                    SolidOptions options = new SolidOptions(material.Id, solid.GraphicsStyleId);
                    Solid newSolid = GeometryCreationUtilities.CreateExtrusionGeometry(loops, direction, Math.Abs(thickness), options);
                    string typeName = typePrefix + "_" + material.Name;
                    DirectShapeType shapeType = doc.GetElementByName<DirectShapeType>(typeName);
                    if (shapeType == null)
                    {
                        shapeType = DirectShapeType.Create(doc, typeName, new ElementId(BuiltInCategory.OST_GenericModel));
                    }
                    tile.SetShape(new List<GeometryObject>() { newSolid });
                    tile.SetTypeId(shapeType.Id);
                }
            }
        }
    }
}
