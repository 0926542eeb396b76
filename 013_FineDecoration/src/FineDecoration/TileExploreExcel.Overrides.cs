using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using EvroVik;

namespace FineDecoration
{
    abstract partial class TileExploreExcel
    {
        protected override FilteredElementCollector GetCollector()
        {
            return new FilteredElementCollector(doc).OfClass(typeof(DirectShape));
        }

        protected override List<Element> GetElementList(FilteredElementCollector elementCollector)
        {
            return GetTiles(elementCollector).ToList();
        }

        /// <summary>
        /// A tile's row: the highest level at or below it, the room holding its centre, its type,
        /// and its outline (the outer loop of its largest face) with the material, standard
        /// (the type name's second part) and area in square metres under the field names.
        /// Elements without a solid are left out.
        /// </summary>
        protected override StandardDataObj GetStandardData(FilteredElementCollector levelCollector, List<Room> roomList, Element element)
        {
            Solid solid = element.get_Geometry(new Options())?.OfType<Solid>().FirstOrDefault();
            if (solid == null)
                return null;
            PlanarFace face = solid.Faces.OfType<PlanarFace>().OrderByDescending(f => f.Area).First();
            XYZ centre = solid.ComputeCentroid();
            double bottom = solid.GetBoundingBox().Min.Z;
            Level level = levelCollector.Cast<Level>().Where(l => l.ProjectElevation <= bottom + 1e-6).OrderBy(l => l.ProjectElevation).LastOrDefault();
            Room room = roomList.FirstOrDefault(r => r.IsPointInRoom(r.GetTotalTransform().Inverse.OfPoint(centre)));
            string[] typeParts = element.Name.Split('_');
            StandardDataObj data = new StandardDataObj
            {
                fieldLevel = level == null ? null : new FieldLevel(level),
                cell_Room = new CellString(room?.Name ?? ""),
                cellString_FineType = new CellString(element.Name),
                cellElementID = element.Id,
                CurveLoop = face.GetEdgesAsCurveLoops()[0],
            };
            data.MapNameToCellDatas[GetMaterialFieldName()] = new CellString(doc.GetElement(solid.MaterialId)?.Name ?? "");
            data.MapNameToCellDatas[GetStandardFieldName()] = new CellString(typeParts.Length > 1 ? typeParts[1] : "");
            data.MapNameToCellDatas[GetAreaFieldName()] = new CellDouble(face.Area * 0.09290304);
            return data;
        }
    }
}
