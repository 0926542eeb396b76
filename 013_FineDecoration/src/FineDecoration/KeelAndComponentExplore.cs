/*
 * Feeds keels and components into the ExploreExcel export. The collector comes from projectWork,
 * and subclasses pick the elements and supply their room and level fields. Each element becomes a
 * StandardDataObj holding level, type text, element id and room.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using EvroVik;
using System.Collections.Generic;

namespace FineDecoration
{
    abstract partial class KeelAndComponentExplore : ExploreExcel
    {
        protected override FilteredElementCollector GetCollector()
        {
            return this.projectWork.GetFilteredElementCollector();
        }

        protected override List<Element> GetElementList(FilteredElementCollector elementCollector)
        {
            return this.GetKeelAndComponents(elementCollector);
        }

        protected abstract List<Element> GetKeelAndComponents(FilteredElementCollector elementCollector);

        /// <summary>
        /// The level collector and room list passed in are shared across elements and handed to the
        /// subclass's field methods.
        /// </summary>
        protected override StandardDataObj GetStandardData(FilteredElementCollector levelCollector, List<Room> roomList, Element element)
        {
            return new StandardDataObj
            {
                fieldLevel = this.GetLevelField(levelCollector, element),
                cellString_FineType = GetFineType(element),
                cellElementID = element.Id,
                cell_Room = this.GetRoomField(roomList, element)
            };
        }

        internal abstract CellString GetRoomField(List<Room> roomList, Element ele);

        internal abstract FieldLevel GetLevelField(FilteredElementCollector levelCollector, Element ele);

        /// <summary>
        /// A Panel shows only its "族名称" value. Other elements add the "类型名称" value in brackets, so
        /// values A and B give "A[B]".
        /// </summary>
        private static CellString GetFineType(Element element)
        {
            if (element is Panel)
            {
                return new CellString(element.FindParameter("族名称").AsValueString());
            }
            return new CellString(element.FindParameter("族名称").AsValueString() + "[" + element.FindParameter("类型名称").AsValueString() + "]");
        }
    }
}
