/*
 * Writes tile solids into the Revit document as DirectShape elements that share one
 * DirectShapeType named TypeName_StandardName_materialName. The type is reused if it exists and
 * created otherwise. Before the loop, definition is bound to categorySet as an instance parameter
 * when no binding exists, and flag records whether a binding is in place. Each tile gets its
 * solid, that type, a FineComponentType chosen from TypeName, and, when flag is true, the value of
 * GetCurrentPolygon. Revit requires an open transaction on doc for these changes.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration
{
    partial class TileCreator : RvtElementCreator
    {
        readonly IEnumerable<TileData> tileDatas;
        protected readonly TileInsOptDatas optDatas;
        protected readonly Document doc;
        readonly string materialName;
        DirectShapeType directShapeType;

        public override void CreateDecElements()
        {
            directShapeType = doc.GetElementByName<DirectShapeType>($"{optDatas.TypeName}_{optDatas.StandardName}_{materialName}");
            bool flag = false;
            if (doc.ParameterBindings[definition] == null)
            {
                InstanceBinding instanceBinding = app.Create.NewInstanceBinding(categorySet);
                // flag becomes true only if Insert succeeds; an existing binding also counts as
                // true.
                flag = doc.ParameterBindings.Insert(definition, instanceBinding, BuiltInParameterGroup.PG_DATA);
            }
            else
            {
                flag = true;
            }
            if (directShapeType == null)
            {
                directShapeType = DirectShapeType.Create(doc, $"{optDatas.TypeName}_{optDatas.StandardName}_{materialName}", new ElementId(BuiltInCategory.OST_GenericModel));
            }
            foreach (var item in tileDatas)
            {
                // An exception from one tile is caught and ignored, so that tile gets no further
                // settings and the loop moves on to the next.
                try
                {
                    DirectShape directShape = DirectShapeTool.CreateDirectShape(doc, new ElementId(BuiltInCategory.OST_GenericModel));
                    directShape.SetShape(new List<GeometryObject> { item.GetTileSolid(optDatas) });
                    directShape.SetTypeId(directShapeType.Id);
                    // Names containing 墙砖 map to WallTile, those containing 地砖 map to FloorTile,
                    // and all others map to CeilTile; 墙砖 is checked first.
                    if (optDatas.TypeName.Contains("墙砖"))
                    {
                        directShape.SetFineComponentEntity(FineComponentType.WallTile);
                    }
                    else if (optDatas.TypeName.Contains("地砖"))
                    {
                        directShape.SetFineComponentEntity(FineComponentType.FloorTile);
                    }
                    else
                    {
                        directShape.SetFineComponentEntity(FineComponentType.CeilTile);
                    }
                    if (flag)
                    {
                        directShape.get_Parameter(definition).Set(item.GetCurrentPolygon());
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
